using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;
using Xunit;

namespace TS_500PC.Tests
{
    public class DataFileTests : IDisposable
    {
        private readonly string _Work = Path.Combine(Path.GetTempPath(), "ts500-datafile-" + Guid.NewGuid().ToString("N"));

        public DataFileTests()
        {
            TemplateDb.Fresh();
            Directory.CreateDirectory(_Work);
            // 起動時 (Program) と同じ初期化
            ProgramBase._stSequrity.init(ref ProgramBase._stSequrity);
            CSettingLogic logic = new CSettingLogic();
            Assert.True(logic.ReadInitSelect(ref ProgramBase._stInitSelect), logic.ErrorMessage);
        }

        public void Dispose()
        {
            Directory.Delete(_Work, true);
        }

        /// <summary>データ名・日課パターン名・チャンネル名を書く</summary>
        private static void MakeDataSet(string dataName, string patternName, string channelName)
        {
            stInitSelect sel = ProgramBase._stInitSelect;
            sel.DataName = dataName;
            sel.IpAdr = "127.0.0.1";
            Assert.True(new CSettingLogic().WriteInitSelect(sel));
            new CPatternListLogic().RegistPattern(1, 1, patternName);

            List<T_MESSAGE> messages = new List<T_MESSAGE>();
            CDbTable_Message table = new CDbTable_Message();
            Assert.True(table.ReadMessageTbl(ref messages));
            messages.First(x => x.MessageId == 101).MessageChannelName = channelName;
            Assert.True(table.WriteMessageTbl(messages));
        }

        private static string PatternName()
        {
            return new CPatternEditLogic().GetPatternInfo(1, 1).PatternName;
        }

        private static string ChannelName()
        {
            List<T_MESSAGE> messages = new List<T_MESSAGE>();
            Assert.True(new CDbTable_Message().ReadMessageTbl(ref messages, 101));
            return messages[0].MessageChannelName;
        }

        [Fact]
        public void SavedDataSetLoadsBack()
        {
            MakeDataSet("本庁舎", "平日", "開庁案内");
            string message = Path.Combine(Path.GetFullPath(ProgramBase._RegPath), "MESSAGE");
            Directory.CreateDirectory(message);
            File.WriteAllBytes(Path.Combine(message, "ch001.bin"), new byte[] { 1, 2, 3 });

            // ファイル保存 (frmFile.btnSave_Click と同じ置き方: ts-500.db と MESSAGE\)
            string saved = Path.Combine(_Work, "saved");
            Directory.CreateDirectory(Path.Combine(saved, "MESSAGE"));
            File.Copy(Path.GetFullPath(ProgramBase._DataBaseFilePath), Path.Combine(saved, "ts-500.db"));
            File.Copy(Path.Combine(message, "ch001.bin"), Path.Combine(saved, "MESSAGE", "ch001.bin"));

            // データを変える
            MakeDataSet("別データ", "休日", "閉庁案内");
            File.Delete(Path.Combine(message, "ch001.bin"));

            using (frmFileSelect form = new frmFileSelect(false))
            {
                Assert.True(form.LoadData(saved), form.ErrorMessage);
            }

            Assert.Equal("本庁舎", ProgramBase._stInitSelect.DataName);
            Assert.Equal("平日", PatternName());
            Assert.Equal("開庁案内", ChannelName());
            Assert.True(File.Exists(Path.Combine(message, "ch001.bin")));
        }

