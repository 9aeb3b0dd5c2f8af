/*
 * Edits and switches the stored automatic aggregation schedule: hourly at a given minute, daily at
 * a time, or weekly on a chosen day and time, plus the folder the results are saved to. Load reads
 * the stored schedule into the shared ProgramBase._stAutoAccount and mirrors its on or off state
 * in the status label and in which controls are enabled. Start runs a chain of checks (Excel
 * present, TS-500BPC-MAG.exe started, IP address set, device answering), then writes the config,
 * updates the shared struct and sets RegUpB on the IPC remote object. Stop zeroes the schedule,
 * writes it and sets the same flag. The top tab buttons set NextForm and close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.Share;

namespace TS_500PC
{
    public partial class frmAutolDownload : TS_500PC.Base.frmWinProcBase
    {
        public frmAutolDownload()
        {
            // Must run first, because every later line in this form touches controls that
            // InitializeComponent creates.
            InitializeComponent();
            // DropDownList stops free typing, so SelectedIndex always points at one of the seven
            // day items, Sunday at index 0 through Saturday at index 6.
            cbxWeek.DropDownStyle = ComboBoxStyle.DropDownList;
            // Replaces the designer's default folder text with the last folder saved by
            // btnDestination_Click.
            txbDestination.Text = TS_500PC.Properties.Settings.Default.AutoDownloadFilePathHistory;
        }

        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAutolDownload_Load(object sender, EventArgs e)
        {
            // 自動集計情報取得
            CSettingLogic _logic = new CSettingLogic();
            // Fills the shared struct in place through ref, so every other caller of ProgramBase
            // sees the loaded schedule.
            if (!_logic.ReadAutoAccount(ref ProgramBase._stAutoAccount))
            {
                // On a read failure the form stays exactly as the designer built it, with no radio
                // button checked and no stored values loaded.
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("自動集計読み込みに失敗しました。{0}", _logic.ErrorMessage));
                MessageBox.Show("自動集計読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // ダウンロード設定がOnかどうか
            if (ProgramBase._stAutoAccount.AutoAccount)
            {
                // While aggregation is on, only the stop button stays usable, so the schedule and
                // folder cannot change under a running setting.
                lblDownloadStatus.Text = "セット中";
                lblDownloadStatus.ForeColor = Color.White;
                lblDownloadStatus.BackColor = Color.LimeGreen;
                btnStartDownload.Enabled = false;
                btnEndDownload.Enabled = true;
                btnDestination.Enabled = false;
                gbxDownlloadPattern.Enabled = false;
            }
            else
            {
                // While it is off, everything but the stop button is enabled.
                lblDownloadStatus.Text = "解除中";
                lblDownloadStatus.ForeColor = Color.Black;
                lblDownloadStatus.BackColor = Color.Transparent;
                btnStartDownload.Enabled = true;
                btnEndDownload.Enabled = false;
                btnDestination.Enabled = true;
                gbxDownlloadPattern.Enabled = true;
            }

            // ダウンロードパターンのラジオボタン選定
            if (ProgramBase._stAutoAccount.AutoStartMode == AutoAccountMode.Time)
            {
                // Setting Checked raises the CheckedChanged handlers below, which enable only the
                // inputs for the loaded mode.
                rdbHour.Checked = true;
            }
            else if (ProgramBase._stAutoAccount.AutoStartMode == AutoAccountMode.Day)
            {
                rdbDay.Checked = true;
            }
            else
            {
                // Any mode other than Time or Day falls through to the weekly button.
                rdbWeek.Checked = true;
            }
            DateTime nowTime = DateTime.Now;
            // The stored minute must lie within udMin's Minimum and Maximum, or NumericUpDown
            // throws here.
            udMin.Value = ProgramBase._stAutoAccount.AutoStartTimeMinute;
            // Only the hour and minute matter, because the picker shows just HH時mm分. Today's date
            // fills the rest. An hour outside 0 to 23 or a minute outside 0 to 59 makes the
            // DateTime constructor throw.
            dtpTime.Value = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, ProgramBase._stAutoAccount.AutoStartTimeHour, ProgramBase._stAutoAccount.AutoStartTimeMinute, 0, 0);
            // The struct keeps a single hour and minute for all modes, so the daily and weekly
            // pickers both show the same time. An index outside 0 to 6 throws.
            cbxWeek.SelectedIndex = ProgramBase._stAutoAccount.AutoStartWeek;
            dtpWeekTime.Value = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, ProgramBase._stAutoAccount.AutoStartTimeHour, ProgramBase._stAutoAccount.AutoStartTimeMinute, 0, 0);
        }

        /// <summary>
        /// 集計開始ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartDownload_Click(object sender, EventArgs e)
        {
            // 自動集計情報の準備
            CSettingLogic _logic = new CSettingLogic();
            // A fresh struct keeps the shared one untouched until the config write succeeds.
            // Fields the chosen mode does not set stay at 0.
            stAutoAccount stTempAutoAccount;
            stTempAutoAccount = new stAutoAccount();
            byte[] machineStatus = new byte[256];

            stTempAutoAccount.AutoAccount = true;
            // Rewrites the box's text from its current Value so that the displayed text and the
            // value read below agree.
            udMin.Text = udMin.Value.ToString();
            // Example: with the daily button checked and dtpTime at 07:30, the struct gets Day,
            // hour 7, minute 30, and week 0.
            if (rdbHour.Checked)
            {
                stTempAutoAccount.AutoStartMode = AutoAccountMode.Time;
                // Value is a decimal, so it goes through its string form to an int. For 15 this
                // gives "15", then 15.
                stTempAutoAccount.AutoStartTimeMinute = int.Parse(udMin.Value.ToString());
            }
            else if (rdbDay.Checked)
            {
                stTempAutoAccount.AutoStartMode = AutoAccountMode.Day;
                stTempAutoAccount.AutoStartTimeHour = dtpTime.Value.Hour;
                stTempAutoAccount.AutoStartTimeMinute = dtpTime.Value.Minute;
            }
            else
            {
                stTempAutoAccount.AutoStartMode = AutoAccountMode.Week;
                stTempAutoAccount.AutoStartWeek = cbxWeek.SelectedIndex;
                stTempAutoAccount.AutoStartTimeHour = dtpWeekTime.Value.Hour;
                stTempAutoAccount.AutoStartTimeMinute = dtpWeekTime.Value.Minute;
            }

            // Every step from here through the IPC flag sits inside one try, so an exception from
            // any of them reaches the rollback in the catch.
            try
            {
                // The check runs before anything is launched or written, so a missing Excel leaves
                // the config unchanged.
                if (ProgramBase.GetExcelApplicationType() == null)
                {
                    MessageBox.Show("Excelがインストールされていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // TS-500BPC-MAG.exe起動確認
                int iWindowHadle;
                iWindowHadle = 0;
                // The helper reports its outcome through iWindowHadle. Only the ExeBoot status
                // leads to the one-second pause, which blocks the UI thread.
                ProgramBase.ExecuteOtherApplication(ref iWindowHadle, false, "TS-500BPC-MAG.exe", ProgramBase.MakeFullPath("TS-500BPC-MAG.exe"));
                if (iWindowHadle == (int)ExecuteStatus.ExeBoot)
                {
                    // 少し待つ
                    Thread.Sleep(1000);
                }

                // 接続先情報の確認
                if (string.IsNullOrEmpty(ProgramBase._stInitSelect.IpAdr))
                {
                    MessageBox.Show("接続先IPアドレスが設定されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 本体装置のステータス取得
                CTcpLogic _tcpLogic = new CTcpLogic(ProgramBase._stInitSelect.IpAdr, ProgramBase._stInitSelect.Port, 1000);
                // Used here as a reachability check. If the device does not answer, the handler
                // logs and returns before any config is written.
                if (!_tcpLogic.GetMachineStatusCommand(ref machineStatus, true))
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, CTcpLogic.ConvCodeToStr(string.Format("本体装置との接続に失敗しました。（{0}）", _tcpLogic.ErrorMessage), _tcpLogic.ErrorCode, true));
                    MessageBox.Show(CTcpLogic.ConvCodeToStr("本体装置との接続に失敗しました。", _tcpLogic.ErrorCode, false), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // 自動集計コンフィグ値の書き込み
                if (!_logic.WriteAutoAccount(stTempAutoAccount))
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("自動集計の開始に失敗しました。{0}", _logic.ErrorMessage));
                    MessageBox.Show("自動集計の開始に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // The shared state changes only after the write succeeds, so a failed write leaves
                // the previous schedule in memory.
                ProgramBase._stAutoAccount = stTempAutoAccount;

                // 自動集計タスク再設定（MAGへの連絡）
                ProgramBase._IpcCli.RemoteObject.RegUpB = true;
            }
            catch (Exception ex)
            {
                // 自動集計OFF
                ProgramBase._stAutoAccount.AutoAccount = false;
                // Rollback: the same schedule is written again with the flag off, so neither the
                // file nor memory claims aggregation is running. This also covers an exception
                // thrown after the shared struct was already replaced.
                stTempAutoAccount.AutoAccount = false;
                if (!_logic.WriteAutoAccount(stTempAutoAccount))
                {
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("自動集計の開始に失敗しました。（{0}）", _logic.ErrorMessage));
                    MessageBox.Show("自動集計の開始に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // If even the rollback write fails, only that failure is logged and shown, and
                    // the original exception message is not logged.
                    return;
                }

                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("自動集計の開始に失敗しました。({0})", ex.Message));
                MessageBox.Show("自動集計の開始に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // 自動集計ON
            ProgramBase._stAutoAccount.AutoAccount = true;

            // ログ出力
            ProgramBase.WriteTextLog(LogType.INFO, 1, 0, "自動集計を開始しました。");

            // 表示
            MessageBox.Show("自動集計を開始しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The controls lock in the same way Load locks them for a running setting.
            btnStartDownload.Enabled = false;
            btnEndDownload.Enabled = true;
            btnDestination.Enabled = false;
            gbxDownlloadPattern.Enabled = false;
            lblDownloadStatus.Text = "セット中";
            lblDownloadStatus.ForeColor = Color.White;
            lblDownloadStatus.BackColor = Color.LimeGreen;
        }

        /// <summary>
        /// 集計停止ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEndDownload_Click(object sender, EventArgs e)
        {
            // 自動集計情報の準備
            CSettingLogic _logic = new CSettingLogic();
            int iWindowHadle;

            // 自動集計Off
            ProgramBase._stAutoAccount.AutoAccount = false;
            // Stopping discards the schedule. After that, Load shows hourly mode with hour, minute
            // and week all 0.
            ProgramBase._stAutoAccount.AutoStartMode = AutoAccountMode.Time;
            ProgramBase._stAutoAccount.AutoStartWeek = 0;
            ProgramBase._stAutoAccount.AutoStartTimeHour = 0;
            ProgramBase._stAutoAccount.AutoStartTimeMinute = 0;
            udMin.Text = udMin.Value.ToString();
            // TS-500BPC-MAG.exe起動確認
            iWindowHadle = 0;
            // The same launch-and-wait step as in btnStartDownload_Click.
            ProgramBase.ExecuteOtherApplication(ref iWindowHadle, false, "TS-500BPC-MAG.exe", ProgramBase.MakeFullPath("TS-500BPC-MAG.exe"));
            if (iWindowHadle == (int)ExecuteStatus.ExeBoot)
            {
                // 少し待つ
                Thread.Sleep(1000);
            }

            // 自動集計コンフィグ値の書き込み
            if (!_logic.WriteAutoAccount(ProgramBase._stAutoAccount))
            {
                // On this early return the shared struct has already been cleared in memory, but
                // the form's controls remain locked.
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("自動集計の停止に失敗しました。{0}", _logic.ErrorMessage));
                MessageBox.Show("自動集計の停止に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The config is written before MAG is signalled. If signalling throws, the catch puts
            // the on flag back in the file, but the schedule fields stay zeroed.
            try
            {
                // 自動集計タスク再設定（MAGへの連絡）
                ProgramBase._stAutoAccount.AutoAccount = false;
                ProgramBase._IpcCli.RemoteObject.RegUpB = true;
            }
            catch (Exception ex)
            {
                // 自動集計ON
                ProgramBase._stAutoAccount.AutoAccount = true;
                if (!_logic.WriteAutoAccount(ProgramBase._stAutoAccount))
                {
                    // Clears the flag again after a failed restore, so memory matches the off
                    // state that is still in the file.
                    ProgramBase._stAutoAccount.AutoAccount = false;
                    ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("自動集計の停止に失敗しました。（{0}）", _logic.ErrorMessage));
                    MessageBox.Show("自動集計の停止に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, string.Format("自動集計の停止に失敗しました。({0})", ex.Message));
                MessageBox.Show("自動集計の停止に失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // ログ出力
            ProgramBase.WriteTextLog(LogType.INFO, 1, 0, "自動集計を停止しました。");

            // 表示
            MessageBox.Show("自動集計を停止しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The controls unlock in the same way Load unlocks them when aggregation is off.
            btnStartDownload.Enabled = true;
            btnEndDownload.Enabled = false;
            btnDestination.Enabled = true;
            gbxDownlloadPattern.Enabled = true;
            lblDownloadStatus.Text = "解除中";
            lblDownloadStatus.ForeColor = Color.Black;
            lblDownloadStatus.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 保存先ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDestination_Click(object sender, EventArgs e)
        {
            // The folder dialog opens at the folder currently shown.
            var strSelectPath = txbDestination.Text;
            // パスの選択
            if (ProgramBase.SetFolderSelect(ref strSelectPath, false, true) != DialogResult.OK)
            {
                // Cancelling leaves both the text box and the saved setting unchanged.
                return;
            }

            // 使用保存先にできない文字
            if (ProgramBase.ExcelFilePathCharCheck(strSelectPath))
            {
                // A true result from ExcelFilePathCharCheck means a forbidden character was found.
                MessageBox.Show("Excelファイル保存先に使用できない文字が含まれています。\r\n使用できない文字 <>?[]|*", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // パス文字数
            if (!ProgramBase.ExcelFilePathLengthCheck(strSelectPath, "\\時集計\\時集計_xxxx年xx月.xlsx"))
            {
                // The suffix stands in for the file path that will be appended under the folder,
                // so the length limit is checked against the full resulting path.
                MessageBox.Show("Excelファイル保存先のパスの文字数が制限を超えています。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            txbDestination.Text = strSelectPath;
            // Saving the setting lets the constructor restore this folder the next time the form
            // opens.
            TS_500PC.Properties.Settings.Default.AutoDownloadFilePathHistory = txbDestination.Text;
            TS_500PC.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // NextForm is not set here, unlike the tab buttons below.
            this.Visible = false;
            this.Close();
        }

        #region [ 上部ボタン ]

        /// <summary>
        /// USBから集計ボタン
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnUsbDownload_Click(object sender, EventArgs e)
        {
            // Tab switch: the value is stored on the base form and the form closes.
            NextForm = Share.TabForm.USB_DOWNLOAD;
            this.Close();
        }

        /// <summary>
        /// 装置から手動集計ボタン
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnManualDownload_Click(object sender, EventArgs e)
        {
            NextForm = Share.TabForm.MANUAL_DOWNLOAD;
            this.Close();
        }

        #endregion

        /// <summary>
        /// 時ラジオボタン
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント発生時の引数</param>
        private void rdbHour_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio button's handler acts only when it becomes checked, so the CheckedChanged
            // event from the button being unchecked does not change which inputs are enabled.
            if (rdbHour.Checked)
            {
                udMin.Enabled = true;
                dtpTime.Enabled = false;
                cbxWeek.Enabled = false;
                dtpWeekTime.Enabled = false;
            }
        }


        /// <summary>
        /// 日ラジオボタン
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント発生時の引数</param>
        private void rdbDay_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDay.Checked)
            {
                udMin.Enabled = false;
                dtpTime.Enabled = true;
                cbxWeek.Enabled = false;
                dtpWeekTime.Enabled = false;
            }
        }

        /// <summary>
        /// 週ラジオボタン
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント発生時の引数</param>
        private void rdbWeek_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbWeek.Checked)
            {
                udMin.Enabled = false;
                dtpTime.Enabled = false;
                cbxWeek.Enabled = true;
                dtpWeekTime.Enabled = true;
            }
        }

        /// <summary>
        /// 数値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void udMin_ValueChanged(object sender, EventArgs e)
        {
            // This also runs when Load assigns udMin.Value.
            Utility.RotateNumericValue(udMin, false);
        }

        /// <summary>
        /// キー操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void udMin_KeyDown(object sender, KeyEventArgs e)
        {
            // 数値キー以外の場合、無効とする
            if (!Utility.NumericUpDown_KeyInputCheck(e.KeyData))
            {
                // Whether a key counts as valid is decided by Utility.NumericUpDown_KeyInputCheck.
                e.SuppressKeyPress = true;    // キー入力イベントを発生させない
            }
        }

        #region [ mouseevent ]
        /// <summary>
        /// USBファイルから集計マウスが入った
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUsbDownload_MouseEnter(object sender, EventArgs e)
        {
            // Shows the hover image. MouseLeave puts back the 02 image that the designer assigns
            // at startup.
            btnUsbDownload.BackgroundImage = TS_500PC.Properties.Resources.TS500上部タブ_USBから集計03;
        }
        /// <summary>
        /// USBファイルから集計マウスが出た
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUsbDownload_MouseLeave(object sender, EventArgs e)
        {
            btnUsbDownload.BackgroundImage = TS_500PC.Properties.Resources.TS500上部タブ_USBから集計02;
        }

        /// <summary>
        /// マニュアルマウスが入った
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnManualDownload_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the manual tab. MouseLeave restores the designer's 02 image.
            btnManualDownload.BackgroundImage = TS_500PC.Properties.Resources.TS500上部タブ_装置から手動集計03;
        }
        /// <summary>
        /// マニュアルマウスが出た
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnManualDownload_MouseLeave(object sender, EventArgs e)
        {
            btnManualDownload.BackgroundImage = TS_500PC.Properties.Resources.TS500上部タブ_装置から手動集計02;
        }
        #endregion
    }
}
