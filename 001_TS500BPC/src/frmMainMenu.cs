/*
 * Runs the TS-500B main menu on top of the shared designer layout. The constructor first
 * rearranges that layout, then runs login and data-file selection, then disables buttons from the
 * user's permission strings; Load and DispDataName fill the status labels from
 * ProgramBase._stInitSelect and the settings database. A button click either opens a modal dialog
 * directly or sets NextForm and calls OpenNextForm, which chains screens by following each
 * dialog's returned NextForm until NONE, EXIT or an unhandled value. SoundApp.exe is started
 * either through ProgramBase.ExecuteOtherApplication or asynchronously. In the asynchronous case
 * the menu stays frozen until the process's Exited event restores it, and Activated keeps a
 * running SoundApp in front. For resident start the form stays minimized, runs the automatic
 * download once shown, and closes, while WndProc blocks system close commands throughout.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.Share;

namespace TS_500PC
{

    public partial class frmMainMenu : frmWinProcBase
    {

        /// <summary>
        /// Group id chosen in the group selection dialog inside OpenNextForm. It is handed to the
        /// pattern list and the schedule editor only when GroupUse is true, and it keeps its last
        /// value between visits.
        /// </summary>
        public int EditingGroupId;
        /// <summary>
        /// Name paired with EditingGroupId; it is set and passed on together with it.
        /// </summary>
        public string EditingGroupName;

        private enum DialogState
        {
            NoDisp,
            Dialog,
            Error,
        }

        /// <summary>
        /// True when the form is created for resident start. The constructor then skips login, file
        /// selection and permission setup, Load skips its exit, and Shown runs the automatic
        /// download and closes the form.
        /// </summary>
        private bool _MagStart;

        /// <summary>
        /// Exit code of the SoundApp process started by ExecuteOtherApplicationAsynchronous,
        /// written by OnProcessExited before the process object is released.
        /// </summary>
        private int _SoundAppExitCode;

        /// <summary>
        /// フォームスタイル変更を会得するためのオーバーライド
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base class parameters so that whatever the base classes put
                // there is kept; only the class style bit is added on top.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x200; // &H200はCS_DBLCLKS ウインドウのダブルクリックを有効にする
                return cp;
            }
        }

        #region　コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="MagStart"></param>
        public frmMainMenu(bool MagStart)
            : base()
        {
            // InitializeComponent must run first, because every following line resizes, moves or
            // re-images the controls it creates, and the handlers wired below attach to those
            // instances.
            InitializeComponent();
            this.Text = "TS-500B データ入力ソフト";

            // The designer sets the TS-500 artwork, and the constructor swaps in the TS-500B set.
            // It also moves the three top-row tiles to 120x122 at x = 62, 192 and 322, leaving
            // room for the emergency and disaster-guidance tiles that the designer places at 475
            // and 605 but hides.
            this.BackgroundImage = Properties.Resources.TS500Bソフトトップバック;

            btnMessageEdit.Size = new System.Drawing.Size(120, 122);
            btnMessageEdit.Location = new System.Drawing.Point(62, 242);
            btnMessageEdit.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_音声01;

            // The schedule tile is hidden in this layout. Its click handler stays wired from the
            // designer, so it works again if the tile is made visible.
            btnShedule.Visible = false;

            btnSetting.Size = new System.Drawing.Size(120, 122);
            btnSetting.Location = new System.Drawing.Point(192, 242);
            btnSetting.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_設定01;

            btnFile.Size = new System.Drawing.Size(120, 122);
            btnFile.Location = new System.Drawing.Point(322, 242);
            btnFile.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_ファイル管理01;

            // The designer code creates these three tiles invisible and without handlers. They
            // become visible here and get their Click and hover handlers in the block below.
            btnBosaiMessage.Visible = true;
            btnBosaiSave.Visible = true;
            btnEmergency.Visible = true;

            btnTimerSet.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_応答;

            //ボタンのイベント追加
            this.btnBosaiMessage.Click += new System.EventHandler(this.btnBosaiMessage_Click);
            this.btnBosaiMessage.MouseEnter += new System.EventHandler(this.btnBosaiMessage_MouseEnter);
            this.btnBosaiMessage.MouseLeave += new System.EventHandler(this.btnBosaiMessage_MouseLeave);
            this.btnBosaiSave.Click += new System.EventHandler(this.btnBosaiSave_Click);
            this.btnBosaiSave.MouseEnter += new System.EventHandler(this.btnBosaiSave_MouseEnter);
            this.btnBosaiSave.MouseLeave += new System.EventHandler(this.btnBosaiSave_MouseLeave);
            this.btnEmergency.Click += new System.EventHandler(this.btnEmergency_Click);
            this.btnEmergency.MouseEnter += new System.EventHandler(this.btnEmergency_MouseEnter);
            this.btnEmergency.MouseLeave += new System.EventHandler(this.btnEmergency_MouseLeave);
            // Activated is hooked here rather than in the designer. Whenever the menu gets focus,
            // it brings a running SoundApp window to the front.
            this.Activated += new System.EventHandler(this.frmMainMenu_Activated);

            // Stored before the early return below so that Load and Shown can tell a resident
            // start from an interactive one.
            _MagStart = MagStart;

            // 常駐起動の場合
            if (_MagStart)
            {
                // Resident start stops here, with no login, no file selection and no permission
                // setup. Shown then runs the automatic download and closes the form.
                this.ShowInTaskbar = false;     // タスクバーアイコン非表示
                this.WindowState = FormWindowState.Minimized;
                return;
            }

            // PassUse "1" means a password is set, so the login dialog decides LoginStatus. Any
            // other value logs in without asking.
            if (ProgramBase._stSequrity.PassUse == "1")
            {
                using (frmLogin dlg = new frmLogin(MagStart))
                {
                    dlg.ShowDialog(this);

                    // On a failed or cancelled login the form is minimized and set-up stops. Load
                    // then sees LoginStatus false and exits the application.
                    if (!ProgramBase._stLocalData.LoginStatus)
                    {
                        this.WindowState = FormWindowState.Minimized;
                        return;
                    }
                }
            }
            else
            {
                // パスワード未設定の場合、
                // START_DATAを特権モードで開きます。
                ProgramBase._stLocalData.LoginStatus = true;
            }

            // LastDataUse 0 or 2 makes the user choose or create a data file at start-up. Any
            // other value goes straight on with the current data.
            if (ProgramBase._stInitSelect.LastDataUse == 0 || ProgramBase._stInitSelect.LastDataUse == 2)
            {
                using (frmFileSelect dlg = new frmFileSelect(MagStart))
                {
                    dlg.ShowDialog(this);
                    // Choosing EXIT in file selection clears LoginStatus, and Load then exits the
                    // application.
                    if (dlg.NextForm == TabForm.EXIT)
                    {
                        ProgramBase._stLocalData.LoginStatus = false;
                        this.WindowState = FormWindowState.Minimized;
                        return;
                    }
                }
            }

            // Permission strings of the first user entry in Auth1..Auth13 order, so list index i
            // holds Auth(i+1). A value of "0" denies the menu mapped to that index.
            var user1AuthList = new System.Collections.Generic.List<string>
            {
                ProgramBase._stSequrity.stUser[0].Auth1,    // 音声メニュー
                ProgramBase._stSequrity.stUser[0].Auth2,    // 防災案内メニュー
                ProgramBase._stSequrity.stUser[0].Auth3,    // はじめにダウンロード
                ProgramBase._stSequrity.stUser[0].Auth4,    // PC設定
                ProgramBase._stSequrity.stUser[0].Auth5,    // ファイル管理
                ProgramBase._stSequrity.stUser[0].Auth6,    // 集計ダウンロードメニュー
                ProgramBase._stSequrity.stUser[0].Auth7,    // モニタメニュー
                ProgramBase._stSequrity.stUser[0].Auth8,    // 応答タイマーメニュー
                ProgramBase._stSequrity.stUser[0].Auth9,    // 送信チャネル切替メニュー
                ProgramBase._stSequrity.stUser[0].Auth10,    // ログビューア
                ProgramBase._stSequrity.stUser[0].Auth11,    // TS-500B設定
                ProgramBase._stSequrity.stUser[0].Auth12,    // 防災案内取込メニュー
                ProgramBase._stSequrity.stUser[0].Auth13     // 緊急対応メニュー
            };

            // Same layout for the second user entry; it is used when LoginUser is User2.
            var user2AuthList = new System.Collections.Generic.List<string>
            {
                ProgramBase._stSequrity.stUser[1].Auth1,    // 音声メニュー
                ProgramBase._stSequrity.stUser[1].Auth2,    // 防災案内メニュー
                ProgramBase._stSequrity.stUser[1].Auth3,    // はじめにダウンロード
                ProgramBase._stSequrity.stUser[1].Auth4,    // PC設定
                ProgramBase._stSequrity.stUser[1].Auth5,    // ファイル管理
                ProgramBase._stSequrity.stUser[1].Auth6,    // 集計ダウンロード
                ProgramBase._stSequrity.stUser[1].Auth7,    // モニタ
                ProgramBase._stSequrity.stUser[1].Auth8,    // 応答タイマー
                ProgramBase._stSequrity.stUser[1].Auth9,    // 送信チャネル切替
                ProgramBase._stSequrity.stUser[1].Auth10,   // ログビューア
                ProgramBase._stSequrity.stUser[1].Auth11,    // TS-500B設定
                ProgramBase._stSequrity.stUser[1].Auth12,    // 防災案内取込メニュー
                ProgramBase._stSequrity.stUser[1].Auth13    // 緊急対応メニュー
            };

            // NewSet is cleared once start-up selection is done. OpenNextForm clears it again each
            // time the chain returns to the menu.
            ProgramBase._stInitSelect.NewSet = false;

            // 各ボタンの使用可／不可設定 セキュリティモードではない
            if (ProgramBase._stLocalData.LoginStatus == true)
            {
                // 特権ユーザー
                if (ProgramBase._stLocalData.LoginUser == LoginUserMode.User1)
                {
                    // Each entry equal to "0" disables the button that the switch maps to its
                    // index and gives it its greyed 03 image. Indexes without a case, and any
                    // value other than "0", leave the button as designed. Example: Auth8 = "0"
                    // sits at index 7, which disables btnTimerSet and sets its background to the
                    // 応答03 image.
                    for (var index = 0; index < user1AuthList.Count(); index++)
                    {
                        if (user1AuthList[index] == "0")
                            switch (index)
                            {
                                case 1: //音声メニュー
                                    btnMessageEdit.Enabled = false;
                                    btnMessageEdit.Image = Properties.Resources.TS500Bソフトトップアイコン_音声03;
                                    // A continue inside the switch advances the enclosing for loop
                                    // to the next index.
                                    continue;
                                case 3: //TS-500B設定
                                    btnSetting.Enabled = false;
                                    btnSetting.Image = Properties.Resources.TS500Bソフトトップアイコン_設定03;
                                    continue;
                                case 4: //ファイル管理
                                    btnFile.Enabled = false;
                                    btnFile.Image = Properties.Resources.TS500Bソフトトップアイコン_ファイル管理03;
                                    continue;
                                case 5: //集計ダウンロード
                                    btnCallDataDownload.Enabled = false;
                                    btnCallDataDownload.Image = Properties.Resources.TS500ソフトトップアイコン_集計03;
                                    continue;
                                case 6: //モニタ
                                    btnMonitor.Enabled = false;
                                    btnMonitor.Image = Properties.Resources.TS500ソフトトップアイコン_モニタ03;
                                    continue;
                                case 7: //応答タイマー
                                    btnTimerSet.Enabled = false;
                                    btnTimerSet.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_応答03;
                                    continue;
                                case 8: //送出チャネル切替
                                    btnMessageChange.Enabled = false;
                                    btnMessageChange.Image = Properties.Resources.TS500ソフトトップアイコン_送出チャネル切替03;
                                    continue;
                                case 9: //ログビューア
                                    btnLogView.Enabled = false;
                                    btnLogView.Image = Properties.Resources.TS500ソフトトップアイコン_ログビューア03;
                                    continue;
                                case 10: //TS-500（RS-422) 設定
                                    // This plain text button gets no greyed image; it is only
                                    // disabled.
                                    btnSetOperat.Enabled = false;
                                    continue;
                                case 2: //防災案内設定
                                    btnBosaiMessage.Enabled = false;
                                    btnBosaiMessage.Image = Properties.Resources.TS500Bソフトトップアイコン_防災案内03;
                                    continue;
                                case 11: //防災案内取込
                                    btnBosaiSave.Enabled = false;
                                    btnBosaiSave.Image = Properties.Resources.TS500Bソフトトップアイコン_防災案内取込03;
                                    continue;
                                case 12:
                                    btnEmergency.Enabled = false;
                                    btnEmergency.Image = Properties.Resources.TS500Bソフトトップアイコン_緊急案内03;
                                    continue;
                            }
                    }
                    // Ends the constructor so that the User2 block below is never applied to a
                    // User1 session.
                    return;
                }

                // 一般ユーザー
                if (ProgramBase._stLocalData.LoginUser == LoginUserMode.User2)
                {
                    // Same index-to-button mapping as the User1 loop, read from the second user's
                    // strings.
                    for (var index = 0; index < user2AuthList.Count(); index++)
                    {
                        if (user2AuthList[index] == "0")
                            switch (index)
                            {
                                case 1: //音声メニュー
                                    btnMessageEdit.Enabled = false;
                                    btnMessageEdit.Image = Properties.Resources.TS500Bソフトトップアイコン_音声03;
                                    continue;
                                case 3: //TS-500B設定
                                    btnSetting.Enabled = false;
                                    btnSetting.Image = Properties.Resources.TS500Bソフトトップアイコン_設定03;
                                    continue;
                                case 4: //ファイル管理
                                    btnFile.Enabled = false;
                                    btnFile.Image = Properties.Resources.TS500Bソフトトップアイコン_ファイル管理03;
                                    continue;
                                case 5: //集計ダウンロード
                                    btnCallDataDownload.Enabled = false;
                                    btnCallDataDownload.Image = Properties.Resources.TS500ソフトトップアイコン_集計03;
                                    continue;
                                case 6: //モニタ
                                    btnMonitor.Enabled = false;
                                    btnMonitor.Image = Properties.Resources.TS500ソフトトップアイコン_モニタ03;
                                    continue;
                                case 7: //応答タイマー
                                    btnTimerSet.Enabled = false;
                                    btnTimerSet.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_応答03;
                                    continue;
                                case 8: //送出チャネル切替
                                    btnMessageChange.Enabled = false;
                                    btnMessageChange.Image = Properties.Resources.TS500ソフトトップアイコン_送出チャネル切替03;
                                    continue;
                                case 9: //ログビューア
                                    btnLogView.Enabled = false;
                                    btnLogView.Image = Properties.Resources.TS500ソフトトップアイコン_ログビューア03;
                                    continue;
                                case 10: //TS-500（RS-422) 設定
                                    btnSetOperat.Enabled = false;
                                    continue;
                                case 2: //防災案内設定
                                    btnBosaiMessage.Enabled = false;
                                    btnBosaiMessage.Image = Properties.Resources.TS500Bソフトトップアイコン_防災案内03;
                                    continue;
                                case 11: //防災案内取込
                                    btnBosaiSave.Enabled = false;
                                    btnBosaiSave.Image = Properties.Resources.TS500Bソフトトップアイコン_防災案内取込03;
                                    continue;
                                case 12:
                                    btnEmergency.Enabled = false;
                                    btnEmergency.Image = Properties.Resources.TS500Bソフトトップアイコン_緊急案内03;
                                    continue;
                            }
                    }
                    // A LoginUser that is neither User1 nor User2 falls through here with every
                    // button left enabled.
                    return;
                }
            }
        }
        #endregion

        #region　ロード
        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMainMenu_Load(object sender, EventArgs e)
        {
            // LoginStatus is false here when login or file selection ended set-up in the
            // constructor.
            if (ProgramBase._stLocalData.LoginStatus)
            {
                this.lblMachineName.Text = ProgramBase._stInitSelect.MachineName;
                // DispDataName rereads the settings and sets lblMachineName again, so the line
                // above is overwritten whenever that read succeeds.
                this.DispDataName();

                var assm = System.Reflection.Assembly.GetExecutingAssembly();
                var ver = FileVersionInfo.GetVersionInfo(assm.Location);
                lblVer.Text = string.Format("Ver {0}.{1}.{2}", ver.FileMajorPart, ver.FileMinorPart, ver.FileBuildPart);
            }
            else
            {
                // The exit is skipped for resident start, where Shown closes the form after the
                // automatic download instead.
                if (!_MagStart) Application.Exit();
            }
        }
        #endregion

        /// <summary>
        /// 表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMainMenu_Shown(object sender, EventArgs e)
        {
            // Shown fires after the form is first displayed. On the resident path it hides the
            // form, runs frmManualDownload.AutoDownload and then closes.
            if (_MagStart)
            {
                this.Visible = false;
                frmManualDownload.AutoDownload();   // 常駐 (MAG) からの起動: 自動集計して終了
                // Close sends WM_CLOSE directly rather than the system-menu close command, so the
                // filter in WndProc does not stop it.
                this.Close();
            }
        }

        #region　ボタン押下時のイベント
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Navigation clicks set NextForm and hand over to OpenNextForm, which keeps opening
            // screens until one returns NONE or EXIT.
            this.NextForm = TabForm.INITIAL_SETTING;
            this.OpenNextForm();
        }

        private void btnShedule_Click(object sender, EventArgs e)
        {
            // With grouping on, a group is chosen first. The group dialog's NextForm then leads
            // on, for example to PATTERN_LIST with EditingGroupId already filled in.
            if (ProgramBase._stInitSelect.GroupUse == true)
            {
                this.NextForm = TabForm.GROUP_SELECT;
                this.OpenNextForm();
                return;
            }
            this.NextForm = TabForm.PATTERN_LIST;
            this.OpenNextForm();

        }
        private void btnMessageEdit_Click(object sender, EventArgs e)
        {
            // Passed by ref to ExecuteOtherApplication, which can write a running state back into
            // it.
            int runningState = 0;
            // SoundApp.exeの処理が終わるまで操作できないようにしておく
            this.Visible = false;
            // SoundApp.exeを起動
            ProgramBase.ExecuteOtherApplication(ref runningState, true, "メッセージ編集", ProgramBase.MakeFullPath("SoundApp.exe"), ProgramBase.MakeUserLoginArguments(false, ProgramBase._stInitSelect.ScheduleUse));
            // Hiding the menu before the call and showing it after keeps it out of reach while
            // ExecuteOtherApplication runs. The last-control time is refreshed once the call
            // returns.
            ProgramBase.UpdateLastCtrlTime();
            this.Visible = true;
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            // File management is a plain modal dialog outside the NextForm chain, so closing it
            // returns straight to the menu.
            using (frmFile dlg = new frmFile())
            {
                dlg.ShowDialog(this);
                dlg.Dispose();
            }
        }

        private void btnBosaiMessage_Click(object sender, EventArgs e)
        {
            // Message 0x0b with wParam 0 is WM_SETREDRAW off. The menu stops repainting and is
            // then disabled while SoundApp runs in the background.
            SendMessage(new HandleRef(this, Handle), 0x0b, IntPtr.Zero, IntPtr.Zero);
            Enabled = false;

            // Differs from btnMessageEdit's launch by the extra argument 1 to
            // MakeUserLoginArguments. On success the menu stays frozen until OnProcessExited
            // restores it; on failure it is restored right here.
            if (!ExecuteOtherApplicationAsynchronous("メッセージ編集", ProgramBase.MakeFullPath("SoundApp.exe"), ProgramBase.MakeUserLoginArguments(false, ProgramBase._stInitSelect.ScheduleUse, 1)))
            {
                // wParam 1 turns redraw back on, and Refresh repaints whatever was skipped while
                // redraw was off.
                SendMessage(new HandleRef(this, Handle), 0x0b, new IntPtr(1), IntPtr.Zero);
                this.Refresh();
                Enabled = true;
            }
        }

        private void btnBosaiSave_Click(object sender, EventArgs e)
        {
            // Importing disaster guidance is a modal dialog outside the NextForm chain, so closing
            // it returns directly to the menu.
            using (frmBosaiSave dialog = new frmBosaiSave())
            {
                dialog.ShowDialog(this);
            }
        }

        private void btnEmergency_Click(object sender, EventArgs e)
        {
            // The emergency, download, monitor and PC-setting clicks share the NextForm pattern.
            // Each dialog starts with NextForm set to NONE, so closing it without a choice returns
            // to the menu.
            this.NextForm = TabForm.EMERGENCY;
            this.OpenNextForm();
        }

        private void btnCallDataDownload_Click(object sender, EventArgs e)
        {
            // USB_DOWNLOAD opens frmManualDownload with true, whereas MANUAL_DOWNLOAD opens the
            // same form with false.
            this.NextForm = TabForm.USB_DOWNLOAD;
            this.OpenNextForm();
        }

        private void btnMonitor_Click(object sender, EventArgs e)
        {
            this.NextForm = TabForm.LINE_MONITOR;
            this.OpenNextForm();
        }

        private void btnTimerSet_Click(object sender, EventArgs e)
        {
            // The timer, channel-switch and log-viewer buttons open modal dialogs that return
            // straight to the menu without touching NextForm.
            using (frmTimerSet dialog = new frmTimerSet())
            {
                dialog.ShowDialog(this);
            }
        }

        private void btnMessageChange_Click(object sender, EventArgs e)
        {
            using (frmMessageChange dialog = new frmMessageChange())
            {
                dialog.ShowDialog(this);
            }
        }

        private void btnSetOperat_Click(object sender, EventArgs e)
        {
            this.NextForm = TabForm.MACHINE_SETTING;
            this.OpenNextForm();
        }

        private void btnMachineChange_Click(object sender, EventArgs e)
        {
            // FILE_SELECT hides the menu while the file dialog is open. The NONE case of
            // OpenNextForm shows it again and refreshes the labels for the newly selected data.
            this.NextForm = TabForm.FILE_SELECT;
            this.OpenNextForm();
        }
        //ログビューア
        private void btnLogView_Click(object sender, EventArgs e)
        {
            // フォームを表示する
            using (frmLogViewer Dialog = new frmLogViewer())
            {
                Dialog.ShowDialog(this);
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Ends the message loop of the whole application, not just this form.
            Application.Exit();
        }
        #endregion

        #region　Windowsタイトル制御
        /// <summary>
        /// Windowsタイトル制御用コードです
        /// メッセージをフックしてアイコンメニューの「閉じる」を抑止
        /// </summary>
        /// <param name="m">メッセージ情報</param>
        protected override void WndProc(ref Message m)
        {
            // 0x0112 is WM_SYSCOMMAND. The low four bits of wParam are used internally by Windows,
            // so they are masked off before comparing with 0xF060 (SC_CLOSE). Dropping that
            // message disables the title-bar close button, the system-menu Close and Alt+F4,
            // leaving the form's own buttons and code paths to end the program.
            if (m.Msg == 0x0112)
            {
                if ((m.WParam.ToInt64() & 0xFFF0) == 0xF060) return;
            }

            // Every other message, including other system commands such as move, goes to the base
            // handling unchanged.
            base.WndProc(ref m);
        }

        #region　ボタンへのマウスの挙動
        private void btnMessageEdit_MouseEnter(object sender, EventArgs e)
        {
            // Hover handlers swap a 02 picture in on enter and restore the normal picture on
            // leave. Tiles whose artwork the constructor sets through BackgroundImage swap
            // BackgroundImage; the others swap Image.
            this.btnMessageEdit.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_音声02;
        }

        private void btnMessageEdit_MouseLeave(object sender, EventArgs e)
        {
            this.btnMessageEdit.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_音声01;
        }

        private void btnShedule_MouseEnter(object sender, EventArgs e)
        {
            this.btnShedule.Image = Properties.Resources.TS500ソフトトップアイコン_スケジュール02;
        }

        private void btnShedule_MouseLeave(object sender, EventArgs e)
        {
            this.btnShedule.Image = Properties.Resources.TS500ソフトトップアイコン_スケジュール;
        }

        private void btnSetting_MouseEnter(object sender, EventArgs e)
        {
            this.btnSetting.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_設定02;
        }

        private void btnSetting_MouseLeave(object sender, EventArgs e)
        {
            this.btnSetting.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_設定01;
        }

        private void btnFile_MouseEnter(object sender, EventArgs e)
        {
            this.btnFile.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_ファイル管理02;
        }

        private void btnFile_MouseLeave(object sender, EventArgs e)
        {
            this.btnFile.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_ファイル管理01;
        }

        private void btnCallDataDownload_MouseEnter(object sender, EventArgs e)
        {
            // These tiles change Image while the designer's artwork stays in BackgroundImage, so
            // the hover picture is drawn on top of the base picture.
            this.btnCallDataDownload.Image = Properties.Resources.TS500ソフトトップアイコン_集計02;
        }

        private void btnCallDataDownload_MouseLeave(object sender, EventArgs e)
        {
            this.btnCallDataDownload.Image = Properties.Resources.TS500ソフトトップアイコン_集計;
        }

        private void btnMonitor_MouseEnter(object sender, EventArgs e)
        {
            this.btnMonitor.Image = Properties.Resources.TS500ソフトトップアイコン_モニタ02;
        }

        private void btnMonitor_MouseLeave(object sender, EventArgs e)
        {
            this.btnMonitor.Image = Properties.Resources.TS500ソフトトップアイコン_モニタ;
        }

        private void btnTimerSet_MouseEnter(object sender, EventArgs e)
        {
            this.btnTimerSet.Image = Properties.Resources.TS500Bソフトトップアイコン_応答02;
        }

        private void btnTimerSet_MouseLeave(object sender, EventArgs e)
        {
            this.btnTimerSet.Image = Properties.Resources.TS500Bソフトトップアイコン_応答;
        }

        private void btnMessageChange_MouseEnter(object sender, EventArgs e)
        {
            this.btnMessageChange.Image = Properties.Resources.TS500ソフトトップアイコン_送出チャネル切替02;
        }

        private void btnMessageChange_MouseLeave(object sender, EventArgs e)
        {
            this.btnMessageChange.Image = Properties.Resources.TS500ソフトトップアイコン_送出チャネル切替;
        }

        private void btnLogView_MouseEnter(object sender, EventArgs e)
        {
            this.btnLogView.Image = Properties.Resources.TS500ソフトトップアイコン_ログビューア02;
        }

        private void btnLogView_MouseLeave(object sender, EventArgs e)
        {
            this.btnLogView.Image = Properties.Resources.TS500ソフトトップアイコン_ログビューア;
        }

        private void btnBosaiMessage_MouseEnter(object sender, EventArgs e)
        {
            // For the disaster-guidance and emergency tiles, 01 is the normal picture set by the
            // designer and 02 the hover picture, both in BackgroundImage.
            this.btnBosaiMessage.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_防災案内02;
        }

        private void btnBosaiMessage_MouseLeave(object sender, EventArgs e)
        {
            this.btnBosaiMessage.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_防災案内01;
        }
        private void btnBosaiSave_MouseEnter(object sender, EventArgs e)
        {
            this.btnBosaiSave.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_防災案内取込02;
        }

        private void btnBosaiSave_MouseLeave(object sender, EventArgs e)
        {
            this.btnBosaiSave.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_防災案内取込01;
        }

        private void btnEmergency_MouseEnter(object sender, EventArgs e)
        {
            this.btnEmergency.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_緊急案内02;
        }

        private void btnEmergency_MouseLeave(object sender, EventArgs e)
        {
            this.btnEmergency.BackgroundImage = Properties.Resources.TS500Bソフトトップアイコン_緊急案内01;
        }
        #endregion

        #endregion

        /// <summary>
        /// アプリが記載されているか、ソフトがアクティブになったらアクティブにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMainMenu_Activated(object sender, EventArgs e)
        {
            //SoundAppがアクティブじゃなくなったら、SoundAppを開くように
            //SoundAppアプリを識別する(プロセス名)
            string appName = "SoundApp";
            //プロセス名で取得配列作成
            Process[] process = Process.GetProcessesByName(appName);
            //実行中、かつ終了していない場合入る
            if (process.Length == 1 && !process[0].HasExited)
            {
                // Acts only when exactly one live SoundApp process exists; with none or several,
                // nothing is activated. AppActivate gives that process's window the focus, so
                // clicking the menu while the asynchronous launch keeps it disabled brings
                // SoundApp back to the front.
                try
                {
                    //現在のソフトがアクティブなら終了、そうでなけlればそのソフト（SoundApp）を表示させる
                    Microsoft.VisualBasic.Interaction.AppActivate(process[0].Id);
                }
                catch (Exception ex)
                {
                    // A failure to activate is logged as a caution with code 4096 and otherwise
                    // ignored, so focusing the menu never raises an error.
                    ProgramBase.WriteTextLog(LogType.CAUTION, 4096, 0, ex.Message);
                }
            }
        }

        #region　設定名の表示
        /// <summary>
        /// 設定名の表示
        /// </summary>
        private void DispDataName()
        {
            // Refreshes _stInitSelect from the data-folder information, reads the group setting
            // into GroupUse and fills the three status labels. It runs at Load, after PC settings,
            // and whenever OpenNextForm returns to NONE.
            var settingLogic = new CSettingLogic();
            var settingList = new System.Collections.Generic.List<T_SETTING>();
            var dbTableSetting = new CDbTable_Setting();

            //データフォルダ情報ファイル読み込み (セッティング読み込み)にて、パスのチェックで
            //データフォルダパス、ファイル情報の格納が行われる
            //そこを使ってDB読み込み
            if (!settingLogic.ReadInitSelect(ref ProgramBase._stInitSelect))
            {
                // On either read failure the error is logged and a message box is shown. The
                // method returns early, and the labels keep their previous text.
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                    string.Format("設定の読み込みに失敗しました。({0})", settingLogic.ErrorMessage));

                System.Windows.Forms.MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // Reads the system settings rows selected by "Base" and "Group" into settingList.
            if (!dbTableSetting.ReadSystemSetting(ref settingList, "Base", "Group"))
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                    string.Format("設定の読み込みに失敗しました。{0}", dbTableSetting.ErrorMessage));

                System.Windows.Forms.MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // Takes the first row only and expects at least one. A value of "1" turns grouping on
            // and anything else turns it off; this decides whether the schedule button goes
            // through group selection.
            if (settingList[0].KeyValue == "1")
            {
                ProgramBase._stInitSelect.GroupUse = true;
            }
            else
            {
                ProgramBase._stInitSelect.GroupUse = false;
            }

            this.lblMachineName.Text = ProgramBase._stInitSelect.MachineName;

            this.lblDataName.Text = ProgramBase._stInitSelect.DataName;

            // Both Select modes show 選択モード and TS500B_Basic shows 標準モード. TS500F_Basic, and any
            // mode not listed, falls back to 基本モード.
            if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500_ExtSound)
                this.lblActModel.Text = "外部音源モード";
            else if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500B_Basic)
                this.lblActModel.Text = "標準モード";
            else if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500B_Select)
                this.lblActModel.Text = "選択モード";
            else if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500F_Basic)
                this.lblActModel.Text = "基本モード";
            else if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500F_Select)
                this.lblActModel.Text = "選択モード";
            else
                this.lblActModel.Text = "基本モード";
        }
        #endregion

        #region　画面遷移時の処理
        /// <summary>
        /// 画面遷移時の処理
        /// </summary>
        private void OpenNextForm()
        {
            // Each case shows one modal screen with NextForm preset to NONE, copies the screen's
            // NextForm back, and breaks to the recursive call at the end. Screens therefore chain
            // until NONE, EXIT or an unhandled value ends them, with each hop adding one stack
            // frame. Example: the setting click gives INITIAL_SETTING; that dialog closes leaving
            // NONE, and the recursive call then shows the menu.
            switch (this.NextForm)
            {
                case TabForm.NONE:
                    //規定の動きなし(何もしない)
                    //終了(遷移先No)
                    this.Visible = true;
                    // Returning to the menu refreshes the labels, so they reflect whatever
                    // _stInitSelect and the settings table hold after the previous screen.
                    this.DispDataName();
                    ProgramBase._stInitSelect.NewSet = false;
                    return;
                // EXIT ends the application from any point in the chain.
                case TabForm.EXIT:
                    //終了
                    Application.Exit();
                    return;
                case TabForm.AUTO_DOWNLOAD:
                    //はじめにダウンロード
                    using (frmAutolDownload Dialog = new frmAutolDownload())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.BOSAI_SETTING:
                    //防災案内設定
                    using (frmBosaiSetting Dialog = new frmBosaiSetting())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.EMERGENCY:
                    //緊急対応
                    using (frmEmergency Dialog = new frmEmergency())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.COUNT_MONITOR:
                    //電話回線集計モニタ
                    using (frmCountMonitor Dialog = new frmCountMonitor())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.FILE_SELECT:
                    //新規／データ読込
                    this.Visible = false;
                    // Passes false, the interactive form of the same dialog that the constructor
                    // opens with MagStart.
                    using (frmFileSelect Dialog = new frmFileSelect(false))
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.GROUP_SELECT:
                    //グループ選択
                    using (frmGroupSelect Dialog = new frmGroupSelect())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        // The chosen group is copied before NextForm is read, so a following
                        // PATTERN_LIST or SCHEDULE_EDIT step can receive it.
                        this.EditingGroupId = Dialog.SelectedGroupId;
                        this.EditingGroupName = Dialog.SelectedGroupName;
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.INITIAL_SETTING:
                    //TS-500B設定
                    using (frmInitialSetting Dialog = new frmInitialSetting())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.LINE_MONITOR:
                    //回線状態モニタ
                    using (frmLineMonitor Dialog = new frmLineMonitor())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.LINE_SETTING:
                    //回線状態送信設定
                    using (frmLineSetting Dialog = new frmLineSetting())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.MACHINE_SETTING:
                    //PC設定
                    using (frmMachineSetting Dialog = new frmMachineSetting())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        // Labels are refreshed straight after PC settings close, so they are
                        // current even when the chain continues to another screen instead of
                        // returning to NONE.
                        this.DispDataName();
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.MANUAL_DOWNLOAD:
                    //データを送信(データアップロード)
                    using (frmManualDownload Dialog = new frmManualDownload(false))
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.PATTERN_LIST:
                    //パターン一覧
                    using (frmPatternList Dialog = new frmPatternList())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        // The group id and name are passed only with grouping on; otherwise the
                        // dialog keeps its own defaults.
                        if (ProgramBase._stInitSelect.GroupUse == true)
                        {
                            Dialog.GroupId = this.EditingGroupId;
                            Dialog.GroupName = this.EditingGroupName;
                        }
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.SCHEDULE_EDIT:
                    //スケジュール編集
                    using (frmScheduleEdit Dialog = new frmScheduleEdit())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        if (ProgramBase._stInitSelect.GroupUse == true)
                        {
                            Dialog.GroupId = this.EditingGroupId;
                            Dialog.GroupName = this.EditingGroupName;
                        }
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.SEQURITY_SETTING:
                    //特権のみ使用可
                    using (frmSequritySetting Dialog = new frmSequritySetting())
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                case TabForm.USB_DOWNLOAD:
                    //集計データのダウンロード
                    using (frmManualDownload Dialog = new frmManualDownload(true))
                    {
                        Dialog.NextForm = TabForm.NONE;
                        Dialog.ShowDialog(this);
                        this.NextForm = Dialog.NextForm;
                        Dialog.Dispose();
                    }
                    break;
                // These values, and any value not listed, end the chain without making the menu
                // visible or refreshing the labels, unlike NONE.
                case TabForm.EXPORT_IMPORT:
                case TabForm.FILE:
                case TabForm.GROUP_ADD_LAYOUT:
                case TabForm.INITIAL_SELECT:
                case TabForm.MAIN_MENU:
                    return;
                default:
                    return;
            }

            // Recursion continues with the NextForm just returned by the dialog.
            this.OpenNextForm();
        }
        #endregion

        #region　サウンドアプリ起動関連
        /// <summary>
        /// 指定したアプリケーションをTS-500B Dataの終了を待たずに起動する
        /// </summary>
        /// <param name="appName"></param>
        /// <param name="appPath"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        private bool ExecuteOtherApplicationAsynchronous(string appName, string appPath, string arguments)
        {
            // Starts appPath without waiting. Returns true once the process has started, and false
            // when the file is missing, a matching process is found, or starting throws, so the
            // caller knows whether it must restore the menu itself.
            try
            {
                // A missing file is reported by log and message box before any process lookup.
                if (!File.Exists(appPath))
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                        string.Format("{0}が見つかりませんでした。\nインストールされていないか、削除された可能性があります。",
                            appName));

                    MessageBox.Show(string.Format("{0}が見つかりませんでした。\nインストールされていないか、削除された可能性があります。", appName),
                        "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                //SoundAppがタスクバーにあるかどうか
                var processes = Process.GetProcesses();
                bool appRunning = false;

                //プロセス名でSoundApp判定
                var procName = appPath.Substring(0, appPath.IndexOf("."));
                //プロセス配下に列記されていたら起動済として判定
                foreach (Process p in processes)
                {
                    // 一覧の後に終了したプロセスは名前を読めない (Mono は名前を後で読む): 飛ばす
                    try { if (p.ProcessName == procName) return false; }
                    catch (InvalidOperationException) { }
                }

                if (!appRunning)
                {
                    // With UseShellExecute false and CreateNoWindow true, the exe is started
                    // directly without a console window; its arguments come from
                    // MakeUserLoginArguments.
                    var p = new Process
                    {
                        StartInfo = { FileName = appPath, Arguments = arguments, CreateNoWindow = true, UseShellExecute = false }
                    };
                    // Exited is raised only when EnableRaisingEvents is true. Setting
                    // SynchronizingObject to this marshals the handler onto the UI thread, where
                    // it may touch Enabled and Handle.
                    p.Exited += OnProcessExited;
                    p.SynchronizingObject = this;
                    p.EnableRaisingEvents = true;
                    // Handler, marshalling and event raising are all set before Start, so an exit
                    // soon after start still reaches OnProcessExited.
                    p.Start();
                }

                return true;
            }
            catch (Exception)
            {
                // Any exception, including one from Start, is logged and shown as an execution
                // failure. The returned false tells the caller to unfreeze the menu.
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                    string.Format("{0}の実行に失敗しました。\n実行権限がないか、ファイルが壊れている可能性があります。", appName));

                MessageBox.Show(string.Format("{0}の実行に失敗しました。\n実行権限がないか、ファイルが壊れている可能性があります。", appName),
                    "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// exe起動後のCallbackを受けて処理します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnProcessExited(object sender, EventArgs e)
        {
            // ExitCode is read before Close, because the process object no longer reports it once
            // Close has released it.
            this._SoundAppExitCode = ((Process)sender).ExitCode;
            ((Process)sender).Close();
            ((Process)sender).Dispose();

            // Undoes the freeze from btnBosaiMessage_Click: redraw is turned back on, and the form
            // is re-enabled and repainted.
            SendMessage(new HandleRef(this, Handle), 0x0b, new IntPtr(1), IntPtr.Zero);

            Enabled = true;
            this.Refresh();

            // Setting TopMost on and straight off raises the menu above other windows without
            // leaving it pinned on top.
            TopMost = true;
            TopMost = false;
        }

        #endregion

        #region Dispose(SoundApp起動関係)
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container. It is disposed only on explicit disposal,
            // and then the base class releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Used only with message 0x0b (WM_SETREDRAW) to stop and resume painting of this form
        /// around the asynchronous SoundApp run.
        /// </summary>
        [DllImport("user32", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        #endregion
    }
}
