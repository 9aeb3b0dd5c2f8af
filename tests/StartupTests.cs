using System;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Logic;
using Xunit;

namespace TS_500PC.Tests
{
    public class StartupTests : IDisposable
    {
        private readonly FormDriver _Driver = new FormDriver();

        public StartupTests()
        {
            TemplateDb.Fresh();
            ProgramBase._stInitSelect = new stInitSelect();
            ProgramBase._stLocalData = new stLocalData();
            ProgramBase._stSequrity.init(ref ProgramBase._stSequrity);
            Assert.True(new CSettingLogic().ReadSequrity(ref ProgramBase._stSequrity));
        }

        public void Dispose()
        {
            _Driver.Dispose();
        }

        private static string Encrypt(string pass)
        {
            return CCryptography.ToHexString(CCryptography.EncryptString(pass));
        }

        /// <summary>
        /// IPC チャネルを外し、外したものを返す (Mono ではサーバーもクライアントも名前 "unix" で、同じプロセスには一つだけ:
        /// Main が登録するクライアントと、MAG のテストが登録したサーバー)
        /// </summary>
        private static IChannel[] UnregisterIpcChannels()
        {
            IChannel[] channels = ChannelServices.RegisteredChannels.Where(x => x.ChannelName == "unix" || x is IpcClientChannel || x is IpcServerChannel).ToArray();
            foreach (IChannel channel in channels)
            {
                ChannelServices.UnregisterChannel(channel);
            }
            return channels;
        }

        [Fact]
        public void MainReadsSettingsAndShowsMainMenu()
        {
            string machineName = null;
            bool visible = false;
            Timer close = new Timer { Interval = 200 };
            close.Tick += (s, e) =>
            {
                Form menu = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x is frmMainMenu);
                if (menu != null && menu.Visible)
                {
                    close.Stop();
                    visible = true;
                    machineName = FormDriver.Get<Label>(menu, "lblMachineName").Text;
                    menu.Close();
                }
            };
            close.Start();

            IChannel[] others = UnregisterIpcChannels();
            typeof(frmMainMenu).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            close.Dispose();
            UnregisterIpcChannels();
            foreach (IChannel channel in others)
            {
                ChannelServices.RegisterChannel(channel, false);
                (channel as IChannelReceiver)?.StartListening(null);
            }

            Assert.True(visible);
            Assert.Equal("TS-500B", machineName);
            Assert.Equal(1, ProgramBase._stInitSelect.LastDataUse);
            Assert.True(ProgramBase._stLocalData.LoginStatus);
            Assert.NotNull(ProgramBase._IpcCli);
        }

        [Fact]
        public void NewDataFromMenuRunsWizardAndShowsMenu()
        {
            // メニューの 新規／データ読込 -> 新規作成 -> 初期選択 (新しい名前で次へ) -> 初期設定 (戻る) -> 初期選択 (戻る) でウィザード終了
            Type[] forms = { typeof(frmFileSelect), typeof(frmInitialSelect), typeof(frmInitialSetting), typeof(frmInitialSelect) };
            string[] clicks = { "btnNew_Click", "btnNext_Click", "btnReturn_Click", "btnReturn_Click" };
            int step = 0;
            Timer click = new Timer { Interval = 200 };
            click.Tick += (s, e) =>
            {
                Form f = step < forms.Length ? Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.GetType() == forms[step]) : null;
                if (f == null) return;
                if (step == 1)
                {
                    FormDriver.Get<TextBox>(f, "tbxMachineName").Text = "新庁舎";
                    FormDriver.Get<TextBox>(f, "tbxDataName").Text = "新データ";
                    // 画面は 127.x を受け付けないので空欄 (接続しない)
                    FormDriver.Get<TS_500PC.Controls.UCIPTextBox>(f, "iptxbIpAdr").IPString = string.Empty;
                }
                string name = clicks[step++];
                f.BeginInvoke((Action)(() => FormDriver.Call(f, name)));
            };

            // 前のデータ (選択モードなので初期選択画面の表示でテンプレートからの作り直しはしない: 作り直しは exe のフォルダの ts-500.db を使う)
            Assert.True(new CSettingLogic().WriteInitSelect(new stInitSelect { MachineName = "旧庁舎", DataName = "旧データ", IpAdr = "127.0.0.1", Port = 55100, ActMode = ActionMode.TS500B_Select }));
            ProgramBase._stInitSelect.LastDataUse = 1;     // 起動時のデータ選択は出さない (メニューから)
            using (frmMainMenu menu = new frmMainMenu(false))
            {
                menu.Show();
                click.Start();
                FormDriver.Call(menu, "btnMachineChange_Click");
                click.Dispose();

                Assert.Equal(4, step);
                Assert.True(menu.Visible);
                Assert.Equal("新データ", FormDriver.Get<Label>(menu, "lblDataName").Text);
            }

            stInitSelect st = new stInitSelect();
            Assert.True(new CSettingLogic().ReadInitSelect(ref st));
            Assert.Equal("新庁舎", st.MachineName);
            Assert.Equal("新データ", st.DataName);
            Assert.False(ProgramBase._stInitSelect.NewSet);
            Assert.Empty(_Driver.Messages);
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndAcceptsUser()
        {
            ProgramBase._stSequrity.PassUse = "1";
            ProgramBase._stSequrity.Pass = Encrypt("master1");
            ProgramBase._stSequrity.stUser[0].UserUse = "1";
            ProgramBase._stSequrity.stUser[0].Pass = Encrypt("user1");

            using (frmLogin f = new frmLogin(false))
            {
                FormDriver.Get<TextBox>(f, "txtPassword").Text = "user2";
                FormDriver.Call(f, "btnLogin_Click");
                Assert.False(ProgramBase._stLocalData.LoginStatus);

                FormDriver.Get<TextBox>(f, "txtPassword").Text = "user1";
                FormDriver.Call(f, "btnLogin_Click");
            }

            Assert.Equal(new[] { "パスワードが正しくありません。" }, _Driver.Messages);
            Assert.True(ProgramBase._stLocalData.LoginStatus);
            Assert.Equal(LoginUserMode.User1, ProgramBase._stLocalData.LoginUser);
        }

        [Fact]
        public void LoginIgnoresUnusedUserPassword()
        {
            ProgramBase._stSequrity.PassUse = "1";
            ProgramBase._stSequrity.Pass = Encrypt("master1");
            ProgramBase._stSequrity.stUser[1].UserUse = "0";
            ProgramBase._stSequrity.stUser[1].Pass = Encrypt("user2");

            using (frmLogin f = new frmLogin(false))
            {
                FormDriver.Get<TextBox>(f, "txtPassword").Text = "user2";
                FormDriver.Call(f, "btnLogin_Click");
                Assert.False(ProgramBase._stLocalData.LoginStatus);

                FormDriver.Get<TextBox>(f, "txtPassword").Text = "master1";
                FormDriver.Call(f, "btnLogin_Click");
            }

            Assert.True(ProgramBase._stLocalData.LoginStatus);
            Assert.Equal(LoginUserMode.Master, ProgramBase._stLocalData.LoginUser);
        }
    }
}
