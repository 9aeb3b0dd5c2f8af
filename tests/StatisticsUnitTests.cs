using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using OfficeOpenXml;
using TS_500PC.Base;
using TS_500PC.Logic;
using Xunit;

namespace TS_500PC.Tests
{
    public class StatisticsUnitTests : IDisposable
    {
        private readonly string _Out = Path.Combine(Path.GetTempPath(), "auto-" + Guid.NewGuid().ToString("N"));
        private readonly string _Export = Path.Combine(Path.GetTempPath(), "exp-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            foreach (string dir in new[] { _Out, _Export })
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// 装置の集計ファイル ts500syu.bin (ヘッダ + 時集計 1 件: 10:00-11:00、グループ1の回線1=3件 回線2=4件、話中 125 秒 2 回)
        /// </summary>
        private static byte[] SyuFile()
        {
            var rec = new List<byte> { 0, 0, 0, 0, 0x20, 0x24, 0x05, 0x01, 0x10, 0x00, 0, 0, 0x20, 0x24, 0x05, 0x01, 0x11, 0x00, 0, 0 };
            rec.AddRange(BitConverter.GetBytes(125u));
            rec.AddRange(BitConverter.GetBytes(2u));
            for (int g = 0; g < 10; g++)
            {
                for (int l = 0; l < 36; l++)
                {
                    rec.AddRange(BitConverter.GetBytes(g == 0 && l < 2 ? 3u + (uint)l : 0u));
                }
            }
            rec.AddRange(new byte[33 * 128]);
            byte[] data = rec.ToArray();
            ushort sum = 0;
            foreach (byte b in data) sum += b;
            MethodInfo makeHeader = typeof(CDataAccess).GetNestedType("HeaderInfo", BindingFlags.NonPublic).GetMethod("MakeHeader");
            return ((byte[])makeHeader.Invoke(null, new object[] { DateTime.Now, "syu ", (uint)data.Length, sum })).Concat(data).ToArray();
        }

        public StatisticsUnitTests()
        {
            // 起動時と同じ: テンプレート DB、初期選択・セキュリティ構造体
            TemplateDb.Fresh();
            Assert.True(new CSettingLogic().ReadInitSelect(ref ProgramBase._stInitSelect));
            ProgramBase._stSequrity.init(ref ProgramBase._stSequrity);
        }

        /// <summary>
        /// 装置に設定ファイル (SETTEI) と集計ファイル (SYUKEI) がある状態にする
        /// </summary>
        private void PrepareUnit(UnitStandIn unit)
        {
            Assert.True(new CDataAccess().InitSetExport(_Export));
            Assert.True(new CFtpLogic(string.Empty, string.Empty).FtpSetUpload(_Export, null, new List<stExportMes>(), true, false, false));
            File.WriteAllBytes(unit.FtpFile("SYUKEI", "ts500syu.bin"), SyuFile());
        }

        [Fact]
        public void ManualDownloadFromTheUnitWritesTheWorkbooks()
        {
            using (var unit = new UnitStandIn())
            using (var driver = new FormDriver(DialogResult.Yes))
            using (var form = new frmManualDownload(false))
            {
                PrepareUnit(unit);
                FormDriver.Call(form, "frmManualDownload_Load");
                FormDriver.Get<CheckBox>(form, "chbDownload").Checked = true;
                // 保存先が空 (初回) なら装置に触れる前に止まる
                FormDriver.Get<TextBox>(form, "txbDestination").Text = string.Empty;
                FormDriver.Call(form, "btnStartDownload_Click");
                Assert.Equal(new[] { "Excelファイル保存先が選択されていません。" }, driver.Messages);
                FormDriver.Get<TextBox>(form, "txbDestination").Text = _Out;
                FormDriver.Call(form, "btnStartDownload_Click");
                Assert.Equal("集計ファイルを作成しました。", driver.Messages.Last());
            }
            Assert.True(File.Exists(Path.Combine(_Out, "時集計", "時集計_2024年05月.xlsx")));
        }

        [Fact]
        public void AutoDownloadStartSavesTheSettingsAndTellsMag()
        {
            // TS-500BPC の IPC クライアントの先は MAG (frmMain) の IPC サーバーのオブジェクト
            Assert.NotNull(MagTests.Form);
            ProgramBase._IpcCli = (CIpcClicent)FormatterServices.GetUninitializedObject(typeof(CIpcClicent));
            ProgramBase._IpcCli.RemoteObject = ProgramBase._IpcSrv.RemoteObject;
            try
            {
                using (var unit = new UnitStandIn())
                using (var driver = new FormDriver())
                using (var form = new frmAutolDownload())
                {
                    FormDriver.Call(form, "frmAutolDownload_Load");
                    FormDriver.Get<RadioButton>(form, "rdbHour").Checked = true;
                    FormDriver.Get<NumericUpDown>(form, "udMin").Value = 25;
                    FormDriver.Call(form, "btnStartDownload_Click");
                    Assert.Equal(new[] { "自動集計を開始しました。" }, driver.Messages);
                }
                Assert.True(ProgramBase._IpcSrv.RemoteObject.RegUpB);
                stAutoAccount saved = new stAutoAccount();
                Assert.True(new CSettingLogic().ReadAutoAccount(ref saved));
                Assert.Equal(new object[] { true, AutoAccountMode.Time, 25 }, new object[] { saved.AutoAccount, saved.AutoStartMode, saved.AutoStartTimeMinute });
            }
            finally
            {
                ProgramBase._IpcSrv.RemoteObject.RegUpB = false;
                ProgramBase._IpcCli = null;
                ProgramBase._stAutoAccount = new stAutoAccount();
            }
        }

        [Fact]
        public void MagStartCollectsFromTheUnitIntoTheAutoAccountFolder()
        {
            using (var unit = new UnitStandIn())
            {
                PrepareUnit(unit);
                Properties.Settings.Default.AutoDownloadFilePathHistory = _Out + "\\";
                Assert.True(frmManualDownload.AutoDownload());
            }

            using (var package = new ExcelPackage(new FileInfo(Path.Combine(_Out, "時集計", "時集計_2024年05月.xlsx"))))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                Assert.Equal(new object[] { "2024/05/01 10:00", 7d, "2分5秒", 2d },
                    new[] { sheet.Cells["A2"].Value, sheet.Cells["C2"].Value, sheet.Cells["D2"].Value, sheet.Cells["E2"].Value });
            }
            Assert.False(Directory.Exists(Path.Combine(_Out, "日集計")));
        }
    }
}