        [Fact]
        public void UsbWriteThenImport()
        {
            MakeDataSet("USBデータ", "平日", "開庁案内");
            Assert.True(new CDbTable_DayStep().WriteDayStepTbl(new List<T_DAYSTEP>
            {
                new T_DAYSTEP { GroupId = 1, PatternId = 1, StartHour = 0, StartMinute = 0, EndHour = 8, EndMinute = 30, MessageChannel = 0 },
                new T_DAYSTEP { GroupId = 1, PatternId = 1, StartHour = 8, StartMinute = 30, EndHour = 17, EndMinute = 15, MessageChannel = 1 },
            }));
            // リモコン表示用の名前 (PBS パターン名) はパターン名と別の欄
            List<T_DAYPATTERN> patterns = new List<T_DAYPATTERN>();
            Assert.True(new CDbTable_DayPattern().ReadDayPatternTbl(ref patterns));
            patterns.First(x => x.GroupId == 1 && x.PatternId == 1).PatternNamePBS = "ヘイジツ";
            Assert.True(new CDbTable_DayPattern().WriteDayPatternTbl(patterns));

            using (frmExportImport form = new frmExportImport(FileOperatMode.UsbWrite))
            {
                Assert.True(form.UsbWrite(_Work), form.ErrorMessage);
            }
            string usb = Path.Combine(_Work, "TS-500_TAK");
            Assert.True(File.Exists(Path.Combine(usb, "SETTEI", "ts500set.bin")));
            Assert.True(File.Exists(Path.Combine(usb, "SCHEDULE", "ts500sch01.bin")));
            Assert.True(File.Exists(Path.Combine(usb, "MESSAGE", "ts500mes.bin")));

            // テンプレートに戻してから取り込む
            TemplateDb.Fresh();
            CDataAccess da = new CDataAccess();
            Assert.True(da.InitSetImport(usb, true), da.ErrorMessage);
            Assert.True(da.ScheduleSetImport(usb, true), da.ErrorMessage);

            stInitSelect sel = new stInitSelect();
            Assert.True(new CSettingLogic().ReadInitSelect(ref sel));
            Assert.Equal("USBデータ", sel.DataName);
            // 取込みはファイルの 40 バイト欄をそのまま名前にする (末尾の \0 は元のコードのまま)
            Assert.Equal("平日", PatternName().TrimEnd('\0'));
            Assert.Equal("ヘイジツ", new CPatternEditLogic().GetPatternInfo(1, 1).PatternNamePBS.TrimEnd('\0'));
            List<T_DAYSTEP> steps = new CPatternListLogic().GetDayStepInfo(1).Where(x => x.PatternId == 1).ToList();
            Assert.Contains(steps, x => x.StartHour == 8 && x.StartMinute == 30 && x.MessageChannel == 1);
        }

        [Fact]
        public void MachineWriteUploadsToUnit()
        {
            MakeDataSet("装置データ", "平日", "開庁案内");

            using (UnitStandIn unit = new UnitStandIn())
            using (frmExportImport form = new frmExportImport(FileOperatMode.MachineWrite))
            {
                Assert.True(form.MachineWrite(), form.ErrorMessage);
                Assert.True(File.Exists(unit.FtpFile("SETTEI", "ts500set.bin")));
                Assert.True(File.Exists(unit.FtpFile("SCHEDULE", "ts500dpa.bin")));
                Assert.True(File.Exists(unit.FtpFile("MESSAGE", "ts500mes.bin")));

                // 装置のメッセージファイルはプログラム自身の読込 (送出チャネル切替・繰上げと同じ) で読める
                stInitSelect sel = new stInitSelect();
                List<T_LINEGROUP> lineGroups = new List<T_LINEGROUP>();
                List<T_GROUP> groups = new List<T_GROUP>();
                List<T_MESSAGE> read = new List<T_MESSAGE>();
                CDataAccess da = new CDataAccess();
                Assert.True(da.InitSetImport(Path.Combine(unit.Root, "ftp"), false, ref sel, ref lineGroups, ref groups, true, false), da.ErrorMessage);
                Assert.True(da.MessageSetImport(Path.Combine(unit.Root, "ftp"), new List<stExportMes>(), 0, false, ref read, true, true, true), da.ErrorMessage);
            }
        }

        [Fact]
        public void UsbWriteToUnwritableFolderFails()
        {
            // フォルダの代わりにファイルがある場所には書けない
            string file = Path.Combine(_Work, "file");
            File.WriteAllText(file, "x");

            using (frmExportImport form = new frmExportImport(FileOperatMode.UsbWrite))
            {
                Assert.False(form.UsbWrite(file));
                Assert.False(string.IsNullOrEmpty(form.ErrorMessage));
            }
        }
    }
}
