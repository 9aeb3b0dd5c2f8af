/*
 * Loads the settings into ProgramBase._stSetting, shows them in controls for editing (call
 * handling, clock correction, aggregation flags, SNMP traps) and writes them back.
 * ProgramBase._stInitSelect.NewSet decides whether the form is step 1 of a 5-step wizard or a
 * standalone screen. Load reads the settings and DispSettngData fills the controls. Each saving
 * button runs CheckSettingIpAdr first, then UpdateSettingData, which validates, builds a new
 * stSetting through SetSettingData, range-checks it and writes it. Moving to another screen works
 * by setting NextForm and closing. The NTP test runs NtpTest on a worker thread while a modal
 * progress form blocks input until NtpTest's finally closes it.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using TS_500PC.Base;
using TS_500PC.Share;
using TS_500PC.Logic;
using TS_500PC.Controls;

namespace TS_500PC
{
    /// <summary>
    /// Derives from the wizard base form, which supplies NextForm, WizardNum, WizardPosition,
    /// WizardVisible and WizardTitleImage; this form sets them in its constructor and button
    /// handlers.
    /// </summary>
    public class frmInitialSetting : Base.frmWizardBase
    {
        #region フィールド
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// プログレスフォーム
        /// </summary>
        private frmProcessingMessage _printMessage = new frmProcessingMessage();

        /// <summary>
        /// 基本フレーム
        /// </summary>
        private GroupBox gpbBaseSet;

        /// <summary>
        /// 相手切断チェックフレーム
        /// </summary>
        private GroupBox gpbDisconnectCheck;

        /// <summary>
        /// 相手切断しないラジオボタン
        /// </summary>
        private RadioButton rdbDisconectFalse;

        /// <summary>
        /// 相手切断するラジボタン
        /// </summary>
        private RadioButton rdbDisconectTrue;

        /// <summary>
        /// 相手切断ラベル
        /// </summary>
        private Label lblDisconect;

        /// <summary>
        /// メッセージ送出回数ラベル
        /// </summary>
        private Label lblMessageTime;

        /// <summary>
        /// 回線保留時間ラベル
        /// </summary>
        private Label lblReservaTime;

        /// <summary>
        /// 時刻修正フレーム
        /// </summary>
        private GroupBox gpbTimeAdj;

        /// <summary>
        /// 集計フレーム
        /// </summary>
        private GroupBox gpbCallDl;

        /// <summary>
        /// 時集計ラベル
        /// </summary>
        private Label lblTimeAccount;

        /// <summary>
        /// SNMPフレーム
        /// </summary>
        private GroupBox gdbSnmp;

        /// <summary>
        /// 時集計パネル
        /// </summary>
        private Panel pnlTimeAccount;

        /// <summary>
        /// 時集計する
        /// </summary>
        private RadioButton rdbTimeAccountTrue;

        /// <summary>
        /// 時集計しない
        /// </summary>
        private RadioButton rdbTimeAccountFalse;

        /// <summary>
        /// NTPフレーム
        /// </summary>
        private GroupBox gpbNtp;

        /// <summary>
        /// 修正時刻ラベル
        /// </summary>
        private Label lblAdjTime;

        /// <summary>
        /// NTPサーバのIPアドレスラベル
        /// </summary>
        private Label lblNtpIp;

        /// <summary>
        /// 外部接点フレーム
        /// </summary>
        private GroupBox gbxExt;

        /// <summary>
        /// 補正時間コンボボックス
        /// </summary>
        private ComboBox cbxMakeTime;

        /// <summary>
        /// NTPラジオボタン
        /// </summary>
        private RadioButton rdbNtp;

        /// <summary>
        /// 外部接点ラジオボタン
        /// </summary>
        private RadioButton rdbExt;

        /// <summary>
        /// SNMPコミュニティ名テキストボックス
        /// </summary>
        private TextBox txbCommunityName;

        /// <summary>
        /// ポーリングポート
        /// </summary>
        private TextBox txbPollPort;

        /// <summary>
        /// トラップポート
        /// </summary>
        private TextBox txbTrapPort;

        /// <summary>
        /// SNNPコミュニティ名ラベル
        /// </summary>
        private Label lblCommunityName;

        /// <summary>
        /// ポーリングポートラベル
        /// </summary>
        private Label lblPollPort;

        /// <summary>
        /// トラップポートラベル
        /// </summary>
        private Label lblTrapPort;

        /// <summary>
        /// IPアドレス２ラベル
        /// </summary>
        private Label lblTrapIp2;

        /// <summary>
        /// IPアドレス１ラベル
        /// </summary>
        private Label lblTrapIp1;

        /// <summary>
        /// 接続テスト
        /// </summary>
        private Button btnConnectTest;

        /// <summary>
        /// 次へボタン
        /// </summary>
        private Button btnNext;

        /// <summary>
        /// 戻るボタン
        /// </summary>
        private Button btnReturn;

        /// <summary>
        /// ＮＴＰサーバのIPアドレス
        /// </summary>
        private UCIPTextBox iptxbNtpIp;

        /// <summary>
        /// 修正時刻の値管理対象
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpAdjTime;

        /// <summary>
        /// 上書きパネル
        /// </summary>
        private Panel pnlOverWrite;

        /// <summary>
        /// 上書きするラジオボタン
        /// </summary>
        private RadioButton rdbOverWriteTrue;

        /// <summary>
        /// 上書きしないラジオボタン
        /// </summary>
        private RadioButton rdbOverWriteFalse;

        /// <summary>
        /// 上書きラベル
        /// </summary>
        private Label lblOverWrite;

        /// <summary>
        /// 月集計メッセージパネル
        /// </summary>
        private Panel pnlMonthAccount;

        /// <summary>
        /// 月集計するラジオボタン
        /// </summary>
        private RadioButton rdbMonthAccountTrue;

        /// <summary>
        /// 月集計しないラジオボタン
        /// </summary>
        private RadioButton rdbMonthAccountFalse;

        /// <summary>
        /// 月集計ラベル
        /// </summary>
        private Label lblMonthAccount;

        /// <summary>
        /// 週集計パネル
        /// </summary>
        private Panel pnlWeekAccount;

        /// <summary>
        /// 週集計するラジオボタン
        /// </summary>
        private RadioButton rdbWeekAccountTrue;

        /// <summary>
        /// 週集計しないラジオボタン
        /// </summary>
        private RadioButton rdbWeekAccountFalse;

        /// <summary>
        /// 週集計ラベル
        /// </summary>
        private Label lblWeekAccount;

        /// <summary>
        /// 日集計パネル
        /// </summary>
        private Panel pnlDayAccount;

        /// <summary>
        /// 日集計するラジオボタン
        /// </summary>
        private RadioButton rdblDayAccountTrue;

        /// <summary>
        /// 日集計しないラジオボタン
        /// </summary>
        private RadioButton rdblDayAccountFalse;

        /// <summary>
        /// 日集計ラベル
        /// </summary>
        private Label lblDayAccount;

        /// <summary>
        /// メッセージ送出回数パネル
        /// </summary>
        private Panel pnlMessageTime;

        /// <summary>
        /// 回線保留時間単位ラベル
        /// </summary>
        private Label lblupReservaTimeMin;

        /// <summary>
        /// 回線保留時間
        /// </summary>
        private NumericUpDown upReservaTime;

        /// <summary>
        /// メッセージ送出回数単位ラベル
        /// </summary>
        private Label lblMessageTimeCount;

        /// <summary>
        /// メッセージ送出回数
        /// </summary>
        private NumericUpDown upMessageTime;

        /// <summary>
        /// 挨拶メッセージを使用するチェックボックス
        /// </summary>
        private CheckBox chbPreMessageUse;

        /// <summary>
        /// トラップIp2
        /// </summary>
        private TS_500PC.Controls.UCIPTextBox ucipTrapIp2;

        /// <summary>
        /// トラップIp1
        /// </summary>
        private TS_500PC.Controls.UCIPTextBox ucipTrapIp1;

        /// <summary>
        /// 回線設定
        /// </summary>
        private Button btnLineSet;

        /// <summary>
        /// 初期設定
        /// </summary>
        private Button btnInitSet;

        /// <summary>
        /// 秒ラベル
        /// </summary>
        private Label lblSec;

        /// <summary>
        /// SNMPトラップフレーム
        /// </summary>
        private GroupBox gbxSnmpTrap;

        /// <summary>
        /// 無制限設定チェックボックス
        /// </summary>
        private CheckBox chbReservaTime;

        /// <summary>
        /// 無制限設定チェックボックス
        /// </summary>
        private CheckBox chbMessageTime;

        /// <summary>
        /// SNMPトラップパネル
        /// </summary>
        private Panel pnlSnmpTrap;

        /// <summary>
        /// SNMPトラップ送信のラジオボタン
        /// </summary>
        private RadioButton rdbSnmpTrapTrue;

        /// <summary>
        /// SNMPトラップ送信のラジオボタン
        /// </summary>
        private RadioButton rdbSnmpTrapFalse;

        /// <summary>
        /// SNMPトラップ送信のラベル
        /// </summary>
        private Label lblSnmpTrap;

        /// <summary>
        /// 登録
        /// </summary>
        private Button btnReg;

        /// <summary>修正時刻（分）ラベル</summary>
        private Label lblNtpAdjTimeMinute;

        /// <summary>終了案内を使用するチェックボックス</summary>
        private CheckBox cbxEndMessageUse;

        /// <summary>録音開始ディレイパネル</summary>
        private Panel pnlRecStartDeley;

        /// <summary>録音開始ディレイ（秒）ラベル</summary>
        private Label lblRecStartDeleySec;

        /// <summary>録音開始ディレイ</summary>
        private NumericUpDown upRecStartDeleySec;

        /// <summary>録音開始ディレイラベル</summary>
        private Label lblRecStartDeley;

        /// <summary>ポーズ時間パネル</summary>
        private Panel pnlPauseTime;

        /// <summary>ポーズ時間（秒）ラベル</summary>
        private Label lblPauseTimeSec;

        /// <summary>ポーズ時間</summary>
        private NumericUpDown upPauseTime;

        /// <summary>ポーズ時間ラベル</summary>
        private Label lblPauseTime;

        /// <summary>防災設定</summary>
        private Button btnBosaiSet;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmInitialSetting()
        {
            // Must run before everything below, because each later line changes a control that
            // InitializeComponent creates.
            InitializeComponent();

            // The lines that follow override the designer layout. They hide the end-message
            // checkbox and the recording-start delay panel, and move the pause-time panel up into
            // the freed slot at 154.
            this.cbxEndMessageUse.Visible = false;
            // btnBosaiSet sits at x 190 in the designer, which is btnLineSet's designer position,
            // so the line-setting tab is shifted to 350 to stand beside it.
            this.btnLineSet.Location = new System.Drawing.Point(350, 8);
            // The upper group boxes move from 49 to 67 and shrink from 296 to 240 high. The lower
            // ones move from 351 to 330, so the rows stay stacked without overlapping.
            this.gpbBaseSet.Top = 67;
            this.gpbTimeAdj.Top = 67;
            this.gpbCallDl.Top = 330;
            this.gdbSnmp.Top = 330;
            this.pnlPauseTime.Top = 154;
            this.cbxEndMessageUse.Visible = false;
            this.pnlRecStartDeley.Visible = false;
            // The greeting-message checkbox drops from 180 to 200, below the pause-time panel,
            // which now starts at 154.
            this.chbPreMessageUse.Top = 200;
            this.gpbTimeAdj.Height = 240;
            this.gpbBaseSet.Height = 240;


            // For a new setup the form is wizard step 1 of 5. The tab buttons and Register are
            // hidden, and the user moves with Return on the left and Next.
            if (ProgramBase._stInitSelect.NewSet == true)
            {
                //新規
                this.WizardNum = 5;
                this.btnBosaiSet.Visible = false;
                this.WizardPosition = 1;
                this.btnLineSet.Visible = false;
                this.btnInitSet.Visible = false;
                this.WizardVisible = true;
                this.WizardTitleImage = global::TS_500PC.Properties.Resources.TS500上部タブ_初期設定;
                this.btnReturn.Visible = true;
                this.btnReturn.Left = 12;
                this.btnNext.Visible = true;
                this.btnReg.Visible = false;
            }
            else
            {
                //新規以外
                this.btnBosaiSet.Visible = true;
                this.btnLineSet.Visible = true;
                this.btnInitSet.Visible = true;
                this.WizardVisible = false;
                this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
                this.btnReturn.Left = 658;
                this.btnReturn.Text = "閉じる";
                this.btnNext.Visible = false;
                this.btnReg.Visible = true;
            }

            // In the TS500_ExtSound mode the disconnect choice and the message-count panel are
            // disabled. Disabled controls keep their values, so SetSettingData still saves
            // whatever they hold.
            if( ProgramBase._stInitSelect.ActMode == ActionMode.TS500_ExtSound )
            {
                this.gpbDisconnectCheck.Enabled = false;
                this.pnlMessageTime.Enabled = false;
            }
            else
            {
                this.gpbDisconnectCheck.Enabled = true;
                this.pnlMessageTime.Enabled = true;
            }

            // DropDownList stops free typing, so only the two designer items can be chosen.
            // DispSettngData then picks one by SelectedIndex.
            this.cbxMakeTime.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        #endregion

        #region フォームイベント
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void frmInitialSetting_Load(object sender, EventArgs e)
        {
            // ReadSetting fills ProgramBase._stSetting through ref, so every later reader of that
            // static sees the values loaded here.
            CSettingLogic logic = new CSettingLogic();
            string errlog = string.Empty;
            if (!logic.ReadSetting(ref ProgramBase._stSetting))
            {
                // On failure the warning is logged with the logic's error text, while the user
                // sees only a generic message. The early return leaves the designer defaults on
                // screen.
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("設定の読み込みに失敗しました。({0})", logic.ErrorMessage));
                MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Runs only after a successful read, because DispSettngData int-parses several string
            // fields of the setting.
            DispSettngData(ProgramBase._stSetting);
        }
        #endregion

        #region コントロールイベント
        #region 画面右（SNMP）
        /// <summary>
        /// SNMPトラップ出力のラジオボタンチェック切替
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void rdbSnmpTrapTrue_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdbSnmpTrapTrue has this handler. Choosing "しない" unchecks it and raises the
            // event as well, so both directions pass through here.
            if (this.rdbSnmpTrapTrue.Checked == true)
            {
                this.gbxSnmpTrap.Enabled = true;
            }
            else
            {
                this.gbxSnmpTrap.Enabled = false;
            }
        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// 次へボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // The IP checks come first because they can clear half-filled addresses of unused
            // features. UpdateSettingData then saves the cleared values.
            if (CheckSettingIpAdr(false) == false)
            {
                return;
            }

            if (UpdateSettingData() == false)
            {
                return;
            }

            // NextForm is set only after a successful save, so a failed check or write keeps the
            // user on this form.
            this.NextForm = TabForm.BOSAI_SETTING;
            this.Close();
        }

        /// <summary>
        /// 戻るボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Outside a new setup, Return closes without saving and leaves NextForm untouched. In
            // a new setup it goes back to INITIAL_SELECT, also without saving.
            if (ProgramBase._stInitSelect.NewSet != true)
            {
                this.Visible = false;
                this.Close();
                return;
            }
            this.NextForm = TabForm.INITIAL_SELECT;
            this.Close();
        }

        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void btnReg_Click(object sender, System.EventArgs e)
        {
            #region スピン編集ボックス対応
            // Each spinner's Value is read and written back as Text, so the shown text matches the
            // numeric Value that SetSettingData reads next.
            this.upReservaTime.Text = this.upReservaTime.Value.ToString();
            this.upMessageTime.Text = this.upMessageTime.Value.ToString();
            this.upRecStartDeleySec.Text = this.upRecStartDeleySec.Value.ToString();
            this.upPauseTime.Text = this.upPauseTime.Value.ToString();
            #endregion

            // Same order as btnNext_Click: IP fields, then the full validation and write. Either
            // failure has already shown its own message, so the handler just returns.
            if (CheckSettingIpAdr(false) == false)
            {
                return;
            }

            if (UpdateSettingData() == false)
            {
                return;
            }

            // Reached only when UpdateSettingData wrote the settings, so this confirmation follows
            // a real write.
            MessageBox.Show("登録しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 回線設定ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void btnLineSet_Click(object sender, EventArgs e)
        {
            // Saves before leaving only in new-setup mode. Otherwise the form switches to line
            // settings without saving, and unregistered edits are dropped.
            if (ProgramBase._stInitSelect.NewSet == true)
            {
                if (CheckSettingIpAdr(false) == false)
                {
                    return;
                }

                if (UpdateSettingData() == false)
                {
                    return;
                }
            }
            this.NextForm = TabForm.LINE_SETTING;
            this.Close();
        }

        /// <summary>
        /// 防災設定ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void btnBosaiSet_Click(object sender, System.EventArgs e)
        {
            // Same pattern as btnLineSet_Click: save first only during a new setup, then hand
            // BOSAI_SETTING to the caller through NextForm.
            if (ProgramBase._stInitSelect.NewSet == true)
            {
                if (CheckSettingIpAdr(false) == false)
                {
                    return;
                }

                if (UpdateSettingData() == false)
                {
                    return;
                }
            }
            this.NextForm = TabForm.BOSAI_SETTING;
            this.Close();
        }

        /// <summary>
        /// 接続テストボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void btnConnectTest_Click(object sender, System.EventArgs e)
        {
            CInputCheckLogic InCheck = new CInputCheckLogic();

            // The test is sent to the unit at _stInitSelect.IpAdr and Port, not straight to the
            // NTP server, so without that address nothing can be tested.
            if (string.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr))
            {
                MessageBox.Show("接続先IPアドレスが設定されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Rejects only the case where all four octets are empty. A partly filled address
            // passes here and is caught by CheckSettingIpAdr below.
            if (string.IsNullOrEmpty(this.iptxbNtpIp.IP1) && string.IsNullOrEmpty(this.iptxbNtpIp.IP2) && string.IsNullOrEmpty(this.iptxbNtpIp.IP3) && string.IsNullOrEmpty(this.iptxbNtpIp.IP4))
            {
                MessageBox.Show("NTPサーバのIPアドレスが入力されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.iptxbNtpIp.Focus();
                return;
            }

            // Passing true limits the check to the NTP address, so trap-address errors do not
            // block a connection test.
            if (CheckSettingIpAdr(true) == false)
            {
                return;
            }

            // The worker must start before ShowDialog, which blocks this handler until NtpTest's
            // finally closes the progress form through Invoke.
            Thread _thtest = new Thread(NtpTest);
            _thtest.Name = "NtpTest";
            _thtest.Start();

            this._printMessage.Message = "しばらくお待ちください。";
            this._printMessage.ShowDialog(this);
            this._printMessage.Refresh();
        }

        #region 無制限チェックボックスイベント
        /// <summary>
        /// 回線保留時間無制限チェックボックスチェック切替
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void chbReservaTime_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unlimited only disables the spinner and keeps its value. SetSettingData writes "0"
            // in its place, and DispSettngData reads "0" back as unlimited.
            if (this.chbReservaTime.Checked == true)
            {
                this.upReservaTime.Enabled = false;
            }
            else
            {
                this.upReservaTime.Enabled = true;
            }
        }

        /// <summary>
        /// メッセージ送出回数無制限チェックボックスチェック切替
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void chbMessageTime_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same rule as the line-hold time: the spinner value stays, but "0" is saved while the
            // box is checked.
            if (this.chbMessageTime.Checked == true)
            {
                this.upMessageTime.Enabled = false;
            }
            else
            {
                this.upMessageTime.Enabled = true;
            }
        }
        #endregion

        #region 修正方法選択ボタン（チェックが変わった時）イベント
        /// <summary>
        /// NTPラジオボタン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void rdbNtp_CheckedChanged(object sender, System.EventArgs e)
        {
            // Does not read Checked, so it sets the same state on both check and uncheck.
            // rdbExt_CheckedChanged sets the opposite pair when the other button changes.
            this.gpbNtp.Enabled = true;
            this.gbxExt.Enabled = false;
        }

        /// <summary>
        /// 外部接点ラジオボタン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void rdbExt_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirror of rdbNtp_CheckedChanged: enables only the external-contact group, whichever
            // way the button changed.
            this.gpbNtp.Enabled = false;
            this.gbxExt.Enabled = true;
        }
        #endregion

        #region SNMPトラップ出力イベント
        /// <summary>
        /// トラップポート
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void txbTrapPort_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Accepts digits and Backspace only; (Keys)'\b' equals Keys.Back. Control characters
            // such as Ctrl+V also arrive as KeyChar and are rejected. Together with MaxLength 5,
            // the text stays within 0 to 99999 or empty.
            if (('0' <= e.KeyChar && '9' >= e.KeyChar) || ((Keys)e.KeyChar) == Keys.Back)
            {
                return;
            }
            else
            {
                e.Handled = true;
                return;
            }

        }

        /// <summary>
        /// ポーリングポート
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void txbPollPort_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same digit-and-Backspace filter as the trap port. The box is hidden by the designer,
            // so its text normally comes from DispSettngData or the defaults in UpdateSettingData.
            if (('0' <= e.KeyChar && '9' >= e.KeyChar) || ((Keys)e.KeyChar) == Keys.Back)
            {
                return;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// コミュニティ名
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void txbCommunityName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Lets through only ASCII letters, digits and Backspace. Other printable characters,
            // including spaces and symbols, are swallowed by setting Handled.
            if (('0' <= e.KeyChar && '9' >= e.KeyChar) ||
                ('a' <= e.KeyChar && 'z' >= e.KeyChar) ||
                ('A' <= e.KeyChar && 'Z' >= e.KeyChar) ||
                ((Keys)e.KeyChar) == Keys.Back)
            {
                return;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }
        #endregion

        #region 画像ボタンイベント
        /// <summary>
        /// 回線設定ポインタ乗ったとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void btnLineSet_MouseEnter(object sender, EventArgs e)
        {
            // Swaps between the two tab images on hover. MouseLeave restores the designer's
            // default image.
            this.btnLineSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_回線設定03;
        }

        /// <summary>
        /// 回線設定ポインタ離れたとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void btnLineSet_MouseLeave(object sender, EventArgs e)
        {
            this.btnLineSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_回線設定02;
        }

        /// <summary>
        /// 防災設定ポインタ乗ったとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void btnBosaiSet_MouseEnter(object sender, EventArgs e)
        {
            // Same hover swap for the disaster-settings tab, with its own image pair.
            this.btnBosaiSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500B上部タブ_防災設定03;
        }

        /// <summary>
        /// 防災設定ポインタ離れたとき
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void btnBosaiSet_MouseLeave(object sender, EventArgs e)
        {
            this.btnBosaiSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500B上部タブ_防災設定02;
        }
        #endregion
        #endregion

        #region 共通スピンボタンイベント
        /// <summary>
        /// 回線保留時間
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void upReservaTime_ValueChanged(object sender, System.EventArgs e)
        {
            // Every value change goes through Utility.RotateNumericValue with false, while Enter
            // uses true. The designer range here is 0 to 361.
            Utility.RotateNumericValue(this.upReservaTime, false);
        }

        /// <summary>
        /// メッセージ発信回数
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void upMessageTime_ValueChanged(object sender, System.EventArgs e)
        {
            // Designer range for the message count is 0 to 10. The value change is passed to the
            // same helper with false.
            Utility.RotateNumericValue(this.upMessageTime, false);
        }

        /// <summary>
        /// 録音開始ディレイ値変更時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void upRecStartDeleySec_ValueChanged(object sender, System.EventArgs e)
        {
            // The panel is hidden by the constructor, yet this spinner still reacts to changes.
            // Its designer range is -1 to 10, where the decimal built with the sign bit gives -1.
            Utility.RotateNumericValue(this.upRecStartDeleySec, false);
        }

        /// <summary>
        /// ポーズ時間値変更時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void upPauseTime_ValueChanged(object sender, EventArgs e)
        {
            // Designer range for the pause time is -1 to 11. DispSettngData assigns a value inside
            // this range directly, and the setter throws outside it.
            Utility.RotateNumericValue(this.upPauseTime, false);
        }

        /// <summary>
        /// 回線保留時間キーダウン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void upReservaTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter passes the sender to RotateNumericValue with true. Any other key that
            // NumericUpDown_KeyInputCheck rejects is suppressed, so its character never reaches
            // the edit box.
            if (e.KeyData == Keys.Return)
            {
                Utility.RotateNumericValue((NumericUpDown)sender, true);
            }
            else
            {
                if (Utility.NumericUpDown_KeyInputCheck(e.KeyData) == false)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// メッセージ発信回数キーダウン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void upMessageTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Same key handling as the line-hold spinner, applied to the message-count spinner.
            if (e.KeyData == Keys.Return)
            {
                Utility.RotateNumericValue((NumericUpDown)sender, true);
            }
            else
            {
                if (Utility.NumericUpDown_KeyInputCheck(e.KeyData) == false)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// 録音開始ディレイキーダウン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void upRecStartDeleySec_KeyDown(object sender, KeyEventArgs e)
        {
            // Same key handling, applied to the recording-start delay spinner.
            if (e.KeyData == Keys.Return)
            {
                Utility.RotateNumericValue((NumericUpDown)sender, true);
            }
            else
            {
                if (Utility.NumericUpDown_KeyInputCheck(e.KeyData) == false)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// ポーズ時間キーダウン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void upPauseTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Same key handling, applied to the pause-time spinner.
            if (e.KeyData == Keys.Return)
            {
                Utility.RotateNumericValue((NumericUpDown)sender, true);
            }
            else
            {
                if (Utility.NumericUpDown_KeyInputCheck(e.KeyData) == false)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }
        #endregion
        #endregion

        #region スレッド処理
        /// <summary>
        /// ＮＴＰテスト通信メインルーチン
        /// </summary>
        private void NtpTest()
        {
            try
            {
                // Connects to the unit chosen on the initial-selection screen, the same address
                // that btnConnectTest_Click checked for emptiness.
                CTcpLogic TcpLogic = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 30000);
                // Parses each octet as a byte. An empty octet or one above 255 throws, and the
                // catch below reports it as an NTP failure.
                byte[] IpAdress = { byte.Parse(this.iptxbNtpIp.IP1), byte.Parse(this.iptxbNtpIp.IP2), byte.Parse(this.iptxbNtpIp.IP3), byte.Parse(this.iptxbNtpIp.IP4) };
                // A 256-byte receive buffer passed by ref to both calls. The status check reads
                // offsets 56 to 59, so a reply must reach at least that far.
                byte[] RecvData = new byte[0x100];
                string ErrMes = string.Empty;

                // 機器ステータス取得コマンド実行
                if (TcpLogic.GetMachineStatusCommand(ref RecvData, true) == true)
                {
                    // 機器ステータスチェック
                    if (ProgramBase.GetMachineStatus((MachineStatus)BitConverter.ToInt32(new byte[] { RecvData[56], RecvData[57], RecvData[58], RecvData[59] }, 0), ref ErrMes, false) != DialogResult.OK)
                    {
                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, ErrMes);
                        // Message boxes must run on the UI thread, so each one goes through Invoke
                        // with this form as owner. The return still passes through finally.
                        this.Invoke(new Action(() => MessageBox.Show(this, ErrMes, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                        return;
                    }
                }
                else
                {
                    // ConvCodeToStr gets true for the log text and false for the user text, and
                    // ConvCodeToIcon picks the icon from the same error code.
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", TcpLogic.ErrorMessage), TcpLogic.ErrorCode, true));
                    this.Invoke(new Action(() => MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", TcpLogic.ErrorCode, false)
                                                               , "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(TcpLogic.ErrorCode))));
                    return;
                }

                // Sends the four octet bytes with command 0x16000. A true return means the unit
                // answered, and ErrorCode then tells NTP success from NTP failure.
                if (TcpLogic.SendRecv(0x16000, IpAdress, ref RecvData, true) == true)
                {
                    if (TcpLogic.ErrorCode == 0)
                    {
                        ProgramBase.WriteTextLog(LogType.INFO, 1, 0, "NTPサーバと正常に通信しました。");
                        this.Invoke(new Action(() => MessageBox.Show(this, "NTPサーバと正常に通信しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information)));
                    }
                    else
                    {
                        // A reply with a nonzero ErrorCode is reported as an NTP server failure
                        // with a fixed error icon, unlike the unit-communication failures, which
                        // take their icon from the code.
                        ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("NTPサーバとの通信に失敗しました。({0})", TcpLogic.ErrorMessage), TcpLogic.ErrorCode, true));
                        this.Invoke(new Action(() => MessageBox.Show(this, CTcpLogic.ConvCodeToStr("NTPサーバとの通信に失敗しました。", TcpLogic.ErrorCode, false)
                                                                   , "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                    }
                }
                else
                {
                    // A false return from SendRecv means the unit itself could not be reached, so
                    // it gets the same text and icon as a failed status query.
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との通信に失敗しました。({0})", TcpLogic.ErrorMessage), TcpLogic.ErrorCode, true));
                    this.Invoke(new Action(() => MessageBox.Show(this, CTcpLogic.ConvCodeToStr("本体装置との通信に失敗しました。", TcpLogic.ErrorCode, false)
                                                               , "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, CTcpLogic.ConvCodeToIcon(TcpLogic.ErrorCode))));
                }
                return;
            }
            catch (System.Exception er)
            {
                // Catches any exception, including the byte.Parse failures at the top, and shows
                // it as a generic NTP failure. Details go only to the log.
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("NTPサーバとの通信に失敗しました。({0})", er.Message));
                this.Invoke(new Action(() => MessageBox.Show(this, "NTPサーバとの通信に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error)));
            }
            finally
            {
                // Runs on every path, including the early returns, so the modal progress form
                // closes and btnConnectTest_Click can continue.
                this.Invoke(new Action(() =>
                {
                    this._printMessage.Close();
                }));
            }
        }
        #endregion

        #region ユーザー定義メソッド
        /// <summary>
        /// 設定データ更新処理
        /// </summary>
        /// <returns>成否</returns>
        private bool UpdateSettingData()
        {
            // Starts from a fresh stSetting rather than ProgramBase._stSetting, so the written
            // record holds what SetSettingData copies from the controls.
            stSetting setting = new stSetting();
            CSettingLogic logic = new CSettingLogic();
            CInputCheckLogic InCheck = new CInputCheckLogic();
            string msg = string.Empty;
            int data = 0;

            // The community name is checked for length even when traps are off; 127 matches the
            // text box's MaxLength.
            if (!ProgramBase.LengthCheck("SNMPコミュニティ", this.txbCommunityName.Text, 127, true, ref msg))
            {
                MessageBox.Show(string.Format("{0}", msg), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txbCommunityName.Focus();
                return false;
            }

            #region NTPサーバ選択時のチェック
            // NTPサーバチェック
            if (this.rdbNtp.Checked == true &&
                string.IsNullOrEmpty(this.iptxbNtpIp.IPString) == true)
            {
                MessageBox.Show("NTPサーバのIPアドレスが入力されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.iptxbNtpIp.Focus();
                return false;
            }
            #endregion

            // トラップ送信チェック
            if (this.rdbSnmpTrapTrue.Checked == true)
            {
                // At least one trap address is required. CheckSettingIpAdr has already rejected
                // half-filled or out-of-range ones.
                if (string.IsNullOrEmpty(this.ucipTrapIp1.IPString) == true &&
                    string.IsNullOrEmpty(this.ucipTrapIp2.IPString) == true)
                {
                    MessageBox.Show("トラップ送信IPアドレスが入力されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.ucipTrapIp1.Focus();
                    return false;
                }

                if (this.ucipTrapIp1.IPString == this.ucipTrapIp2.IPString)
                {
                    MessageBox.Show("トラップ送信IPアドレス１とトラップ送信IPアドレス２が同じです", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.ucipTrapIp1.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txbCommunityName.Text) == true)
                {
                    MessageBox.Show("SNMPコミュニティ名が入力されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focus goes to the trap group box rather than the community text box.
                    this.gbxSnmpTrap.Focus();
                    return false;
                }

                if (this.txbTrapPort.Text.Length == 0)
                {
                    MessageBox.Show("トラップポート番号が入力されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txbTrapPort.Focus();
                    return false;
                }

                // The polling-port box is hidden, so an empty value here is one loaded from the
                // settings, not one the user typed.
                if (this.txbPollPort.Text.Length == 0)
                {
                    MessageBox.Show("ポーリングポート番号が入力されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txbPollPort.Focus();
                    return false;
                }

                // With traps on, only the trap port goes through ToInt. A false result stops the
                // save with an out-of-range message and leaves the text for the user to fix.
                if (!ProgramBase.ToInt(ref data, this.txbTrapPort.Text, 162))
                {
                    MessageBox.Show("トラップポート番号が入力範囲外です。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txbTrapPort.Focus();
                    return false;
                }
            }
            else
            {
                // ポート番号が未入力だったら格納する
                if (this.txbTrapPort.Text.Length == 0)
                {
                    this.txbTrapPort.Text = "162";
                }
                if (this.txbPollPort.Text.Length == 0)
                {
                    this.txbPollPort.Text = "161";
                }

                // ポート番号が範囲外だったら格納する
                if (!ProgramBase.ToInt(ref data, this.txbTrapPort.Text, 162))
                {
                    this.txbTrapPort.Text = "55100";
                }
            }

            // Copies the checked controls into the local setting; every flag becomes "1" or "0".
            SetSettingData(ref setting);

            // The second range check, done by CInputCheckLogic on the built record. ErrorMessage
            // names the failing item, which is placed before "が入力範囲外です".
            if (!InCheck.CheckInitSetData(setting, false))
            {
                MessageBox.Show(string.Format("{0}が入力範囲外です。", InCheck.ErrorMessage), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // If the write fails, UpdateSettingData is skipped and false is returned, so the
            // calling button neither navigates nor confirms.
            if (!logic.WriteSetting(setting))
            {
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("設定の書き込みに失敗しました。({0})", logic.ErrorMessage));
                MessageBox.Show("設定の書き込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Reached only after a successful write, and it gets the same record that was written.
            logic.UpdateSettingData(setting);

            return true;
        }

        /// <summary>
        /// システム設定情報をコントロールにセット
        /// </summary>
        /// <param name="setting">システム設定情報</param>
        private void DispSettngData(stSetting setting)
        {
            // Reads ProgramBase._stSetting directly instead of the parameter; Load passes that
            // same value. "0" means unlimited: the spinner shows 30 and the box is checked, which
            // disables it through chbReservaTime_CheckedChanged.
            if (int.Parse(ProgramBase._stSetting.ReservationTime) == 0)
            {
                this.upReservaTime.Value = int.Parse("30");
                this.chbReservaTime.Checked = true;
            }
            else
            {
                this.upReservaTime.Value = int.Parse(ProgramBase._stSetting.ReservationTime);
                this.chbReservaTime.Checked = false;
            }

            // Only "1" selects "する". Any other string, empty included, selects "しない".
            if (ProgramBase._stSetting.DisconnectCheck == "1")
            {
                this.rdbDisconectTrue.Checked = true;
            }
            else
            {
                this.rdbDisconectFalse.Checked = true;
            }

            // A message count of "0" means unlimited. The spinner gets 1 as a placeholder and is
            // disabled by the checkbox handler.
            if (int.Parse(ProgramBase._stSetting.MessageTime) == 0)
            {
                this.upMessageTime.Value = int.Parse("1");
                this.chbMessageTime.Checked = true;
            }
            else
            {
                this.upMessageTime.Value = int.Parse(ProgramBase._stSetting.MessageTime);
                this.chbMessageTime.Checked = false;
            }

            if (ProgramBase._stSetting.PreMessage == "1")
            {
                this.chbPreMessageUse.Checked = true;
            }
            else
            {
                this.chbPreMessageUse.Checked = false;
            }

            // Parsed without a fallback. The number must lie within the spinner's -1 to 11 range,
            // or the Value setter throws.
            this.upPauseTime.Value = int.Parse(ProgramBase._stSetting.PauseTime);

            if (ProgramBase._stSetting.TimeAccount == "1")
            {
                this.rdbTimeAccountTrue.Checked = true;
            }
            else
            {
                this.rdbTimeAccountFalse.Checked = true;
            }

            if (ProgramBase._stSetting.DayAccount == "1")
            {
                this.rdblDayAccountTrue.Checked = true;
            }
            else
            {
                this.rdblDayAccountFalse.Checked = true;
            }

            if (ProgramBase._stSetting.WeekAccount == "1")
            {
                this.rdbWeekAccountTrue.Checked = true;
            }
            else
            {
                this.rdbWeekAccountFalse.Checked = true;
            }

            if (ProgramBase._stSetting.MonthAccount == "1")
            {
                this.rdbMonthAccountTrue.Checked = true;
            }
            else
            {
                this.rdbMonthAccountFalse.Checked = true;
            }

            if (ProgramBase._stSetting.Overwrite == "1")
            {
                this.rdbOverWriteTrue.Checked = true;
            }
            else
            {
                this.rdbOverWriteFalse.Checked = true;
            }

            // Checking one radio button fires the NTP and external-contact handlers, so the
            // matching group box ends up enabled.
            if (ProgramBase._stSetting.CorrectionWay == "1")
            {
                this.rdbNtp.Checked = true;
            }
            else
            {
                this.rdbExt.Checked = true;
            }

            // The stored number is used as an index into the two items: "0" shows ±30 and "1"
            // shows ±10. Any other index makes the SelectedIndex setter throw.
            this.cbxMakeTime.SelectedIndex = int.Parse(ProgramBase._stSetting.MakeTime);
            this.iptxbNtpIp.IPString = ProgramBase._stSetting.NtpIpAddress;
            // Builds a string such as "3:30:0" from NtpHour 3 and NtpMinute 30, which parses to
            // today at 03:30. The "HH時" format shows only the hour.
            this.dtpAdjTime.Value = DateTime.Parse(string.Format("{0}:{1}:{2}", ProgramBase._stSetting.NtpHour, ProgramBase._stSetting.NtpMinute, 0));

            // Neither trap radio starts checked. Checking rdbSnmpTrapFalse does not change
            // rdbSnmpTrapTrue, so its handler does not fire, and Enabled is set directly on both
            // branches.
            if (ProgramBase._stSetting.SnmpTrap == "1")
            {
                this.rdbSnmpTrapTrue.Checked = true;
                this.gbxSnmpTrap.Enabled = true;
            }
            else
            {
                this.rdbSnmpTrapFalse.Checked = true;
                this.gbxSnmpTrap.Enabled = false;
            }

            this.ucipTrapIp1.IPString = ProgramBase._stSetting.TrapIpAddress1;
            this.ucipTrapIp2.IPString = ProgramBase._stSetting.TrapIpAddress2;
            // The ports are stored as integers and shown as their decimal text. The polling port
            // lands in the hidden box, where UpdateSettingData reads it.
            this.txbTrapPort.Text = ProgramBase._stSetting.TrapPort.ToString();
            this.txbPollPort.Text = ProgramBase._stSetting.PollingPort.ToString();
            this.txbCommunityName.Text = ProgramBase._stSetting.Community;
        }

        /// <summary>
        /// システム設定情報を画面入力値に更新
        /// </summary>
        /// <param name="stSet">システム設定情報</param>
        private void SetSettingData(ref stSetting stSet)
        {
            // Mirrors DispSettngData field by field. Each yes/no choice becomes "1" or "0", and
            // each spinner becomes its decimal Value as text.
            string value = string.Empty;

            // Unlimited saves "0" whatever the disabled spinner still shows.
            if (this.chbReservaTime.Checked)
            {
                stSet.ReservationTime = "0";
            }
            else
            {
                // Decimal.ToString of a whole spinner value gives plain digits, for example 30
                // becomes "30", which DispSettngData can int-parse.
                stSet.ReservationTime = this.upReservaTime.Value.ToString();
            }

            if (this.rdbDisconectTrue.Checked)
            {
                value = "1";
            }
            else
            {
                value = "0";
            }
            stSet.DisconnectCheck = value;

            if (this.chbMessageTime.Checked)
            {
                stSet.MessageTime = "0";
            }
            else
            {
                stSet.MessageTime = this.upMessageTime.Value.ToString();
            }

            if (this.chbPreMessageUse.Checked)
            {
                value = "1";
            }
            else
            {
                value = "0";
            }
            stSet.PreMessage = value;

            // Saved even while the pause-time panel is visible, and the value can be -1, the
            // spinner's designer minimum.
            stSet.PauseTime = this.upPauseTime.Value.ToString();

            if (this.rdbTimeAccountTrue.Checked)
            {
                value = "1";
            }
            else
            {
                value = "0";
            }
            stSet.TimeAccount = value;

            if (this.rdblDayAccountTrue.Checked)
            {
                value = "1";
            }
            else
            {
                value = "0";
            }
            stSet.DayAccount = value;

            if (this.rdbWeekAccountTrue.Checked)
            {
                value = "1";
            }
            else
            {
                value = "0";
            }
            stSet.WeekAccount = value;

            if (this.rdbMonthAccountTrue.Checked)
            {
                value = "1";
            }
            else
            {
                value = "0";
            }
            stSet.MonthAccount = value;

            if (this.rdbOverWriteTrue.Checked)
            {
                value = "1";
            }
            else
            {
                value = "0";
            }
            stSet.Overwrite = value;

            if (this.rdbNtp.Checked)
            {
                value = "1";
            }
            else
            {
                value = "0";
            }
            // "1" for NTP and "0" for external contact, the same codes DispSettngData reads back.
            stSet.CorrectionWay = value;

            // Saves the list position, not the item text. With nothing selected this writes "-1".
            stSet.MakeTime = this.cbxMakeTime.SelectedIndex.ToString();
            stSet.NtpIpAddress = this.iptxbNtpIp.IPString;
            // Only the hour comes from the picker. The minute is always saved as 30, matching the
            // fixed "30分" label next to it.
            stSet.NtpHour = this.dtpAdjTime.Value.Hour;
            stSet.NtpMinute = 30;

            if (this.rdbSnmpTrapTrue.Checked)
            {
                value = "1";
            }
            else
            {
                value = "0";
            }
            stSet.SnmpTrap = value;

            // IPString of each address control is saved as it is after CheckSettingIpAdr, which
            // may have cleared invalid octets.
            stSet.TrapIpAddress1 = this.ucipTrapIp1.IPString;
            stSet.TrapIpAddress2 = this.ucipTrapIp2.IPString;
            // int.Parse needs non-empty digits. UpdateSettingData ensures this by rejecting blanks
            // when traps are on and filling defaults when they are off.
            stSet.TrapPort = int.Parse(this.txbTrapPort.Text);
            stSet.PollingPort = int.Parse(this.txbPollPort.Text);
            stSet.Community = this.txbCommunityName.Text;
        }

        /// <summary>
        ///初期設定IPアドレスのチェック関数
        /// </summary>
        /// <param name="NtpAct">trueの場合NTPサーバのみチェックする</param>
        /// <returns>正常の場合True 異常の場合False</returns>
        private bool CheckSettingIpAdr(bool NtpAct)
        {
            // Validates or clears the NTP address and, unless NtpAct is true, both trap addresses.
            // It returns false after showing the first problem and moving focus to it.
            CInputCheckLogic Input = new CInputCheckLogic();

            #region NTPサーバーアドレスチェック
            // NTP selected: an all-empty address passes here and is left to UpdateSettingData. Any
            // filled octet requires all four, and CheckIpAdr must accept them.
            if (this.rdbNtp.Checked == true)
            {
                // For example "192.168..1" has a blank third octet and stops at the next check
                // with the not-entered message.
                if (!string.IsNullOrEmpty(this.iptxbNtpIp.IP1) || !string.IsNullOrEmpty(this.iptxbNtpIp.IP2) || !string.IsNullOrEmpty(this.iptxbNtpIp.IP3) || !string.IsNullOrEmpty(this.iptxbNtpIp.IP4))
                {
                    if (string.IsNullOrEmpty(this.iptxbNtpIp.IP1) || string.IsNullOrEmpty(this.iptxbNtpIp.IP2) || string.IsNullOrEmpty(this.iptxbNtpIp.IP3) || string.IsNullOrEmpty(this.iptxbNtpIp.IP4))
                    {
                        MessageBox.Show("NTPサーバのIPアドレスが入力されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.iptxbNtpIp.Focus();
                        return false;
                    }

                    // Octets are int-parsed and handed to CheckIpAdr. Its ErrorMessage is added
                    // under the warning text.
                    if (!Input.CheckIpAdr(int.Parse(this.iptxbNtpIp.IP1), int.Parse(this.iptxbNtpIp.IP2), int.Parse(this.iptxbNtpIp.IP3), int.Parse(this.iptxbNtpIp.IP4)))
                    {
                        MessageBox.Show(string.Format("NTPサーバのIPアドレスが設定範囲外です。\r\n{0}", Input.ErrorMessage), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.iptxbNtpIp.Focus();
                        return false;
                    }
                }
            }
            else
            {
                // External contact selected: a half-filled or rejected NTP address is cleared
                // without a message, so a blank address is saved instead of a broken one.
                if (!string.IsNullOrEmpty(this.iptxbNtpIp.IP1) || !string.IsNullOrEmpty(this.iptxbNtpIp.IP2) || !string.IsNullOrEmpty(this.iptxbNtpIp.IP3) || !string.IsNullOrEmpty(this.iptxbNtpIp.IP4))
                {
                    if (string.IsNullOrEmpty(this.iptxbNtpIp.IP1) || string.IsNullOrEmpty(this.iptxbNtpIp.IP2) || string.IsNullOrEmpty(this.iptxbNtpIp.IP3) || string.IsNullOrEmpty(this.iptxbNtpIp.IP4))
                    {
                        this.iptxbNtpIp.IP1 = string.Empty;
                        this.iptxbNtpIp.IP2 = string.Empty;
                        this.iptxbNtpIp.IP3 = string.Empty;
                        this.iptxbNtpIp.IP4 = string.Empty;
                    }
                    else if (!Input.CheckIpAdr(int.Parse(this.iptxbNtpIp.IP1), int.Parse(this.iptxbNtpIp.IP2), int.Parse(this.iptxbNtpIp.IP3), int.Parse(this.iptxbNtpIp.IP4)))
                    {
                        this.iptxbNtpIp.IP1 = string.Empty;
                        this.iptxbNtpIp.IP2 = string.Empty;
                        this.iptxbNtpIp.IP3 = string.Empty;
                        this.iptxbNtpIp.IP4 = string.Empty;
                    }
                }
            }
            #endregion NTPサーバーアドレスチェック

            // The connection test passes true, which skips the trap addresses so only the NTP
            // address affects it.
            if (NtpAct == false)
            {
                #region トラップ送信IPアドレスチェック
                // Traps on: each address is optional here and checked only if any octet is filled.
                // The rule that at least one is present sits in UpdateSettingData.
                if (this.rdbSnmpTrapTrue.Checked == true)
                {
                    if (!string.IsNullOrEmpty(this.ucipTrapIp1.IP1) || !string.IsNullOrEmpty(this.ucipTrapIp1.IP2) || !string.IsNullOrEmpty(this.ucipTrapIp1.IP3) || !string.IsNullOrEmpty(this.ucipTrapIp1.IP4))
                    {
                        if (string.IsNullOrEmpty(this.ucipTrapIp1.IP1) || string.IsNullOrEmpty(this.ucipTrapIp1.IP2) || string.IsNullOrEmpty(this.ucipTrapIp1.IP3) || string.IsNullOrEmpty(this.ucipTrapIp1.IP4))
                        {
                            MessageBox.Show("トラップ送信IPアドレス1のIPアドレスが入力されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.ucipTrapIp1.Focus();
                            return false;
                        }

                        if (!Input.CheckIpAdr(int.Parse(this.ucipTrapIp1.IP1), int.Parse(this.ucipTrapIp1.IP2), int.Parse(this.ucipTrapIp1.IP3), int.Parse(this.ucipTrapIp1.IP4)))
                        {
                            MessageBox.Show(string.Format("トラップ送信IPアドレス1のIPアドレスが設定範囲外です。\r\n{0}", Input.ErrorMessage), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.ucipTrapIp1.Focus();
                            return false;
                        }
                    }

                    // Same rule for the second trap address, with focus on ucipTrapIp2 when it
                    // fails.
                    if (!string.IsNullOrEmpty(this.ucipTrapIp2.IP1) || !string.IsNullOrEmpty(this.ucipTrapIp2.IP2) || !string.IsNullOrEmpty(this.ucipTrapIp2.IP3) || !string.IsNullOrEmpty(this.ucipTrapIp2.IP4))
                    {
                        if (string.IsNullOrEmpty(this.ucipTrapIp2.IP1) || string.IsNullOrEmpty(this.ucipTrapIp2.IP2) || string.IsNullOrEmpty(this.ucipTrapIp2.IP3) || string.IsNullOrEmpty(this.ucipTrapIp2.IP4))
                        {
                            MessageBox.Show("トラップ送信IPアドレス2のIPアドレスが入力されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.ucipTrapIp2.Focus();
                            return false;
                        }

                        if (!Input.CheckIpAdr(int.Parse(this.ucipTrapIp2.IP1), int.Parse(this.ucipTrapIp2.IP2), int.Parse(this.ucipTrapIp2.IP3), int.Parse(this.ucipTrapIp2.IP4)))
                        {
                            MessageBox.Show(string.Format("トラップ送信IPアドレス2のIPアドレスが設定範囲外です。\r\n{0}", Input.ErrorMessage), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.ucipTrapIp2.Focus();
                            return false;
                        }
                    }
                }
                else
                {
                    #region IP1
                    // Traps off: half-filled or rejected trap addresses are cleared without a
                    // message, as for the unused NTP address.
                    if (!string.IsNullOrEmpty(this.ucipTrapIp1.IP1) || !string.IsNullOrEmpty(this.ucipTrapIp1.IP2) || !string.IsNullOrEmpty(this.ucipTrapIp1.IP3) || !string.IsNullOrEmpty(this.ucipTrapIp1.IP4))
                    {
                        if (string.IsNullOrEmpty(this.ucipTrapIp1.IP1) || string.IsNullOrEmpty(this.ucipTrapIp1.IP2) || string.IsNullOrEmpty(this.ucipTrapIp1.IP3) || string.IsNullOrEmpty(this.ucipTrapIp1.IP4))
                        {
                            this.ucipTrapIp1.IP1 = string.Empty;
                            this.ucipTrapIp1.IP2 = string.Empty;
                            this.ucipTrapIp1.IP3 = string.Empty;
                            this.ucipTrapIp1.IP4 = string.Empty;
                        }
                        else if (!Input.CheckIpAdr(int.Parse(this.ucipTrapIp1.IP1), int.Parse(this.ucipTrapIp1.IP2), int.Parse(this.ucipTrapIp1.IP3), int.Parse(this.ucipTrapIp1.IP4)))
                        {
                            this.ucipTrapIp1.IP1 = string.Empty;
                            this.ucipTrapIp1.IP2 = string.Empty;
                            this.ucipTrapIp1.IP3 = string.Empty;
                            this.ucipTrapIp1.IP4 = string.Empty;
                        }
                    }
                    #endregion IP1

                    #region IP2
                    // Same silent clearing for the second trap address.
                    if (!string.IsNullOrEmpty(this.ucipTrapIp2.IP1) || !string.IsNullOrEmpty(this.ucipTrapIp2.IP2) || !string.IsNullOrEmpty(this.ucipTrapIp2.IP3) || !string.IsNullOrEmpty(this.ucipTrapIp2.IP4))
                    {
                        if (string.IsNullOrEmpty(this.ucipTrapIp2.IP1) || string.IsNullOrEmpty(this.ucipTrapIp2.IP2) || string.IsNullOrEmpty(this.ucipTrapIp2.IP3) || string.IsNullOrEmpty(this.ucipTrapIp2.IP4))
                        {
                            this.ucipTrapIp2.IP1 = string.Empty;
                            this.ucipTrapIp2.IP2 = string.Empty;
                            this.ucipTrapIp2.IP3 = string.Empty;
                            this.ucipTrapIp2.IP4 = string.Empty;
                        }
                        else if (!Input.CheckIpAdr(int.Parse(this.ucipTrapIp2.IP1), int.Parse(this.ucipTrapIp2.IP2), int.Parse(this.ucipTrapIp2.IP3), int.Parse(this.ucipTrapIp2.IP4)))
                        {
                            this.ucipTrapIp2.IP1 = string.Empty;
                            this.ucipTrapIp2.IP2 = string.Empty;
                            this.ucipTrapIp2.IP3 = string.Empty;
                            this.ucipTrapIp2.IP4 = string.Empty;
                        }
                    }
                    #endregion IP2
                }
                #endregion
            }

            // Reached when nothing was rejected; any clearing above has already changed the
            // controls.
            return true;
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing and the container exists, then
            // lets the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInitialSetting));
            this.gpbBaseSet = new System.Windows.Forms.GroupBox();
            this.pnlPauseTime = new System.Windows.Forms.Panel();
            this.lblPauseTimeSec = new System.Windows.Forms.Label();
            this.upPauseTime = new System.Windows.Forms.NumericUpDown();
            this.lblPauseTime = new System.Windows.Forms.Label();
            this.pnlRecStartDeley = new System.Windows.Forms.Panel();
            this.lblRecStartDeleySec = new System.Windows.Forms.Label();
            this.upRecStartDeleySec = new System.Windows.Forms.NumericUpDown();
            this.lblRecStartDeley = new System.Windows.Forms.Label();
            this.cbxEndMessageUse = new System.Windows.Forms.CheckBox();
            this.chbReservaTime = new System.Windows.Forms.CheckBox();
            this.chbPreMessageUse = new System.Windows.Forms.CheckBox();
            this.lblupReservaTimeMin = new System.Windows.Forms.Label();
            this.upReservaTime = new System.Windows.Forms.NumericUpDown();
            this.pnlMessageTime = new System.Windows.Forms.Panel();
            this.chbMessageTime = new System.Windows.Forms.CheckBox();
            this.lblMessageTimeCount = new System.Windows.Forms.Label();
            this.upMessageTime = new System.Windows.Forms.NumericUpDown();
            this.lblMessageTime = new System.Windows.Forms.Label();
            this.gpbDisconnectCheck = new System.Windows.Forms.GroupBox();
            this.rdbDisconectFalse = new System.Windows.Forms.RadioButton();
            this.rdbDisconectTrue = new System.Windows.Forms.RadioButton();
            this.lblDisconect = new System.Windows.Forms.Label();
            this.lblReservaTime = new System.Windows.Forms.Label();
            this.gpbTimeAdj = new System.Windows.Forms.GroupBox();
            this.gpbNtp = new System.Windows.Forms.GroupBox();
            this.lblNtpAdjTimeMinute = new System.Windows.Forms.Label();
            this.iptxbNtpIp = new TS_500PC.Controls.UCIPTextBox();
            this.dtpAdjTime = new System.Windows.Forms.DateTimePicker();
            this.btnConnectTest = new System.Windows.Forms.Button();
            this.lblAdjTime = new System.Windows.Forms.Label();
            this.lblNtpIp = new System.Windows.Forms.Label();
            this.gbxExt = new System.Windows.Forms.GroupBox();
            this.lblSec = new System.Windows.Forms.Label();
            this.cbxMakeTime = new System.Windows.Forms.ComboBox();
            this.rdbNtp = new System.Windows.Forms.RadioButton();
            this.rdbExt = new System.Windows.Forms.RadioButton();
            this.gpbCallDl = new System.Windows.Forms.GroupBox();
            this.pnlOverWrite = new System.Windows.Forms.Panel();
            this.rdbOverWriteTrue = new System.Windows.Forms.RadioButton();
            this.rdbOverWriteFalse = new System.Windows.Forms.RadioButton();
            this.lblOverWrite = new System.Windows.Forms.Label();
            this.pnlMonthAccount = new System.Windows.Forms.Panel();
            this.rdbMonthAccountTrue = new System.Windows.Forms.RadioButton();
            this.rdbMonthAccountFalse = new System.Windows.Forms.RadioButton();
            this.lblMonthAccount = new System.Windows.Forms.Label();
            this.pnlWeekAccount = new System.Windows.Forms.Panel();
            this.rdbWeekAccountTrue = new System.Windows.Forms.RadioButton();
            this.rdbWeekAccountFalse = new System.Windows.Forms.RadioButton();
            this.lblWeekAccount = new System.Windows.Forms.Label();
            this.pnlDayAccount = new System.Windows.Forms.Panel();
            this.rdblDayAccountTrue = new System.Windows.Forms.RadioButton();
            this.rdblDayAccountFalse = new System.Windows.Forms.RadioButton();
            this.lblDayAccount = new System.Windows.Forms.Label();
            this.pnlTimeAccount = new System.Windows.Forms.Panel();
            this.rdbTimeAccountTrue = new System.Windows.Forms.RadioButton();
            this.rdbTimeAccountFalse = new System.Windows.Forms.RadioButton();
            this.lblTimeAccount = new System.Windows.Forms.Label();
            this.gdbSnmp = new System.Windows.Forms.GroupBox();
            this.pnlSnmpTrap = new System.Windows.Forms.Panel();
            this.rdbSnmpTrapTrue = new System.Windows.Forms.RadioButton();
            this.rdbSnmpTrapFalse = new System.Windows.Forms.RadioButton();
            this.lblSnmpTrap = new System.Windows.Forms.Label();
            this.gbxSnmpTrap = new System.Windows.Forms.GroupBox();
            this.ucipTrapIp2 = new TS_500PC.Controls.UCIPTextBox();
            this.ucipTrapIp1 = new TS_500PC.Controls.UCIPTextBox();
            this.txbCommunityName = new System.Windows.Forms.TextBox();
            this.lblTrapIp1 = new System.Windows.Forms.Label();
            this.lblCommunityName = new System.Windows.Forms.Label();
            this.lblTrapIp2 = new System.Windows.Forms.Label();
            this.lblTrapPort = new System.Windows.Forms.Label();
            this.txbTrapPort = new System.Windows.Forms.TextBox();
            this.txbPollPort = new System.Windows.Forms.TextBox();
            this.lblPollPort = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnLineSet = new System.Windows.Forms.Button();
            this.btnInitSet = new System.Windows.Forms.Button();
            this.btnReg = new System.Windows.Forms.Button();
            this.btnBosaiSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.gpbBaseSet.SuspendLayout();
            this.pnlPauseTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upPauseTime)).BeginInit();
            this.pnlRecStartDeley.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upRecStartDeleySec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upReservaTime)).BeginInit();
            this.pnlMessageTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upMessageTime)).BeginInit();
            this.gpbDisconnectCheck.SuspendLayout();
            this.gpbTimeAdj.SuspendLayout();
            this.gpbNtp.SuspendLayout();
            this.gbxExt.SuspendLayout();
            this.gpbCallDl.SuspendLayout();
            this.pnlOverWrite.SuspendLayout();
            this.pnlMonthAccount.SuspendLayout();
            this.pnlWeekAccount.SuspendLayout();
            this.pnlDayAccount.SuspendLayout();
            this.pnlTimeAccount.SuspendLayout();
            this.gdbSnmp.SuspendLayout();
            this.pnlSnmpTrap.SuspendLayout();
            this.gbxSnmpTrap.SuspendLayout();
            this.SuspendLayout();
            // 
            // wmcWizard
            // 
            this.wmcWizard.TabIndex = 2;
            // 
            // gpbBaseSet
            // 
            this.gpbBaseSet.Controls.Add(this.pnlPauseTime);
            this.gpbBaseSet.Controls.Add(this.pnlRecStartDeley);
            this.gpbBaseSet.Controls.Add(this.cbxEndMessageUse);
            this.gpbBaseSet.Controls.Add(this.chbReservaTime);
            this.gpbBaseSet.Controls.Add(this.chbPreMessageUse);
            this.gpbBaseSet.Controls.Add(this.lblupReservaTimeMin);
            this.gpbBaseSet.Controls.Add(this.upReservaTime);
            this.gpbBaseSet.Controls.Add(this.pnlMessageTime);
            this.gpbBaseSet.Controls.Add(this.gpbDisconnectCheck);
            this.gpbBaseSet.Controls.Add(this.lblReservaTime);
            this.gpbBaseSet.Location = new System.Drawing.Point(25, 49);
            this.gpbBaseSet.Name = "gpbBaseSet";
            this.gpbBaseSet.Size = new System.Drawing.Size(328, 296);
            this.gpbBaseSet.TabIndex = 3;
            this.gpbBaseSet.TabStop = false;
            this.gpbBaseSet.Text = "基本";
            // 
            // pnlPauseTime
            // 
            this.pnlPauseTime.Controls.Add(this.lblPauseTimeSec);
            this.pnlPauseTime.Controls.Add(this.upPauseTime);
            this.pnlPauseTime.Controls.Add(this.lblPauseTime);
            this.pnlPauseTime.Location = new System.Drawing.Point(22, 190);
            this.pnlPauseTime.Name = "pnlPauseTime";
            this.pnlPauseTime.Size = new System.Drawing.Size(293, 29);
            this.pnlPauseTime.TabIndex = 7;
            // 
            // lblPauseTimeSec
            // 
            this.lblPauseTimeSec.AutoSize = true;
            this.lblPauseTimeSec.Location = new System.Drawing.Point(147, 10);
            this.lblPauseTimeSec.Name = "lblPauseTimeSec";
            this.lblPauseTimeSec.Size = new System.Drawing.Size(17, 12);
            this.lblPauseTimeSec.TabIndex = 2;
            this.lblPauseTimeSec.Text = "秒";
            // 
            // upPauseTime
            // 
            this.upPauseTime.BackColor = System.Drawing.SystemColors.Window;
            this.upPauseTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.upPauseTime.Location = new System.Drawing.Point(101, 6);
            this.upPauseTime.Maximum = new decimal(new int[] { 11, 0, 0, 0 });
            this.upPauseTime.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.upPauseTime.Name = "upPauseTime";
            this.upPauseTime.Size = new System.Drawing.Size(45, 19);
            this.upPauseTime.TabIndex = 1;
            this.upPauseTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.upPauseTime.ValueChanged += new System.EventHandler(this.upPauseTime_ValueChanged);
            this.upPauseTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.upPauseTime_KeyDown);
            // 
            // lblPauseTime
            // 
            this.lblPauseTime.AutoSize = true;
            this.lblPauseTime.Location = new System.Drawing.Point(9, 10);
            this.lblPauseTime.Name = "lblPauseTime";
            this.lblPauseTime.Size = new System.Drawing.Size(59, 12);
            this.lblPauseTime.TabIndex = 0;
            this.lblPauseTime.Text = "ポーズ時間";
            // 
            // pnlRecStartDeley
            // 
            this.pnlRecStartDeley.Controls.Add(this.lblRecStartDeleySec);
            this.pnlRecStartDeley.Controls.Add(this.upRecStartDeleySec);
            this.pnlRecStartDeley.Controls.Add(this.lblRecStartDeley);
            this.pnlRecStartDeley.Location = new System.Drawing.Point(22, 154);
            this.pnlRecStartDeley.Name = "pnlRecStartDeley";
            this.pnlRecStartDeley.Size = new System.Drawing.Size(293, 29);
            this.pnlRecStartDeley.TabIndex = 6;
            // 
            // lblRecStartDeleySec
            // 
            this.lblRecStartDeleySec.AutoSize = true;
            this.lblRecStartDeleySec.Location = new System.Drawing.Point(147, 10);
            this.lblRecStartDeleySec.Name = "lblRecStartDeleySec";
            this.lblRecStartDeleySec.Size = new System.Drawing.Size(17, 12);
            this.lblRecStartDeleySec.TabIndex = 2;
            this.lblRecStartDeleySec.Text = "秒";
            // 
            // upRecStartDeleySec
            // 
            this.upRecStartDeleySec.BackColor = System.Drawing.SystemColors.Window;
            this.upRecStartDeleySec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.upRecStartDeleySec.Location = new System.Drawing.Point(101, 6);
            this.upRecStartDeleySec.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.upRecStartDeleySec.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.upRecStartDeleySec.Name = "upRecStartDeleySec";
            this.upRecStartDeleySec.Size = new System.Drawing.Size(45, 19);
            this.upRecStartDeleySec.TabIndex = 1;
            this.upRecStartDeleySec.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.upRecStartDeleySec.ValueChanged += new System.EventHandler(this.upRecStartDeleySec_ValueChanged);
            this.upRecStartDeleySec.KeyDown += new System.Windows.Forms.KeyEventHandler(this.upRecStartDeleySec_KeyDown);
            // 
            // lblRecStartDeley
            // 
            this.lblRecStartDeley.AutoSize = true;
            this.lblRecStartDeley.Location = new System.Drawing.Point(9, 10);
            this.lblRecStartDeley.Name = "lblRecStartDeley";
            this.lblRecStartDeley.Size = new System.Drawing.Size(88, 12);
            this.lblRecStartDeley.TabIndex = 0;
            this.lblRecStartDeley.Text = "録音開始ディレイ";
            // 
            // cbxEndMessageUse
            // 
            this.cbxEndMessageUse.AutoSize = true;
            this.cbxEndMessageUse.Location = new System.Drawing.Point(32, 202);
            this.cbxEndMessageUse.Name = "cbxEndMessageUse";
            this.cbxEndMessageUse.Size = new System.Drawing.Size(124, 16);
            this.cbxEndMessageUse.TabIndex = 9;
            this.cbxEndMessageUse.Text = "終了案内を使用する";
            this.cbxEndMessageUse.UseVisualStyleBackColor = true;
            // 
            // chbReservaTime
            // 
            this.chbReservaTime.AutoSize = true;
            this.chbReservaTime.Location = new System.Drawing.Point(213, 28);
            this.chbReservaTime.Name = "chbReservaTime";
            this.chbReservaTime.Size = new System.Drawing.Size(60, 16);
            this.chbReservaTime.TabIndex = 3;
            this.chbReservaTime.Text = "無制限";
            this.chbReservaTime.UseVisualStyleBackColor = true;
            this.chbReservaTime.CheckedChanged += new System.EventHandler(this.chbReservaTime_CheckedChanged);
            // 
            // chbPreMessageUse
            // 
            this.chbPreMessageUse.AutoSize = true;
            this.chbPreMessageUse.Location = new System.Drawing.Point(32, 180);
            this.chbPreMessageUse.Name = "chbPreMessageUse";
            this.chbPreMessageUse.Size = new System.Drawing.Size(145, 16);
            this.chbPreMessageUse.TabIndex = 8;
            this.chbPreMessageUse.Text = "挨拶メッセージを使用する";
            this.chbPreMessageUse.UseVisualStyleBackColor = true;
            // 
            // lblupReservaTimeMin
            // 
            this.lblupReservaTimeMin.AutoSize = true;
            this.lblupReservaTimeMin.Location = new System.Drawing.Point(172, 29);
            this.lblupReservaTimeMin.Name = "lblupReservaTimeMin";
            this.lblupReservaTimeMin.Size = new System.Drawing.Size(17, 12);
            this.lblupReservaTimeMin.TabIndex = 2;
            this.lblupReservaTimeMin.Text = "分";
            // 
            // upReservaTime
            // 
            this.upReservaTime.BackColor = System.Drawing.SystemColors.Window;
            this.upReservaTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.upReservaTime.Location = new System.Drawing.Point(124, 26);
            this.upReservaTime.Maximum = new decimal(new int[] { 361, 0, 0, 0 });
            this.upReservaTime.Name = "upReservaTime";
            this.upReservaTime.Size = new System.Drawing.Size(45, 19);
            this.upReservaTime.TabIndex = 1;
            this.upReservaTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.upReservaTime.ValueChanged += new System.EventHandler(this.upReservaTime_ValueChanged);
            this.upReservaTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.upReservaTime_KeyDown);
            // 
            // pnlMessageTime
            // 
            this.pnlMessageTime.Controls.Add(this.chbMessageTime);
            this.pnlMessageTime.Controls.Add(this.lblMessageTimeCount);
            this.pnlMessageTime.Controls.Add(this.upMessageTime);
            this.pnlMessageTime.Controls.Add(this.lblMessageTime);
            this.pnlMessageTime.Location = new System.Drawing.Point(22, 118);
            this.pnlMessageTime.Name = "pnlMessageTime";
            this.pnlMessageTime.Size = new System.Drawing.Size(293, 29);
            this.pnlMessageTime.TabIndex = 5;
            // 
            // chbMessageTime
            // 
            this.chbMessageTime.AutoSize = true;
            this.chbMessageTime.Location = new System.Drawing.Point(190, 8);
            this.chbMessageTime.Name = "chbMessageTime";
            this.chbMessageTime.Size = new System.Drawing.Size(60, 16);
            this.chbMessageTime.TabIndex = 3;
            this.chbMessageTime.Text = "無制限";
            this.chbMessageTime.UseVisualStyleBackColor = true;
            this.chbMessageTime.CheckedChanged += new System.EventHandler(this.chbMessageTime_CheckedChanged);
            // 
            // lblMessageTimeCount
            // 
            this.lblMessageTimeCount.AutoSize = true;
            this.lblMessageTimeCount.Location = new System.Drawing.Point(147, 10);
            this.lblMessageTimeCount.Name = "lblMessageTimeCount";
            this.lblMessageTimeCount.Size = new System.Drawing.Size(17, 12);
            this.lblMessageTimeCount.TabIndex = 2;
            this.lblMessageTimeCount.Text = "回";
            // 
            // upMessageTime
            // 
            this.upMessageTime.BackColor = System.Drawing.SystemColors.Window;
            this.upMessageTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.upMessageTime.Location = new System.Drawing.Point(101, 6);
            this.upMessageTime.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.upMessageTime.Name = "upMessageTime";
            this.upMessageTime.Size = new System.Drawing.Size(45, 19);
            this.upMessageTime.TabIndex = 1;
            this.upMessageTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.upMessageTime.ValueChanged += new System.EventHandler(this.upMessageTime_ValueChanged);
            this.upMessageTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.upMessageTime_KeyDown);
            // 
            // lblMessageTime
            // 
            this.lblMessageTime.AutoSize = true;
            this.lblMessageTime.Location = new System.Drawing.Point(9, 10);
            this.lblMessageTime.Name = "lblMessageTime";
            this.lblMessageTime.Size = new System.Drawing.Size(53, 12);
            this.lblMessageTime.TabIndex = 0;
            this.lblMessageTime.Text = "送出回数";
            // 
            // gpbDisconnectCheck
            // 
            this.gpbDisconnectCheck.Controls.Add(this.rdbDisconectFalse);
            this.gpbDisconnectCheck.Controls.Add(this.rdbDisconectTrue);
            this.gpbDisconnectCheck.Controls.Add(this.lblDisconect);
            this.gpbDisconnectCheck.Location = new System.Drawing.Point(22, 57);
            this.gpbDisconnectCheck.Name = "gpbDisconnectCheck";
            this.gpbDisconnectCheck.Size = new System.Drawing.Size(290, 54);
            this.gpbDisconnectCheck.TabIndex = 4;
            this.gpbDisconnectCheck.TabStop = false;
            this.gpbDisconnectCheck.Text = "相手切断";
            // 
            // rdbDisconectFalse
            // 
            this.rdbDisconectFalse.AutoSize = true;
            this.rdbDisconectFalse.Location = new System.Drawing.Point(207, 23);
            this.rdbDisconectFalse.Name = "rdbDisconectFalse";
            this.rdbDisconectFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbDisconectFalse.TabIndex = 2;
            this.rdbDisconectFalse.Text = "しない";
            this.rdbDisconectFalse.UseVisualStyleBackColor = true;
            // 
            // rdbDisconectTrue
            // 
            this.rdbDisconectTrue.AutoSize = true;
            this.rdbDisconectTrue.Location = new System.Drawing.Point(116, 23);
            this.rdbDisconectTrue.Name = "rdbDisconectTrue";
            this.rdbDisconectTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbDisconectTrue.TabIndex = 1;
            this.rdbDisconectTrue.Text = "する";
            this.rdbDisconectTrue.UseVisualStyleBackColor = true;
            // 
            // lblDisconect
            // 
            this.lblDisconect.AutoSize = true;
            this.lblDisconect.Location = new System.Drawing.Point(10, 23);
            this.lblDisconect.Name = "lblDisconect";
            this.lblDisconect.Size = new System.Drawing.Size(53, 12);
            this.lblDisconect.TabIndex = 0;
            this.lblDisconect.Text = "強制切断";
            // 
            // lblReservaTime
            // 
            this.lblReservaTime.AutoSize = true;
            this.lblReservaTime.Location = new System.Drawing.Point(31, 29);
            this.lblReservaTime.Name = "lblReservaTime";
            this.lblReservaTime.Size = new System.Drawing.Size(77, 12);
            this.lblReservaTime.TabIndex = 0;
            this.lblReservaTime.Text = "回線保留時間";
            // 
            // gpbTimeAdj
            // 
            this.gpbTimeAdj.Controls.Add(this.gpbNtp);
            this.gpbTimeAdj.Controls.Add(this.gbxExt);
            this.gpbTimeAdj.Controls.Add(this.rdbNtp);
            this.gpbTimeAdj.Controls.Add(this.rdbExt);
            this.gpbTimeAdj.Location = new System.Drawing.Point(377, 49);
            this.gpbTimeAdj.Name = "gpbTimeAdj";
            this.gpbTimeAdj.Size = new System.Drawing.Size(366, 296);
            this.gpbTimeAdj.TabIndex = 5;
            this.gpbTimeAdj.TabStop = false;
            this.gpbTimeAdj.Text = "時刻修正";
            // 
            // gpbNtp
            // 
            this.gpbNtp.Controls.Add(this.lblNtpAdjTimeMinute);
            this.gpbNtp.Controls.Add(this.iptxbNtpIp);
            this.gpbNtp.Controls.Add(this.dtpAdjTime);
            this.gpbNtp.Controls.Add(this.btnConnectTest);
            this.gpbNtp.Controls.Add(this.lblAdjTime);
            this.gpbNtp.Controls.Add(this.lblNtpIp);
            this.gpbNtp.Location = new System.Drawing.Point(19, 57);
            this.gpbNtp.Name = "gpbNtp";
            this.gpbNtp.Size = new System.Drawing.Size(334, 88);
            this.gpbNtp.TabIndex = 2;
            this.gpbNtp.TabStop = false;
            this.gpbNtp.Text = "NTPサーバ";
            // 
            // lblNtpAdjTimeMinute
            // 
            this.lblNtpAdjTimeMinute.AutoSize = true;
            this.lblNtpAdjTimeMinute.Location = new System.Drawing.Point(140, 56);
            this.lblNtpAdjTimeMinute.Name = "lblNtpAdjTimeMinute";
            this.lblNtpAdjTimeMinute.Size = new System.Drawing.Size(29, 12);
            this.lblNtpAdjTimeMinute.TabIndex = 5;
            this.lblNtpAdjTimeMinute.Text = "30分";
            // 
            // iptxbNtpIp
            // 
            this.iptxbNtpIp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.iptxbNtpIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iptxbNtpIp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.iptxbNtpIp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.iptxbNtpIp.Location = new System.Drawing.Point(89, 22);
            this.iptxbNtpIp.Name = "iptxbNtpIp";
            this.iptxbNtpIp.Size = new System.Drawing.Size(150, 18);
            this.iptxbNtpIp.TabIndex = 1;
            // 
            // dtpAdjTime
            // 
            this.dtpAdjTime.CustomFormat = "HH時";
            this.dtpAdjTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAdjTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dtpAdjTime.Location = new System.Drawing.Point(88, 53);
            this.dtpAdjTime.Name = "dtpAdjTime";
            this.dtpAdjTime.ShowUpDown = true;
            this.dtpAdjTime.Size = new System.Drawing.Size(50, 19);
            this.dtpAdjTime.TabIndex = 4;
            // 
            // btnConnectTest
            // 
            this.btnConnectTest.Location = new System.Drawing.Point(247, 18);
            this.btnConnectTest.Name = "btnConnectTest";
            this.btnConnectTest.Size = new System.Drawing.Size(80, 26);
            this.btnConnectTest.TabIndex = 2;
            this.btnConnectTest.Text = "実行";
            this.btnConnectTest.UseVisualStyleBackColor = true;
            this.btnConnectTest.Click += new System.EventHandler(this.btnConnectTest_Click);
            // 
            // lblAdjTime
            // 
            this.lblAdjTime.AutoSize = true;
            this.lblAdjTime.Location = new System.Drawing.Point(19, 56);
            this.lblAdjTime.Name = "lblAdjTime";
            this.lblAdjTime.Size = new System.Drawing.Size(53, 12);
            this.lblAdjTime.TabIndex = 3;
            this.lblAdjTime.Text = "修正時刻";
            // 
            // lblNtpIp
            // 
            this.lblNtpIp.AutoSize = true;
            this.lblNtpIp.Location = new System.Drawing.Point(21, 25);
            this.lblNtpIp.Name = "lblNtpIp";
            this.lblNtpIp.Size = new System.Drawing.Size(51, 12);
            this.lblNtpIp.TabIndex = 0;
            this.lblNtpIp.Text = "IPアドレス";
            // 
            // gbxExt
            // 
            this.gbxExt.Controls.Add(this.lblSec);
            this.gbxExt.Controls.Add(this.cbxMakeTime);
            this.gbxExt.Location = new System.Drawing.Point(19, 154);
            this.gbxExt.Name = "gbxExt";
            this.gbxExt.Size = new System.Drawing.Size(231, 55);
            this.gbxExt.TabIndex = 3;
            this.gbxExt.TabStop = false;
            this.gbxExt.Text = "外部接点";
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            this.lblSec.Location = new System.Drawing.Point(95, 26);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(17, 12);
            this.lblSec.TabIndex = 1;
            this.lblSec.Text = "秒";
            // 
            // cbxMakeTime
            // 
            this.cbxMakeTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxMakeTime.FormattingEnabled = true;
            this.cbxMakeTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cbxMakeTime.Items.AddRange(new object[] {
            "±30",
            "±10"});
            this.cbxMakeTime.Location = new System.Drawing.Point(23, 21);
            this.cbxMakeTime.Name = "cbxMakeTime";
            this.cbxMakeTime.Size = new System.Drawing.Size(69, 20);
            this.cbxMakeTime.TabIndex = 0;
            // 
            // rdbNtp
            // 
            this.rdbNtp.AutoSize = true;
            this.rdbNtp.Location = new System.Drawing.Point(38, 27);
            this.rdbNtp.Name = "rdbNtp";
            this.rdbNtp.Size = new System.Drawing.Size(45, 16);
            this.rdbNtp.TabIndex = 0;
            this.rdbNtp.Text = "NTP";
            this.rdbNtp.UseVisualStyleBackColor = true;
            this.rdbNtp.CheckedChanged += new System.EventHandler(this.rdbNtp_CheckedChanged);
            // 
            // rdbExt
            // 
            this.rdbExt.AutoSize = true;
            this.rdbExt.Location = new System.Drawing.Point(175, 27);
            this.rdbExt.Name = "rdbExt";
            this.rdbExt.Size = new System.Drawing.Size(71, 16);
            this.rdbExt.TabIndex = 1;
            this.rdbExt.Text = "外部接点";
            this.rdbExt.UseVisualStyleBackColor = true;
            this.rdbExt.CheckedChanged += new System.EventHandler(this.rdbExt_CheckedChanged);
            // 
            // gpbCallDl
            // 
            this.gpbCallDl.Controls.Add(this.pnlOverWrite);
            this.gpbCallDl.Controls.Add(this.pnlMonthAccount);
            this.gpbCallDl.Controls.Add(this.pnlWeekAccount);
            this.gpbCallDl.Controls.Add(this.pnlDayAccount);
            this.gpbCallDl.Controls.Add(this.pnlTimeAccount);
            this.gpbCallDl.Location = new System.Drawing.Point(25, 351);
            this.gpbCallDl.Name = "gpbCallDl";
            this.gpbCallDl.Size = new System.Drawing.Size(328, 246);
            this.gpbCallDl.TabIndex = 4;
            this.gpbCallDl.TabStop = false;
            this.gpbCallDl.Text = "集計";
            // 
            // pnlOverWrite
            // 
            this.pnlOverWrite.Controls.Add(this.rdbOverWriteTrue);
            this.pnlOverWrite.Controls.Add(this.rdbOverWriteFalse);
            this.pnlOverWrite.Controls.Add(this.lblOverWrite);
            this.pnlOverWrite.Location = new System.Drawing.Point(22, 201);
            this.pnlOverWrite.Name = "pnlOverWrite";
            this.pnlOverWrite.Size = new System.Drawing.Size(294, 28);
            this.pnlOverWrite.TabIndex = 4;
            // 
            // rdbOverWriteTrue
            // 
            this.rdbOverWriteTrue.AutoSize = true;
            this.rdbOverWriteTrue.Location = new System.Drawing.Point(96, 8);
            this.rdbOverWriteTrue.Name = "rdbOverWriteTrue";
            this.rdbOverWriteTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbOverWriteTrue.TabIndex = 1;
            this.rdbOverWriteTrue.Text = "する";
            this.rdbOverWriteTrue.UseVisualStyleBackColor = true;
            // 
            // rdbOverWriteFalse
            // 
            this.rdbOverWriteFalse.AutoSize = true;
            this.rdbOverWriteFalse.Location = new System.Drawing.Point(191, 8);
            this.rdbOverWriteFalse.Name = "rdbOverWriteFalse";
            this.rdbOverWriteFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbOverWriteFalse.TabIndex = 2;
            this.rdbOverWriteFalse.Text = "しない";
            this.rdbOverWriteFalse.UseVisualStyleBackColor = true;
            // 
            // lblOverWrite
            // 
            this.lblOverWrite.AutoSize = true;
            this.lblOverWrite.Location = new System.Drawing.Point(3, 10);
            this.lblOverWrite.Name = "lblOverWrite";
            this.lblOverWrite.Size = new System.Drawing.Size(76, 12);
            this.lblOverWrite.TabIndex = 0;
            this.lblOverWrite.Text = "データの上書き";
            // 
            // pnlMonthAccount
            // 
            this.pnlMonthAccount.Controls.Add(this.rdbMonthAccountTrue);
            this.pnlMonthAccount.Controls.Add(this.rdbMonthAccountFalse);
            this.pnlMonthAccount.Controls.Add(this.lblMonthAccount);
            this.pnlMonthAccount.Location = new System.Drawing.Point(22, 158);
            this.pnlMonthAccount.Name = "pnlMonthAccount";
            this.pnlMonthAccount.Size = new System.Drawing.Size(294, 28);
            this.pnlMonthAccount.TabIndex = 3;
            // 
            // rdbMonthAccountTrue
            // 
            this.rdbMonthAccountTrue.AutoSize = true;
            this.rdbMonthAccountTrue.Location = new System.Drawing.Point(96, 8);
            this.rdbMonthAccountTrue.Name = "rdbMonthAccountTrue";
            this.rdbMonthAccountTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbMonthAccountTrue.TabIndex = 1;
            this.rdbMonthAccountTrue.Text = "する";
            this.rdbMonthAccountTrue.UseVisualStyleBackColor = true;
            // 
            // rdbMonthAccountFalse
            // 
            this.rdbMonthAccountFalse.AutoSize = true;
            this.rdbMonthAccountFalse.Location = new System.Drawing.Point(191, 8);
            this.rdbMonthAccountFalse.Name = "rdbMonthAccountFalse";
            this.rdbMonthAccountFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbMonthAccountFalse.TabIndex = 2;
            this.rdbMonthAccountFalse.Text = "しない";
            this.rdbMonthAccountFalse.UseVisualStyleBackColor = true;
            // 
            // lblMonthAccount
            // 
            this.lblMonthAccount.AutoSize = true;
            this.lblMonthAccount.Location = new System.Drawing.Point(3, 10);
            this.lblMonthAccount.Name = "lblMonthAccount";
            this.lblMonthAccount.Size = new System.Drawing.Size(41, 12);
            this.lblMonthAccount.TabIndex = 0;
            this.lblMonthAccount.Text = "月集計";
            // 
            // pnlWeekAccount
            // 
            this.pnlWeekAccount.Controls.Add(this.rdbWeekAccountTrue);
            this.pnlWeekAccount.Controls.Add(this.rdbWeekAccountFalse);
            this.pnlWeekAccount.Controls.Add(this.lblWeekAccount);
            this.pnlWeekAccount.Location = new System.Drawing.Point(22, 115);
            this.pnlWeekAccount.Name = "pnlWeekAccount";
            this.pnlWeekAccount.Size = new System.Drawing.Size(294, 28);
            this.pnlWeekAccount.TabIndex = 2;
            // 
            // rdbWeekAccountTrue
            // 
            this.rdbWeekAccountTrue.AutoSize = true;
            this.rdbWeekAccountTrue.Location = new System.Drawing.Point(96, 8);
            this.rdbWeekAccountTrue.Name = "rdbWeekAccountTrue";
            this.rdbWeekAccountTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbWeekAccountTrue.TabIndex = 1;
            this.rdbWeekAccountTrue.Text = "する";
            this.rdbWeekAccountTrue.UseVisualStyleBackColor = true;
            // 
            // rdbWeekAccountFalse
            // 
            this.rdbWeekAccountFalse.AutoSize = true;
            this.rdbWeekAccountFalse.Location = new System.Drawing.Point(191, 8);
            this.rdbWeekAccountFalse.Name = "rdbWeekAccountFalse";
            this.rdbWeekAccountFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbWeekAccountFalse.TabIndex = 2;
            this.rdbWeekAccountFalse.Text = "しない";
            this.rdbWeekAccountFalse.UseVisualStyleBackColor = true;
            // 
            // lblWeekAccount
            // 
            this.lblWeekAccount.AutoSize = true;
            this.lblWeekAccount.Location = new System.Drawing.Point(3, 10);
            this.lblWeekAccount.Name = "lblWeekAccount";
            this.lblWeekAccount.Size = new System.Drawing.Size(41, 12);
            this.lblWeekAccount.TabIndex = 0;
            this.lblWeekAccount.Text = "週集計";
            // 
            // pnlDayAccount
            // 
            this.pnlDayAccount.Controls.Add(this.rdblDayAccountTrue);
            this.pnlDayAccount.Controls.Add(this.rdblDayAccountFalse);
            this.pnlDayAccount.Controls.Add(this.lblDayAccount);
            this.pnlDayAccount.Location = new System.Drawing.Point(22, 72);
            this.pnlDayAccount.Name = "pnlDayAccount";
            this.pnlDayAccount.Size = new System.Drawing.Size(294, 28);
            this.pnlDayAccount.TabIndex = 1;
            // 
            // rdblDayAccountTrue
            // 
            this.rdblDayAccountTrue.AutoSize = true;
            this.rdblDayAccountTrue.Location = new System.Drawing.Point(96, 8);
            this.rdblDayAccountTrue.Name = "rdblDayAccountTrue";
            this.rdblDayAccountTrue.Size = new System.Drawing.Size(42, 16);
            this.rdblDayAccountTrue.TabIndex = 1;
            this.rdblDayAccountTrue.Text = "する";
            this.rdblDayAccountTrue.UseVisualStyleBackColor = true;
            // 
            // rdblDayAccountFalse
            // 
            this.rdblDayAccountFalse.AutoSize = true;
            this.rdblDayAccountFalse.Location = new System.Drawing.Point(191, 8);
            this.rdblDayAccountFalse.Name = "rdblDayAccountFalse";
            this.rdblDayAccountFalse.Size = new System.Drawing.Size(52, 16);
            this.rdblDayAccountFalse.TabIndex = 2;
            this.rdblDayAccountFalse.Text = "しない";
            this.rdblDayAccountFalse.UseVisualStyleBackColor = true;
            // 
            // lblDayAccount
            // 
            this.lblDayAccount.AutoSize = true;
            this.lblDayAccount.Location = new System.Drawing.Point(3, 10);
            this.lblDayAccount.Name = "lblDayAccount";
            this.lblDayAccount.Size = new System.Drawing.Size(41, 12);
            this.lblDayAccount.TabIndex = 0;
            this.lblDayAccount.Text = "日集計";
            // 
            // pnlTimeAccount
            // 
            this.pnlTimeAccount.Controls.Add(this.rdbTimeAccountTrue);
            this.pnlTimeAccount.Controls.Add(this.rdbTimeAccountFalse);
            this.pnlTimeAccount.Controls.Add(this.lblTimeAccount);
            this.pnlTimeAccount.Location = new System.Drawing.Point(22, 29);
            this.pnlTimeAccount.Name = "pnlTimeAccount";
            this.pnlTimeAccount.Size = new System.Drawing.Size(294, 28);
            this.pnlTimeAccount.TabIndex = 0;
            // 
            // rdbTimeAccountTrue
            // 
            this.rdbTimeAccountTrue.AutoSize = true;
            this.rdbTimeAccountTrue.Location = new System.Drawing.Point(96, 8);
            this.rdbTimeAccountTrue.Name = "rdbTimeAccountTrue";
            this.rdbTimeAccountTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbTimeAccountTrue.TabIndex = 1;
            this.rdbTimeAccountTrue.Text = "する";
            this.rdbTimeAccountTrue.UseVisualStyleBackColor = true;
            // 
            // rdbTimeAccountFalse
            // 
            this.rdbTimeAccountFalse.AutoSize = true;
            this.rdbTimeAccountFalse.Location = new System.Drawing.Point(191, 8);
            this.rdbTimeAccountFalse.Name = "rdbTimeAccountFalse";
            this.rdbTimeAccountFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbTimeAccountFalse.TabIndex = 2;
            this.rdbTimeAccountFalse.Text = "しない";
            this.rdbTimeAccountFalse.UseVisualStyleBackColor = true;
            // 
            // lblTimeAccount
            // 
            this.lblTimeAccount.AutoSize = true;
            this.lblTimeAccount.Location = new System.Drawing.Point(3, 10);
            this.lblTimeAccount.Name = "lblTimeAccount";
            this.lblTimeAccount.Size = new System.Drawing.Size(41, 12);
            this.lblTimeAccount.TabIndex = 0;
            this.lblTimeAccount.Text = "時集計";
            // 
            // gdbSnmp
            // 
            this.gdbSnmp.Controls.Add(this.pnlSnmpTrap);
            this.gdbSnmp.Controls.Add(this.gbxSnmpTrap);
            this.gdbSnmp.Location = new System.Drawing.Point(377, 351);
            this.gdbSnmp.Name = "gdbSnmp";
            this.gdbSnmp.Size = new System.Drawing.Size(366, 246);
            this.gdbSnmp.TabIndex = 6;
            this.gdbSnmp.TabStop = false;
            this.gdbSnmp.Text = "SNMP";
            // 
            // pnlSnmpTrap
            // 
            this.pnlSnmpTrap.Controls.Add(this.rdbSnmpTrapTrue);
            this.pnlSnmpTrap.Controls.Add(this.rdbSnmpTrapFalse);
            this.pnlSnmpTrap.Controls.Add(this.lblSnmpTrap);
            this.pnlSnmpTrap.Location = new System.Drawing.Point(16, 29);
            this.pnlSnmpTrap.Name = "pnlSnmpTrap";
            this.pnlSnmpTrap.Size = new System.Drawing.Size(294, 28);
            this.pnlSnmpTrap.TabIndex = 0;
            // 
            // rdbSnmpTrapTrue
            // 
            this.rdbSnmpTrapTrue.AutoSize = true;
            this.rdbSnmpTrapTrue.Location = new System.Drawing.Point(96, 8);
            this.rdbSnmpTrapTrue.Name = "rdbSnmpTrapTrue";
            this.rdbSnmpTrapTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbSnmpTrapTrue.TabIndex = 1;
            this.rdbSnmpTrapTrue.Text = "する";
            this.rdbSnmpTrapTrue.UseVisualStyleBackColor = true;
            this.rdbSnmpTrapTrue.CheckedChanged += new System.EventHandler(this.rdbSnmpTrapTrue_CheckedChanged);
            // 
            // rdbSnmpTrapFalse
            // 
            this.rdbSnmpTrapFalse.AutoSize = true;
            this.rdbSnmpTrapFalse.Location = new System.Drawing.Point(191, 8);
            this.rdbSnmpTrapFalse.Name = "rdbSnmpTrapFalse";
            this.rdbSnmpTrapFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbSnmpTrapFalse.TabIndex = 2;
            this.rdbSnmpTrapFalse.Text = "しない";
            this.rdbSnmpTrapFalse.UseVisualStyleBackColor = true;
            // 
            // lblSnmpTrap
            // 
            this.lblSnmpTrap.AutoSize = true;
            this.lblSnmpTrap.Location = new System.Drawing.Point(3, 10);
            this.lblSnmpTrap.Name = "lblSnmpTrap";
            this.lblSnmpTrap.Size = new System.Drawing.Size(61, 12);
            this.lblSnmpTrap.TabIndex = 0;
            this.lblSnmpTrap.Text = "トラップ出力";
            // 
            // gbxSnmpTrap
            // 
            this.gbxSnmpTrap.Controls.Add(this.ucipTrapIp2);
            this.gbxSnmpTrap.Controls.Add(this.ucipTrapIp1);
            this.gbxSnmpTrap.Controls.Add(this.txbCommunityName);
            this.gbxSnmpTrap.Controls.Add(this.lblTrapIp1);
            this.gbxSnmpTrap.Controls.Add(this.lblCommunityName);
            this.gbxSnmpTrap.Controls.Add(this.lblTrapIp2);
            this.gbxSnmpTrap.Controls.Add(this.lblTrapPort);
            this.gbxSnmpTrap.Controls.Add(this.txbTrapPort);
            this.gbxSnmpTrap.Location = new System.Drawing.Point(16, 61);
            this.gbxSnmpTrap.Name = "gbxSnmpTrap";
            this.gbxSnmpTrap.Size = new System.Drawing.Size(334, 162);
            this.gbxSnmpTrap.TabIndex = 1;
            this.gbxSnmpTrap.TabStop = false;
            // 
            // ucipTrapIp2
            // 
            this.ucipTrapIp2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucipTrapIp2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ucipTrapIp2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucipTrapIp2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucipTrapIp2.Location = new System.Drawing.Point(158, 61);
            this.ucipTrapIp2.Name = "ucipTrapIp2";
            this.ucipTrapIp2.Size = new System.Drawing.Size(150, 18);
            this.ucipTrapIp2.TabIndex = 3;
            // 
            // ucipTrapIp1
            // 
            this.ucipTrapIp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucipTrapIp1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ucipTrapIp1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucipTrapIp1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucipTrapIp1.Location = new System.Drawing.Point(158, 28);
            this.ucipTrapIp1.Name = "ucipTrapIp1";
            this.ucipTrapIp1.Size = new System.Drawing.Size(150, 18);
            this.ucipTrapIp1.TabIndex = 1;
            // 
            // txbCommunityName
            // 
            this.txbCommunityName.Location = new System.Drawing.Point(158, 126);
            this.txbCommunityName.MaxLength = 127;
            this.txbCommunityName.Name = "txbCommunityName";
            this.txbCommunityName.Size = new System.Drawing.Size(120, 19);
            this.txbCommunityName.TabIndex = 7;
            this.txbCommunityName.Text = "public";
            this.txbCommunityName.WordWrap = false;
            this.txbCommunityName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbCommunityName_KeyPress);
            // 
            // lblTrapIp1
            // 
            this.lblTrapIp1.AutoSize = true;
            this.lblTrapIp1.Location = new System.Drawing.Point(21, 31);
            this.lblTrapIp1.Name = "lblTrapIp1";
            this.lblTrapIp1.Size = new System.Drawing.Size(113, 12);
            this.lblTrapIp1.TabIndex = 0;
            this.lblTrapIp1.Text = "トラップ送信IPアドレス1";
            // 
            // lblCommunityName
            // 
            this.lblCommunityName.AutoSize = true;
            this.lblCommunityName.Location = new System.Drawing.Point(22, 129);
            this.lblCommunityName.Name = "lblCommunityName";
            this.lblCommunityName.Size = new System.Drawing.Size(96, 12);
            this.lblCommunityName.TabIndex = 6;
            this.lblCommunityName.Text = "SNMPコミュニティ名";
            // 
            // lblTrapIp2
            // 
            this.lblTrapIp2.AutoSize = true;
            this.lblTrapIp2.Location = new System.Drawing.Point(21, 64);
            this.lblTrapIp2.Name = "lblTrapIp2";
            this.lblTrapIp2.Size = new System.Drawing.Size(113, 12);
            this.lblTrapIp2.TabIndex = 2;
            this.lblTrapIp2.Text = "トラップ送信IPアドレス2";
            // 
            // lblTrapPort
            // 
            this.lblTrapPort.AutoSize = true;
            this.lblTrapPort.Location = new System.Drawing.Point(21, 99);
            this.lblTrapPort.Name = "lblTrapPort";
            this.lblTrapPort.Size = new System.Drawing.Size(89, 12);
            this.lblTrapPort.TabIndex = 4;
            this.lblTrapPort.Text = "トラップポート番号";
            // 
            // txbTrapPort
            // 
            this.txbTrapPort.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.txbTrapPort.Location = new System.Drawing.Point(158, 95);
            this.txbTrapPort.MaxLength = 5;
            this.txbTrapPort.Name = "txbTrapPort";
            this.txbTrapPort.Size = new System.Drawing.Size(48, 19);
            this.txbTrapPort.TabIndex = 5;
            this.txbTrapPort.Text = "161";
            this.txbTrapPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbTrapPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbTrapPort_KeyPress);
            // 
            // txbPollPort
            // 
            this.txbPollPort.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.txbPollPort.Location = new System.Drawing.Point(495, 613);
            this.txbPollPort.MaxLength = 5;
            this.txbPollPort.Name = "txbPollPort";
            this.txbPollPort.Size = new System.Drawing.Size(48, 19);
            this.txbPollPort.TabIndex = 7;
            this.txbPollPort.Text = "162";
            this.txbPollPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPollPort.Visible = false;
            this.txbPollPort.WordWrap = false;
            this.txbPollPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbPollPort_KeyPress);
            // 
            // lblPollPort
            // 
            this.lblPollPort.AutoSize = true;
            this.lblPollPort.Location = new System.Drawing.Point(358, 616);
            this.lblPollPort.Name = "lblPollPort";
            this.lblPollPort.Size = new System.Drawing.Size(102, 12);
            this.lblPollPort.TabIndex = 6;
            this.lblPollPort.Text = "ポーリングポート番号";
            this.lblPollPort.Visible = false;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(658, 607);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 30);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(12, 607);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 9;
            this.btnReturn.Text = "戻る";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnLineSet
            // 
            this.btnLineSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_回線設定02;
            this.btnLineSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.BorderSize = 0;
            this.btnLineSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineSet.Location = new System.Drawing.Point(190, 8);
            this.btnLineSet.Name = "btnLineSet";
            this.btnLineSet.Size = new System.Drawing.Size(150, 35);
            this.btnLineSet.TabIndex = 2;
            this.btnLineSet.UseVisualStyleBackColor = false;
            this.btnLineSet.Click += new System.EventHandler(this.btnLineSet_Click);
            this.btnLineSet.MouseEnter += new System.EventHandler(this.btnLineSet_MouseEnter);
            this.btnLineSet.MouseLeave += new System.EventHandler(this.btnLineSet_MouseLeave);
            // 
            // btnInitSet
            // 
            this.btnInitSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_初期設定;
            this.btnInitSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInitSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.FlatAppearance.BorderSize = 0;
            this.btnInitSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInitSet.Location = new System.Drawing.Point(30, 8);
            this.btnInitSet.Name = "btnInitSet";
            this.btnInitSet.Size = new System.Drawing.Size(150, 35);
            this.btnInitSet.TabIndex = 0;
            this.btnInitSet.UseVisualStyleBackColor = false;
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(552, 607);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(100, 30);
            this.btnReg.TabIndex = 8;
            this.btnReg.Text = "登録";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // btnBosaiSet
            // 
            this.btnBosaiSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnBosaiSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500B上部タブ_防災設定02;
            this.btnBosaiSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnBosaiSet.FlatAppearance.BorderSize = 0;
            this.btnBosaiSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnBosaiSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnBosaiSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBosaiSet.Location = new System.Drawing.Point(190, 8);
            this.btnBosaiSet.Name = "btnBosaiSet";
            this.btnBosaiSet.Size = new System.Drawing.Size(150, 35);
            this.btnBosaiSet.TabIndex = 1;
            this.btnBosaiSet.UseVisualStyleBackColor = false;
            this.btnBosaiSet.Click += new System.EventHandler(this.btnBosaiSet_Click);
            this.btnBosaiSet.MouseEnter += new System.EventHandler(this.btnBosaiSet_MouseEnter);
            this.btnBosaiSet.MouseLeave += new System.EventHandler(this.btnBosaiSet_MouseLeave);
            // 
            // frmInitialSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.btnBosaiSet);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.btnLineSet);
            this.Controls.Add(this.btnInitSet);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.txbPollPort);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.gdbSnmp);
            this.Controls.Add(this.lblPollPort);
            this.Controls.Add(this.gpbCallDl);
            this.Controls.Add(this.gpbTimeAdj);
            this.Controls.Add(this.gpbBaseSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmInitialSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.frmInitialSetting_Load);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            this.Controls.SetChildIndex(this.gpbBaseSet, 0);
            this.Controls.SetChildIndex(this.gpbTimeAdj, 0);
            this.Controls.SetChildIndex(this.gpbCallDl, 0);
            this.Controls.SetChildIndex(this.lblPollPort, 0);
            this.Controls.SetChildIndex(this.gdbSnmp, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.txbPollPort, 0);
            this.Controls.SetChildIndex(this.btnReturn, 0);
            this.Controls.SetChildIndex(this.btnInitSet, 0);
            this.Controls.SetChildIndex(this.btnLineSet, 0);
            this.Controls.SetChildIndex(this.btnReg, 0);
            this.Controls.SetChildIndex(this.btnBosaiSet, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.gpbBaseSet.ResumeLayout(false);
            this.gpbBaseSet.PerformLayout();
            this.pnlPauseTime.ResumeLayout(false);
            this.pnlPauseTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upPauseTime)).EndInit();
            this.pnlRecStartDeley.ResumeLayout(false);
            this.pnlRecStartDeley.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upRecStartDeleySec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upReservaTime)).EndInit();
            this.pnlMessageTime.ResumeLayout(false);
            this.pnlMessageTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upMessageTime)).EndInit();
            this.gpbDisconnectCheck.ResumeLayout(false);
            this.gpbDisconnectCheck.PerformLayout();
            this.gpbTimeAdj.ResumeLayout(false);
            this.gpbTimeAdj.PerformLayout();
            this.gpbNtp.ResumeLayout(false);
            this.gpbNtp.PerformLayout();
            this.gbxExt.ResumeLayout(false);
            this.gbxExt.PerformLayout();
            this.gpbCallDl.ResumeLayout(false);
            this.pnlOverWrite.ResumeLayout(false);
            this.pnlOverWrite.PerformLayout();
            this.pnlMonthAccount.ResumeLayout(false);
            this.pnlMonthAccount.PerformLayout();
            this.pnlWeekAccount.ResumeLayout(false);
            this.pnlWeekAccount.PerformLayout();
            this.pnlDayAccount.ResumeLayout(false);
            this.pnlDayAccount.PerformLayout();
            this.pnlTimeAccount.ResumeLayout(false);
            this.pnlTimeAccount.PerformLayout();
            this.gdbSnmp.ResumeLayout(false);
            this.pnlSnmpTrap.ResumeLayout(false);
            this.pnlSnmpTrap.PerformLayout();
            this.gbxSnmpTrap.ResumeLayout(false);
            this.gbxSnmpTrap.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
