/*
 * Lets the user view and register the main unit's connection settings (machine name, data name, IP
 * address, port) and the flag for reusing in-progress data at the next start, all kept in the
 * shared ProgramBase._stInitSelect. Load rereads that shared structure and fills the inputs. The
 * register button validates each input in turn, stops at the first failure, then writes the
 * settings and updates the selection data. Closing the form, or switching to the security tab,
 * stores the LastDataUse flag first in settings and then in memory. The LAN test runs on a worker
 * thread while a modal wait dialog blocks the UI thread; the worker reports back through Invoke
 * and closes the dialog when it ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Controls;
using TS_500PC.Database;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.Properties;
using TS_500PC.Share;

namespace TS_500PC
{
    /// <summary>
    /// 設定画面2のクラス
    /// </summary>
    public partial class frmMachineSetting : frmWinProcBase
    {
        /// <summary>
        /// Wait dialog shown modally during the LAN test and closed by TcpTest's finally block; the
        /// same instance is reused for each test.
        /// </summary>
        private frmProcessingMessage _printMessage = new frmProcessingMessage();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMachineSetting()
        {
            // Must run first so the controls touched below exist.
            this.InitializeComponent();

            //保守者モードであるか？
            if (Settings.Default.ServiceMode)
            {
                //サービスボタンを表示しない
                this.btnService.Visible = false;
            }
            else
            {
                //サービスボタンを表示しない
                this.btnService.Visible = false;
            }

            //最終データを使用するかを表示する。
            if (ProgramBase._stInitSelect.LastDataUse == 1)
            {
                // Reflects the value already in memory; Load rereads the settings afterwards but
                // does not touch this checkbox.
                this.chbSettingUse.Checked = true;
            }
            else
            {
                this.chbSettingUse.Checked = false;
            }

            //入力一覧化
            this.cbxActionMode.DropDownStyle = ComboBoxStyle.DropDownList;



        }

        #region "イベントの定義"

        /// <summary>
        /// 設定の読込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMachineSetting_Load(object sender, EventArgs e)
        {
            //入力ロジック
            CSettingLogic cInSetting = new CSettingLogic();

            //設定読込
            if (!cInSetting.ReadInitSelect(ref ProgramBase._stInitSelect))
            {
                //ログ書込処理
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                    string.Format("設定の読み込みに失敗しました。({0})", cInSetting.ErrorMessage));
                // On read failure the inputs keep their designer defaults, for example an empty
                // machine name and port "50000".
                System.Windows.Forms.MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Returning here keeps the form open with the defaults instead of closing it.
                return;
            }

            // Each input is filled from the structure that ReadInitSelect has just filled by
            // reference.
            this.tbxMachineName.Text = ProgramBase._stInitSelect.MachineName;
            this.tbxDataName.Text = ProgramBase._stInitSelect.DataName;
            this.iptxbIpAdr.IPString = ProgramBase._stInitSelect.IpAdr;
            this.txbPortNo.Text = ProgramBase._stInitSelect.Port.ToString();

        }

        /// <summary>
        /// 閉じる前に最終データを書き込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMachineSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            CDbTable_Setting cWriteSetting = new CDbTable_Setting();

            // Holds the text form "1" or "0" that WriteSystemSetting stores under section "Base",
            // key "LastDataUse".
            string strLastDataUse = string.Empty;

            if (chbSettingUse.Checked == true)
            {
                strLastDataUse = "1";
            }
            else
            {
                strLastDataUse = "0";
            }

            // Runs on every close, including the closes started by the return button and by the
            // security tab button.
            if (!cWriteSetting.WriteSystemSetting("Base", "LastDataUse", strLastDataUse))
            {
                //ログ書込処理
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                    string.Format("設定の書き込みに失敗しました。({0})", cWriteSetting.ErrorMessage));
                System.Windows.Forms.MessageBox.Show("設定の書き込みに失敗しました。", "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                // Cancelling keeps the form open, so the user can retry or change the checkbox.
                e.Cancel = true;
                return;
            }

            // Memory is updated only after the write succeeds, so the in-memory flag and the
            // stored flag stay in step.
            if (chbSettingUse.Checked == true)
            {
                ProgramBase._stInitSelect.LastDataUse = 1;
            }
            else
            {
                ProgramBase._stInitSelect.LastDataUse = 0;
            }
        }


        /// <summary>
        /// 設定の登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // New structure built from the inputs; ProgramBase._stInitSelect stays untouched until
            // the write succeeds.
            stInitSelect stInitSelData = new stInitSelect();

            //ロジック
            CSettingLogic cSetLogic = new CSettingLogic();

            //部品ロジック
            CInputCheckLogic cInCheckLogic = new CInputCheckLogic();

            //SQLクラス
            CSqLite cSqlite = new CSqLite();

            //メッセージ作成用
            List<T_SETTING> lstWriteSetting = new List<T_SETTING>();
            CDbTable_Setting cWriteSetting = new CDbTable_Setting();

            //エラーメッセージ
            string strMessage = string.Empty;


            //PC設定IPアドレスのチェック
            bool bfill = this.CheckPcSettingIpAdr();
            // CheckPcSettingIpAdr has already shown its own message and set focus, so this handler
            // just stops.
            if (bfill == false)
            {
                return;
            }


            //文字数チェック（装置名）
            if (!ProgramBase.LengthCheck("装置名", this.tbxMachineName.Text, 10, ref strMessage))
            {
                // LengthCheck filled strMessage through ref; focus goes to the field that failed.
                System.Windows.Forms.MessageBox.Show(strMessage, "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                tbxMachineName.Focus();
                return;
            }

            //文字数チェック（データ名）
            if (!ProgramBase.LengthCheck("データ名", this.tbxDataName.Text, 10, ref strMessage))
            {
                System.Windows.Forms.MessageBox.Show(strMessage, "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                tbxDataName.Focus();
                return;
            }

            //ポート番号
            if (this.txbPortNo.Text.Length == 0)
            {
                // An empty port is caught here, because the KeyPress filter allows deleting every
                // digit.
                System.Windows.Forms.MessageBox.Show("ポート番号が入力されていません。", "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                txbPortNo.Focus();
                return;
            }

            //stInitSelDataに値をセットする。
            stInitSelData.ActMode = ProgramBase._stInitSelect.ActMode;
            // ActMode is copied unchanged from memory because the mode combo box is hidden; only
            // these four fields come from the form.
            stInitSelData.MachineName = tbxMachineName.Text;
            stInitSelData.DataName = tbxDataName.Text;
            stInitSelData.IpAdr = this.iptxbIpAdr.IPString;

            // Parses the port text straight into the Port field by ref; 55100 is the third
            // argument that ProgramBase.ToInt takes.
            if (!ProgramBase.ToInt(ref stInitSelData.Port, this.txbPortNo.Text, 55100))
            {
                System.Windows.Forms.MessageBox.Show("ポート番号が入力範囲外です。", "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                txbPortNo.Focus();
                return;
            }

            //書込前入力ロジック
            if (!cInCheckLogic.CheckInitSelData(stInitSelData))
            {
                // ErrorMessage names the field that failed, and it fills the {0} of the message.
                System.Windows.Forms.MessageBox.Show(string.Format("{0}が入力範囲外です。", cInCheckLogic.ErrorMessage), "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            //設定書込
            if (!cSetLogic.WriteInitSelect(stInitSelData))
            {
                //ログ書込処理
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                    string.Format("設定の書き込みに失敗しました。({0})", cSetLogic.ErrorMessage));
                // The failure is written to the text log with the logic's error detail, while the
                // user sees only a short message.
                System.Windows.Forms.MessageBox.Show("設定の書き込みに失敗しました。", "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            //選択情報更新
            cSetLogic.UpdateSelectData(stInitSelData);

            // Shown only after both the write and the UpdateSelectData call have returned.
            System.Windows.Forms.MessageBox.Show("登録しました。", "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);

        }


        /// <summary>
        /// LAN接続テスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnectTest_Click(object sender, EventArgs e)
        {
            //ポート番号
            int iPortNo = 55100;

            //IPアドレス
            if (string.IsNullOrEmpty(this.iptxbIpAdr.IP1)
                && string.IsNullOrEmpty(this.iptxbIpAdr.IP2)
                && string.IsNullOrEmpty(this.iptxbIpAdr.IP3)
                && string.IsNullOrEmpty(this.iptxbIpAdr.IP4))
            {
                // This check is true only when all four octets are empty; a partly filled address
                // gets through here and is caught by CheckPcSettingIpAdr below.
                System.Windows.Forms.MessageBox.Show("IPアドレスが入力されていません。", "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                iptxbIpAdr.Focus();
                return;
            }

            //ポート番号
            if (!ProgramBase.ToInt(ref iPortNo, this.txbPortNo.Text, 55100))
            {
                // iPortNo starts at 55100 and is only used for this range check; TcpTest parses
                // the port text again itself.
                System.Windows.Forms.MessageBox.Show("ポート番号が入力範囲外です。", "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                txbPortNo.Focus();
                return;
            }


            //PC設定IPアドレスのチェック
            bool bfill = this.CheckPcSettingIpAdr();
            if (bfill == false)
            {
                return;
            }

            // スレッド開始
            Thread thTcpTest = new Thread(new ThreadStart(this.TcpTest));
            // Named thread, so it can be told apart in the debugger; it reads the IP and port from
            // the controls when it starts.
            thTcpTest.Name = "TcpTest";
            thTcpTest.Start();

            //待機画面
            _printMessage.Message = "しばらくお待ちください。";
            // Blocks here and keeps the message loop running, which lets the worker's Invoke calls
            // run on the UI thread until the finally block closes this dialog.
            _printMessage.ShowDialog(this);
            // Runs only after the dialog has been closed.
            _printMessage.Refresh();


        }

        /// <summary>
        /// メインメニューに遷移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Hides the form before Close, so the FormClosing write happens while the form is
            // already out of view.
            this.Visible = false;
            this.Close();
        }

        /// <summary>
        /// セキュリティ設定ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSequritySet_Click(object sender, EventArgs e)
        {
            // The same LastDataUse write as in FormClosing is done here first, so a failure keeps
            // the user on this screen.
            CDbTable_Setting cWriteSetting = new CDbTable_Setting();
            string strLastDataUse = string.Empty;

            // 設定：パスワードの設定使用有無
            if ((ProgramBase._stSequrity.PassUse == "1")
                && (ProgramBase._stLocalData.LoginUser != LoginUserMode.Master))
            {
                // 操作権限がない場合は処理しない
                MessageBox.Show("操作権限がありません。", "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Refused before any write, when password use is "1" and the logged-in user is not
                // Master.
                return;
            }


            //最終データを使用するか
            if (chbSettingUse.Checked == true)
            {
                strLastDataUse = "1";
            }
            else
            {
                strLastDataUse = "0";
            }

            // Close below raises FormClosing, which writes the same value a second time.
            if (!cWriteSetting.WriteSystemSetting("Base", "LastDataUse", strLastDataUse))
            {
                //ログ書込処理
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                    string.Format("設定の書き込みに失敗しました。({0})", cWriteSetting.ErrorMessage));
                System.Windows.Forms.MessageBox.Show("設定の書き込みに失敗しました。", "TS-500Bデータ入力ソフト",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            //メモリにUpしておく。
            if (chbSettingUse.Checked == true)
            {
                ProgramBase._stInitSelect.LastDataUse = 1;
            }
            else
            {
                ProgramBase._stInitSelect.LastDataUse = 0;
            }

            // NextForm tells the base form which tab screen to open after this form closes.
            this.NextForm = TabForm.SEQURITY_SETTING;
            this.Close();
        }


        /// <summary>
        /// システム情報表示ボタン　押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVersion_Click(object sender, EventArgs e)
        {
            // using disposes the dialog once ShowDialog returns.
            using (frmSystemInfo frmSystemInfo = new frmSystemInfo(false))
            {
                frmSystemInfo.ShowDialog(this);
            }
        }

        /// <summary>
        /// サービス選択画面表示ボタン　押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnService_Click(object sender, EventArgs e)
        {
            using (frmServiceMenu frmServiceMenu = new frmServiceMenu())
            {
                frmServiceMenu.ShowDialog(this);
            }
        }

        /// <summary>
        /// ポート番号を数値に制限する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbPortNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // キーコードを取得する
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // バックスペースを入力可であるか？
                if (e.KeyChar != 8)
                {
                    // バックスペース以外は入力不可
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// カーソルをのせた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSequritySet_MouseEnter(object sender, EventArgs e)
        {
            // Hover image; the MouseLeave handler puts back the designer's default image.
            this.btnSequritySet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_セキュリティ03;
        }

        /// <summary>
        /// カーソルを離した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSequritySet_MouseLeave(object sender, EventArgs e)
        {
            // Restores the same image that the designer set at start-up.
            this.btnSequritySet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_セキュリティ02;
        }

        #endregion "イベントの定義"

        #region プライベートメソッドの定義

        /// <summary>
        /// PC設定IPアドレスチェック
        /// </summary>
        private bool CheckPcSettingIpAdr()
        {
            // A fresh instance each call, so its ErrorMessage only holds the result of this call.
            CInputCheckLogic cInCheckLogic = new CInputCheckLogic();

            #region インプットチェック(PC設定)
            // An all-empty address passes and returns true, so the setting can be left blank.
            if (!string.IsNullOrEmpty(this.iptxbIpAdr.IP1)
            || !string.IsNullOrEmpty(this.iptxbIpAdr.IP2)
            || !string.IsNullOrEmpty(this.iptxbIpAdr.IP3)
            || !string.IsNullOrEmpty(this.iptxbIpAdr.IP4))
            {
                // Partly filled fails: for example IP1 "192" with the other three empty shows this
                // message and returns false.
                if (string.IsNullOrEmpty(this.iptxbIpAdr.IP1)
                || string.IsNullOrEmpty(this.iptxbIpAdr.IP2)
                || string.IsNullOrEmpty(this.iptxbIpAdr.IP3)
                || string.IsNullOrEmpty(this.iptxbIpAdr.IP4))
                {
                    MessageBox.Show("IPアドレスが入力されていません。", "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    iptxbIpAdr.Focus();
                    return false;
                }

                // Each octet is parsed to an int and handed to CheckIpAdr, which decides the valid
                // range and fills ErrorMessage on failure.
                if (!cInCheckLogic.CheckIpAdr(int.Parse(this.iptxbIpAdr.IP1),
                    int.Parse(this.iptxbIpAdr.IP2),
                    int.Parse(this.iptxbIpAdr.IP3),
                    int.Parse(this.iptxbIpAdr.IP4)))
                {
                    MessageBox.Show(string.Format("IPアドレスが設定範囲外です。\r\n{0}",
                        cInCheckLogic.ErrorMessage), "TS-500Bデータ入力ソフト",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    iptxbIpAdr.Focus();
                    return false;
                }
            }
            #endregion インプットチェック(PC設定)

            // Reached either when all four octets are empty or when all four are filled and pass
            // CheckIpAdr.
            return true;
        }

        /// <summary>
        /// TCP/IP テスト関数
        /// </summary>
        private void TcpTest()
        {
            try
            {
                // The last argument, 1000, is passed to CTcpLogic together with the address string
                // and the port parsed from the text box.
                CTcpLogic cTcpLg = new CTcpLogic(this.iptxbIpAdr.IPString,
                            int.Parse(txbPortNo.Text), 1000);

                if (cTcpLg.Connect())
                {
                    // Controls belong to the UI thread, so every label or colour change from this
                    // worker goes through Invoke.
                    this.Invoke(new System.Action(() =>
                    {
                        this.lblIpState.Text = "成功";
                    }));
                    this.Invoke(new System.Action(() =>
                    {
                        this.pnlIpState.BackColor = System.Drawing.Color.LimeGreen;
                    }));
                    // Connection is only opened for the test and is closed at once after the
                    // result is shown.
                    cTcpLg.DisConnect();
                }
                else
                {
                    this.Invoke(new System.Action(() =>
                    {
                        this.lblIpState.Text = "失敗";
                    }));
                    this.Invoke(new System.Action(() =>
                    {
                        this.pnlIpState.BackColor = System.Drawing.Color.Red;
                    }));
                }

                // Plays on both success and failure so the user hears that the test has finished.
                System.Media.SystemSounds.Asterisk.Play();
            }
            catch (Exception ex)
            {
                // Exceptions, for example from int.Parse or the connection, show the same red
                // failure state as a refused connection and are also logged.
                this.Invoke(new System.Action(() =>
                {
                    this.lblIpState.Text = "失敗";
                }));
                this.Invoke(new System.Action(() =>
                {
                    this.pnlIpState.BackColor = System.Drawing.Color.Red;
                }));
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0,
                    string.Format("本体装置との通信に失敗しました。({0})", ex.Message));

                // Shown through Invoke with this form as the owner, so the message appears above
                // the form on the UI thread.
                this.Invoke(new System.Action(() =>
                {
                    System.Windows.Forms.MessageBox.Show(this, "本体装置との通信に失敗しました。", "TS-500Bデータ入力ソフト",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }));

            }
            finally
            {
                // Always closes the wait dialog, which ends the ShowDialog call in
                // btnConnectTest_Click.
                this.Invoke(new System.Action(() =>
                {
                    this._printMessage.Close();
                }));
            }
        }



        #endregion プライベートメソッドの定義


    }
}
