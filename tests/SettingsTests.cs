using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Controls;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.Share;
using Xunit;

namespace TS_500PC.Tests
{
    /// <summary>
    /// 画面の private メンバ呼び出しと、表示された MessageBox の自動応答 (文言を記録)
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Timer _Timer = new Timer { Interval = 50 };

        /// <param name="answers">メッセージボックスへの答え (順に、最後の答えを繰り返す。省略時は OK)</param>
        public FormDriver(params DialogResult[] answers)
        {
            Queue<DialogResult> queue = new Queue<DialogResult>(answers.Length == 0 ? new[] { DialogResult.OK } : answers);
            _Timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = queue.Count > 1 ? queue.Dequeue() : queue.Peek();
                }
            };
            _Timer.Start();
        }

        public static T Get<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null) return (T)fi.GetValue(form);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object form, string name, params object[] args)
        {
            MethodInfo mi = form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return mi.Invoke(form, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        public void Dispose()
        {
            _Timer.Stop();
            _Timer.Dispose();
        }
    }

    public class SettingsTests : IDisposable
    {
        private readonly FormDriver _Driver = new FormDriver();

        public SettingsTests()
        {
            TemplateDb.Fresh();
            ProgramBase._stInitSelect = new stInitSelect();
            ProgramBase._stLocalData = new stLocalData();
            ProgramBase._stSequrity.init(ref ProgramBase._stSequrity);
            Assert.True(new CSettingLogic().ReadSequrity(ref ProgramBase._stSequrity));
            Assert.True(new CSettingLogic().ReadInitSelect(ref ProgramBase._stInitSelect));
        }

        public void Dispose()
        {
            _Driver.Dispose();
        }

        private static stInitSelect ReadInitSelect()
        {
            stInitSelect st = new stInitSelect();
            Assert.True(new CSettingLogic().ReadInitSelect(ref st));
            return st;
        }

        [Fact]
        public void InitialSelectNextSavesUnitAndData()
        {
            using (frmInitialSelect f = new frmInitialSelect(false))
            {
                FormDriver.Get<TextBox>(f, "tbxMachineName").Text = "本庁舎";
                FormDriver.Get<TextBox>(f, "tbxDataName").Text = "平日用";
                FormDriver.Get<UCIPTextBox>(f, "iptxbIpAdr").IPString = "192.168.10.20";
                FormDriver.Get<TextBox>(f, "txbPortNo").Text = "55200";
                FormDriver.Get<RadioButton>(f, "rdbExtSound").Checked = true;

                FormDriver.Call(f, "btnNext_Click");

                Assert.Equal(TabForm.INITIAL_SETTING, f.NextForm);
            }

            stInitSelect st = ReadInitSelect();
            Assert.Equal("本庁舎", st.MachineName);
            Assert.Equal("平日用", st.DataName);
            Assert.Equal("192.168.10.20", st.IpAdr);
            Assert.Equal(55200, st.Port);
            Assert.Equal(ActionMode.TS500B_Select, st.ActMode);
        }

        [Fact]
        public void InitialSelectRefusesBadIpAndLongName()
        {
            using (frmInitialSelect f = new frmInitialSelect(false))
            {
                FormDriver.Get<TextBox>(f, "tbxMachineName").Text = "本庁舎";
                FormDriver.Get<TextBox>(f, "txbPortNo").Text = "55100";
                FormDriver.Get<UCIPTextBox>(f, "iptxbIpAdr").IPString = "192.168.1.255";
                FormDriver.Call(f, "btnNext_Click");

                FormDriver.Get<UCIPTextBox>(f, "iptxbIpAdr").IPString = "192.168.1.20";
                FormDriver.Get<TextBox>(f, "tbxMachineName").Text = "１２３４５６７８９０１";
                FormDriver.Call(f, "btnNext_Click");

                Assert.Equal(TabForm.NONE, f.NextForm);
            }

            Assert.Equal(2, _Driver.Messages.Count);
            Assert.StartsWith("IPアドレスが設定範囲外です。", _Driver.Messages[0]);
            Assert.Contains("装置名", _Driver.Messages[1]);
            Assert.Equal("TS-500B", ReadInitSelect().MachineName);
        }

        [Fact]
        public void InitialSettingRegisterSavesTimesAndAccounting()
        {
            using (frmInitialSetting f = new frmInitialSetting())
            {
                f.Show();
                FormDriver.Get<CheckBox>(f, "chbReservaTime").Checked = false;
                FormDriver.Get<NumericUpDown>(f, "upReservaTime").Value = 60;
                FormDriver.Get<RadioButton>(f, "rdbTimeAccountTrue").Checked = true;

                FormDriver.Call(f, "btnReg_Click");
                f.Close();
            }

            stSetting st = new stSetting();
            Assert.True(new CSettingLogic().ReadSetting(ref st));
            Assert.Equal("60", st.ReservationTime);
            Assert.Equal("1", st.TimeAccount);
            Assert.Equal("登録しました。", _Driver.Messages.Last());
        }

        [Fact]
        public void BosaiSettingRegisterSavesRecordSettings()
        {
            using (frmBosaiSetting f = new frmBosaiSetting())
            {
                f.Show();
                FormDriver.Get<NumericUpDown>(f, "nudBosaiRecordMax").Value = 10;
                FormDriver.Get<CheckBox>(f, "chbFastPlay").Checked = false;

                FormDriver.Call(f, "btnReg_Click");
                f.Close();
            }

            stBSetting st = new stBSetting();
            Assert.True(new CSettingLogic().ReadBSetting(ref st));
            Assert.Equal("10", st.RecCount);
            Assert.Equal("0", st.FastPlaybackUse);
            Assert.Equal("登録しました。", _Driver.Messages.Last());
        }

        [Fact]
        public void LineSettingRegisterSavesSelectedLine()
        {
            using (frmLineSetting f = new frmLineSetting())
            {
                f.Show();
                DataGridView dgv = FormDriver.Get<DataGridView>(f, "dgvLineList");
                dgv.ClearSelection();
                dgv.Rows[1].Selected = true;
                FormDriver.Get<ComboBox>(f, "cbxLine").SelectedIndex = 1;
                FormDriver.Get<NumericUpDown>(f, "udBellCount").Value = 5;
                FormDriver.Get<ComboBox>(f, "cbxDisconnectCheck").SelectedIndex = 1;

                FormDriver.Call(f, "btnRegist_Click");
                f.Close();
            }

            List<T_LINEGROUP> lines = new List<T_LINEGROUP>();
            Assert.True(new CDbTable_LineGroup().ReadLineGroupTbl(ref lines));
            T_LINEGROUP line = lines.Single(x => x.LineId == 2);
            Assert.Equal((int)Flag.ON, line.UseFlag);
            Assert.Equal(5, line.BellCount);
            Assert.Equal((int)Flag.ON, line.DisconnectCheck);
            Assert.Equal("登録しました。", _Driver.Messages.Last());
        }

        [Fact]
        public void MachineSettingRegisterSavesAndClosingSavesLastDataUse()
        {
            using (frmMachineSetting f = new frmMachineSetting())
            {
                f.Show();
                FormDriver.Get<TextBox>(f, "tbxMachineName").Text = "分庁舎";
                FormDriver.Get<TextBox>(f, "txbPortNo").Text = "55300";
                FormDriver.Get<CheckBox>(f, "chbSettingUse").Checked = false;

                FormDriver.Call(f, "btnOk_Click");
                f.Close();
            }

            stInitSelect st = ReadInitSelect();
            Assert.Equal("分庁舎", st.MachineName);
            Assert.Equal(55300, st.Port);
            List<T_SETTING> last = new List<T_SETTING>();
            Assert.True(new CDbTable_Setting().ReadSystemSetting(ref last, "Base", "LastDataUse"));
            Assert.Equal("0", last[0].KeyValue);
        }

        [Fact]
        public void SecurityScreenOnlyForMasterWhenPasswordsAreUsed()
        {
            ProgramBase._stSequrity.PassUse = "1";
            ProgramBase._stLocalData.LoginUser = LoginUserMode.User1;
            using (frmMachineSetting f = new frmMachineSetting())
            {
                FormDriver.Call(f, "btnSequritySet_Click");
                Assert.Equal(TabForm.NONE, f.NextForm);

                ProgramBase._stLocalData.LoginUser = LoginUserMode.Master;
                FormDriver.Call(f, "btnSequritySet_Click");
                Assert.Equal(TabForm.SEQURITY_SETTING, f.NextForm);
            }
            Assert.Equal(new[] { "操作権限がありません。" }, _Driver.Messages);
        }

        [Fact]
        public void SequritySettingRegisterSavesEncryptedPasswordAndRights()
        {
            using (frmSequritySetting f = new frmSequritySetting())
            {
                f.Show();
                FormDriver.Get<CheckBox>(f, "chbPassUse").Checked = true;
                FormDriver.Get<TextBox>(f, "txbMasterPass").Text = "master1";
                FormDriver.Get<TextBox>(f, "txbMasterPassCheck").Text = "master1";
                FormDriver.Get<CheckBox>(f, "chbUser1").Checked = true;
                FormDriver.Get<TextBox>(f, "txbUser1Pass").Text = "user1";
                FormDriver.Get<TextBox>(f, "txbUser1PassCheck").Text = "user1";
                FormDriver.Get<CheckBox>(f, "chbUser1Auth7").Checked = true;

                FormDriver.Call(f, "btnReg_Click");
                f.Close();
            }

            stSequrity st = new stSequrity();
            st.init(ref st);
            Assert.True(new CSettingLogic().ReadSequrity(ref st));
            Assert.Equal("1", st.PassUse);
            Assert.NotEqual("master1", st.Pass);
            Assert.Equal("master1", CCryptography.DecryptBytes(CCryptography.FromHexString(st.Pass)));
            Assert.Equal("1", st.stUser[0].UserUse);
            Assert.Equal("1", st.stUser[0].Auth7);
            Assert.Equal("登録しました。", _Driver.Messages.Last());
        }

        [Fact]
        public void SequritySettingRefusesUnmatchedCheckPassword()
        {
            using (frmSequritySetting f = new frmSequritySetting())
            {
                f.Show();
                FormDriver.Get<CheckBox>(f, "chbPassUse").Checked = true;
                FormDriver.Get<TextBox>(f, "txbMasterPass").Text = "master1";
                FormDriver.Get<TextBox>(f, "txbMasterPassCheck").Text = "master2";

                FormDriver.Call(f, "btnReg_Click");
                f.Close();
            }

            Assert.Equal(new[] { "確認用パスワードが一致しません。" }, _Driver.Messages);
            stSequrity st = new stSequrity();
            st.init(ref st);
            Assert.True(new CSettingLogic().ReadSequrity(ref st));
            Assert.Equal("0", st.PassUse);
        }

        [Fact]
        public void SystemInfoShowsDatabaseVersion()
        {
            using (frmSystemInfo f = new frmSystemInfo(true))
            {
                f.Show();
                Assert.Equal("(1.2.1.0)", FormDriver.Get<Label>(f, "lblReadDbVerson").Text);
                f.Close();
            }
        }

        [Fact]
        public void GroupCheckListsUsedGroupsWithTheirLines()
        {
            List<T_LINEGROUP> lines = new List<T_LINEGROUP>
            {
                new T_LINEGROUP { LineId = 1, UseFlag = 1, GroupId = 1 },
                new T_LINEGROUP { LineId = 2, UseFlag = 0, GroupId = 1 },
                new T_LINEGROUP { LineId = 3, UseFlag = 1, GroupId = 1 },
            };
            List<T_GROUP> groups = new List<T_GROUP>
            {
                new T_GROUP { GroupId = 1, GroupName = "代表", MessageChannelId = 2 },
                new T_GROUP { GroupId = 2, GroupName = "未使用", MessageChannelId = 1 },
            };
            List<T_MESSAGE> messages = new List<T_MESSAGE> { new T_MESSAGE { MessageChannelId = 2, MessageChannelName = "昼間" } };

            using (frmGroupCheck f = new frmGroupCheck(lines, groups, messages))
            {
                DataGridView dgv = FormDriver.Get<DataGridView>(f, "dgvGroupList");
                Assert.Equal(1, dgv.Rows.Count);
                Assert.Equal(" 1：代表", dgv.Rows[0].Cells[0].Value);
                Assert.Equal(" 2ch：昼間", dgv.Rows[0].Cells[1].Value);
                Assert.Equal("回線1、回線3", dgv.Rows[0].Cells[2].Value);
            }
        }

        [Fact]
        public void InputCheckIpAddressRules()
        {
            CInputCheckLogic check = new CInputCheckLogic();
            Assert.True(check.CheckIpAdr(192, 168, 1, 20));
            // 0、127、224以上
            Assert.False(check.CheckIpAdr(127, 0, 0, 1));
            Assert.False(check.CheckIpAdr(224, 1, 1, 1));
            // A級 ネットワーク/ブロードキャスト
            Assert.False(check.CheckIpAdr(10, 0, 0, 0));
            Assert.False(check.CheckIpAdr(10, 255, 255, 255));
            // B級 ネットワーク/ブロードキャスト
            Assert.False(check.CheckIpAdr(172, 16, 0, 0));
            Assert.False(check.CheckIpAdr(172, 16, 255, 255));
            // 第4オクテット 0/255
            Assert.False(check.CheckIpAdr(192, 168, 1, 0));
            Assert.False(check.CheckIpAdr(192, 168, 1, 255));
            Assert.Equal("（ディレクティッド・ブロードキャスト）", check.ErrorMessage);
        }

        [Fact]
        public void InputCheckSettingRanges()
        {
            CInputCheckLogic check = new CInputCheckLogic();
            CSettingLogic logic = new CSettingLogic();

            // 起動データ: ポート番号 1024～65535
            stInitSelect sel = ReadInitSelect();
            Assert.True(check.CheckInitSelData(sel));
            sel.Port = 1023;
            Assert.False(check.CheckInitSelData(sel));
            Assert.Equal("ポート番号", check.ErrorMessage);

            // 初期設定: 回線保留時間 0～360分
            stSetting set = new stSetting();
            Assert.True(logic.ReadSetting(ref set));
            Assert.True(check.CheckInitSetData(set, false));
            set.ReservationTime = "361";
            Assert.False(check.CheckInitSetData(set, false));
            Assert.Equal("回線保留時間", check.ErrorMessage);

            // 防災設定: 録音数 1～20
            stBSetting bset = new stBSetting();
            Assert.True(logic.ReadBSetting(ref bset));
            Assert.True(check.CheckBInitSetData(bset, false));
            bset.RecCount = "21";
            Assert.False(check.CheckBInitSetData(bset, false));
            Assert.Equal("録音数", check.ErrorMessage);

            // 回線設定: 回線番号 0～32
            List<T_LINEGROUP> lines = new List<T_LINEGROUP>();
            Assert.True(new CDbTable_LineGroup().ReadLineGroupTbl(ref lines));
            Assert.True(check.CheckLineData(lines));
            lines[0].LineId = 33;
            Assert.False(check.CheckLineData(lines));
            Assert.Equal("回線番号", check.ErrorMessage);
        }
    }
}
