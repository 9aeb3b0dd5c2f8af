using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoundApp;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.SoundLogic;
using Xunit;

namespace TS_500PC.Tests
{
    internal static class Priv
    {
        public static object Call(object target, string method, params object[] args)
        {
            Type t = target.GetType();
            while (t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null)
                t = t.BaseType;
            return t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(target, args);
        }
    }

    /// <summary>
    /// SoundApp.exe: 起動、メニュー (frmMessageEdit)、割付削除、防災案内の本体への送信
    /// </summary>
    public class SoundAppTests : IDisposable
    {
        public SoundAppTests()
        {
            TemplateDb.Fresh();
            Directory.CreateDirectory(CDefines.SoundDirectory);
            SoundApp.Program._BosaiMode = CDefines.BosaiMode.DEFAULT;
        }

        public void Dispose()
        {
            SoundApp.Program._BosaiMode = CDefines.BosaiMode.DEFAULT;
            Environment.ExitCode = 0;
        }

        private static void RunMain(params string[] args)
        {
            typeof(SoundApp.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        [Fact]
        public void Start_NoArguments_PrintsMessageAndEnds()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                RunMain();
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("コマンドライン引数はありません。", output.ToString());
        }

        [Fact]
        public void Start_Wizard_HubShowsAndNextEndsWithCode2()
        {
            bool hubShown = false;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    frmMessageEdit hub = Application.OpenForms.OfType<frmMessageEdit>().FirstOrDefault();
                    if (hub != null && hub.Visible)
                    {
                        timer.Stop();
                        hubShown = true;
                        Priv.Call(hub, "btnNext_Click", hub, EventArgs.Empty);
                    }
                };
                timer.Start();
                RunMain("1", "1", "user", "token");
            }
            Assert.True(hubShown);
            Assert.True(SoundApp.Program._NewSet);
            Assert.Equal(2, Environment.ExitCode);
        }

        [Fact]
        public void ChannelDelete_TwoChannels_FilesRemovedAndRowsReset()
        {
            CSettingLogic setting = new CSettingLogic();
            Assert.True(setting.ReadInitSelect(ref ProgramBase._stInitSelect), setting.ErrorMessage);
            ActionMode mode = ProgramBase._stInitSelect.ActMode;

            // 2チャンネルに音声を割付け、名前を変えておく
            CChannelLogic ch = new CChannelLogic();
            Assert.True(ch.ReadChannel(mode));
            int[] ids = { ch.MesTbl[0].MessageChannelId, ch.MesTbl[1].MessageChannelId };
            foreach (int id in ids)
            {
                SoundTestFiles.WriteChannelTone(CDefines.SoundDirectory + ch.GetWaveFile(id), 500, id);
                ch.UpdateChannelList(id, 4000, 0, 1, (int)CWaveHeader.FormatFlag.MU_LAW8);
                ch.UpdateChannelList(id, "削除する" + id);
            }
            Assert.True(ch.WriteChannel());

            using (frmChannelDelete f = new frmChannelDelete())
            using (FormDriver answer = new FormDriver(DialogResult.Yes))
            {
                f.Show();
                Application.DoEvents();
                f.dgvChannel.ClearSelection();
                f.dgvChannel.Rows[0].Selected = true;
                f.dgvChannel.Rows[1].Selected = true;
                Priv.Call(f, "btnDelete_Click", f, EventArgs.Empty);
                f.Close();
                Assert.Equal(new[] { "選択されたメッセージを削除してよろしいですか？" }, answer.Messages);
            }

            CChannelLogic back = new CChannelLogic();
            Assert.True(back.ReadChannel(mode));
            foreach (int id in ids)
            {
                Assert.False(File.Exists(CDefines.SoundDirectory + back.GetWaveFile(id)));
                Assert.Equal(0, back.GetExistFlag(id));
                Assert.Equal(0, back.GetRecordLength(id));
                Assert.Equal(back.GetDefaultChannelName(id, mode), back.GetChannelName(id));
            }
        }
        [Fact]
        public void BosaiMode_Send_NewMessageRegisteredOnUnit()
        {
            using (UnitStandIn unit = new UnitStandIn())
            {
                // 本体装置の接続先: スタンドイン
                CSettingLogic setting = new CSettingLogic();
                stInitSelect init = new stInitSelect();
                Assert.True(setting.ReadInitSelect(ref init), setting.ErrorMessage);
                init.IpAdr = "127.0.0.1";
                init.Port = unit.Port;
                Assert.True(setting.WriteInitSelect(init), setting.ErrorMessage);
                ProgramBase._stInitSelect = init;

                // 本体には PC から書き込んだメッセージ設定がある (データの本体書込みと同じ手順)
                string work = Path.Combine(unit.Root, "pc");
                List<T_MESSAGE> mes = new List<T_MESSAGE>();
                Assert.True(new CDbTable_Message().ReadMessageTbl(ref mes));
                Assert.True(new CDataAccess().MessageSetExport(work, mes, new List<stExportMes>(), 0, false));
                CFtpLogic ftp = new CFtpLogic(CCryptography.DecryptBytes(new byte[16]), CCryptography.DecryptBytes(new byte[16]));
                Assert.True(ftp.FtpSetUpload(work, mes, new List<stExportMes>(), false, false, true), ftp.ErrorMessage);

                SoundApp.Program._BosaiMode = CDefines.BosaiMode.BOSAI_GUIDE;
                CBosaiLogic blogic = new CBosaiLogic();
                using (frmMixing f = new frmMixing(ref blogic))
                using (FormDriver answer = new FormDriver(DialogResult.Yes, DialogResult.OK))
                {
                    // 表示時に本体へ接続し、防災案内を取得する
                    f.Show();
                    Application.DoEvents();
                    Assert.True(blogic.Connected && blogic.MachineLocked, string.Join("/", answer.Messages));
                    Assert.True(f.btnSend.Visible);

                    // 新規メッセージ (200) に音声を割付けて送信 (応答セットも「はい」)
                    SoundTestFiles.WriteChannelTone(CDefines.SoundDirectory + f.ChLogic.GetWaveFile(200), 1000, 200);
                    f.ChLogic.UpdateChannelList(200, 8000, 0, 1, (int)CWaveHeader.FormatFlag.MU_LAW8);
                    Priv.Call(f, "btnSend_Click", f, EventArgs.Empty);
                    Assert.Equal(CBosaiLogic.BosaiOperateResult.OK, blogic.NewMessageSendResult);
                    Assert.Equal(CBosaiLogic.BosaiOperateResult.OK, blogic.ResponseSetResult);
                    Assert.Equal("設定を更新しました。", answer.Messages.Last());
                    f.Close();
                    Assert.False(blogic.Connected);
                }
                // 本体: 次回録音チャネル 201 に登録された
                Assert.True(File.Exists(unit.FtpFile("MESSAGE", "ch201.bin")));
                Assert.Contains("\"latest\": 201", unit.State);
            }
        }
    }
}
