/*
 * Lets the user edit the disaster-guidance recording settings and save them, either as one step of
 * a setup wizard or as a standalone screen. On load it fills the shared ProgramBase._stBSetting
 * through CSettingLogic.ReadBSetting and copies those values into the controls with
 * DispSettngData. On Next or Register, UpdateSettingData builds a fresh stBSetting from the
 * controls with SetSettingData. It then checks ranges, selection-signal characters and digit
 * counts, duplicate signals, bulk-delete times and blank entries. Only if every check passes does
 * it call WriteBSetting and UpdateBSettingData. Navigation buttons set the inherited NextForm
 * before calling Close, and ProgramBase._stInitSelect decides both the layout and which signal
 * boxes take part in validation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.Share;

namespace TS_500PC
{
    /// <summary>
    /// 防災録音設定画面
    /// </summary>
    public partial class frmBosaiSetting : TS_500PC.Base.frmWizardBase
    {
        #region "イベント"

        #region "フォーム"

        /// <summary>
        /// 防災録音設定画面 コンストラクタ
        /// </summary>
        public frmBosaiSetting()
        {
            // InitializeComponent must run first, because every statement below assigns properties
            // on controls that it creates.
            InitializeComponent();
            // NewSet picks one of two layouts. In wizard mode the top tab buttons and Register are
            // hidden and Next is shown. In standalone mode the tabs and Register are shown, Next
            // is hidden and Return becomes a close button.
            if (ProgramBase._stInitSelect.NewSet)
            {
                // WizardNum, WizardPosition, WizardVisible and WizardTitleImage are properties
                // inherited from frmWizardBase, and they are set only in wizard mode.
                this.WizardNum = 5;
                this.WizardPosition = 2;
                this.btnInitSet.Visible = false;
                this.btnLineSet.Visible = false;
                this.btnBosaiSet.Visible = false;
                this.btnReg.Visible = false;
                // In standalone mode WizardVisible is false and a plain background image is used
                // instead of the wizard title image.
                this.WizardVisible = true;
                this.WizardTitleImage = Properties.Resources.TS500B上部タブ_防災設定;
                this.btnNext.Visible = true;
                // Return sits at the left edge in wizard mode and at x = 658 in standalone mode,
                // so each branch sets Left explicitly rather than relying on the designer
                // position.
                this.btnReturn.Left = 12;
            }
            else
            {
                // Standalone mode: the screen is reached outside the initial-setup flow, so the
                // tab buttons for the other settings screens and the Register button are shown.
                this.btnInitSet.Visible = true;
                this.btnBosaiSet.Visible = true;
                this.btnLineSet.Visible = true;
                this.btnReg.Visible = true;
                this.WizardVisible = false;
                this.BackgroundImage = Properties.Resources.TS500最上部帯;
                this.btnNext.Visible = false;
                this.btnReturn.Left = 658;
                // The relabelled button keeps the same click handler, and btnReturn_Click checks
                // NewSet again to decide whether to go back or only close.
                this.btnReturn.Text = "閉じる";
                this.btnReturn.TabIndex = 8;
                // The tab button for this screen stays visible but is taken out of the keyboard
                // Tab order; TabIndex 8 on Return places it within that order.
                this.btnBosaiSet.TabStop = false;
            }
            // ActionMode.TS500B_Select is the only mode in which the MF signal panel is shown. The
            // same test in UpdateSettingData and SetSettingData decides whether Command8 and
            // Command9 are entered by the user or are sanitised and defaulted.
            if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500B_Select)
            {
                this.pnlSelectMfSignal.Visible = true;
            }
            else
            {
                // In every other mode the panel is hidden, but its text boxes still exist and are
                // still read by SetSettingData.
                this.pnlSelectMfSignal.Visible = false;
            }
        }

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBosaiSetting_Load(object sender, EventArgs e)
        {
            // Reads the stored settings when the form is shown and pushes them into the controls;
            // strMessage takes no part in this.
            CSettingLogic cSettingLogic = new CSettingLogic();
            string strMessage = string.Empty;

            // ReadBSetting writes straight into the shared ProgramBase._stBSetting through ref, so
            // other screens see the freshly read values as well.
            if (!cSettingLogic.ReadBSetting(ref ProgramBase._stBSetting))
            {
                // The failure is logged with the logic object's ErrorMessage before the user sees
                // a shorter message without that detail.
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "設定の読み込みに失敗しました。(" + cSettingLogic.ErrorMessage + ")");

                _ = MessageBox.Show("設定の読み込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On a read failure the controls are left at their designer defaults and the form
                // stays open, so a later save would store those defaults.
                return;
            }
            // DispSettngData receives a copy of the shared struct and only writes to controls; it
            // never changes ProgramBase._stBSetting.
            this.DispSettngData(ProgramBase._stBSetting);
        }

        #endregion

        #region "ボタン"

        /// <summary>
        /// 「次へ」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // 設定データ更新
            this.nudBosaiRecordMax.Text = this.nudBosaiRecordMax.Value.ToString();
            // Each of the three NumericUpDown controls has its Value written back into its Text,
            // so the displayed text matches the Value that SetSettingData reads.
            this.nudRecordStartDelay.Text = this.nudRecordStartDelay.Value.ToString();
            this.udDeleteTimerOne.Text = this.udDeleteTimerOne.Value.ToString();
            // UpdateSettingData shows its own warning or error before returning false, so here the
            // handler just stops. The form stays open and NextForm is left unchanged.
            if (!this.UpdateSettingData())
            {
                return;
            }

            // The next wizard tab is chosen only after a successful save, and NextForm is assigned
            // before Close so it already holds that value when the form closes.
            this.NextForm = TabForm.LINE_SETTING;
            this.Close();
        }

        /// <summary>
        /// 「戻る」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // In wizard mode Return steps back to the initial-setting tab. In standalone mode the
            // form is hidden and closed without touching NextForm. Neither path saves the current
            // edits.
            if (ProgramBase._stInitSelect.NewSet)
            {
                this.NextForm = TabForm.INITIAL_SETTING;
                // No settings are written on this path; unsaved changes on this screen are
                // dropped.
                this.Close();
            }
            else
            {
                // The form is made invisible before Close in standalone mode, and NextForm keeps
                // whatever value it already held.
                this.Visible = false;
                this.Close();
            }
        }

        /// <summary>
        /// 「登録」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReg_Click(object sender, EventArgs e)
        {
            // 設定データ更新
            this.nudBosaiRecordMax.Text = this.nudBosaiRecordMax.Value.ToString();
            // Register repeats the same NumericUpDown text sync as Next, so both buttons validate
            // the same values.
            this.nudRecordStartDelay.Text = this.nudRecordStartDelay.Value.ToString();
            this.udDeleteTimerOne.Text = this.udDeleteTimerOne.Value.ToString();
            // The same UpdateSettingData routine serves both Next and Register; the two differ
            // only in what happens after a successful save.
            if (!this.UpdateSettingData())
            {
                return;
            }
            // Register keeps the form open after a successful save and only confirms it;
            // navigation is left to the tab buttons or Close.
            _ = MessageBox.Show("登録しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region "上部メニュー"

        /// <summary>
        /// 「初期設定」タブボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInitSet_Click(object sender, EventArgs e)
        {
            // Switching tabs closes the form without calling UpdateSettingData, so edits not yet
            // saved with Register are not written.
            this.NextForm = TabForm.INITIAL_SETTING;
            this.Close();
        }

        /// <summary>
        /// 「回線設定」タブボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLineSet_Click(object sender, EventArgs e)
        {
            // Like the initial-setting tab, this leaves without saving. Only btnNext_Click reaches
            // LINE_SETTING after a save.
            this.NextForm = TabForm.LINE_SETTING;
            this.Close();
        }

        /// <summary>
        /// 「初期設定」タブボタンマウスでコントロールに入った時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInitSet_MouseEnter(object sender, EventArgs e)
        {
            // Hover feedback: the "03" image is shown while the pointer is over the button and the
            // "02" image is restored on leave. The two handlers must use matching images.
            this.btnInitSet.BackgroundImage = Properties.Resources.TS500上部タブ_初期設定03;
        }

        /// <summary>
        /// 「初期設定」タブボタンマウスがMouseEnterを指定しているコントロール外に出た
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInitSet_MouseLeave(object sender, EventArgs e)
        {
            // Restores the resting image set by the matching MouseEnter handler.
            this.btnInitSet.BackgroundImage = Properties.Resources.TS500上部タブ_初期設定02;
        }

        /// <summary>
        /// 「回線設定」タブボタンマウスでコントロールに入った時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLineSet_MouseEnter(object sender, EventArgs e)
        {
            // Same hover pattern as the initial-setting tab, using the line-setting images.
            this.btnLineSet.BackgroundImage = Properties.Resources.TS500上部タブ_回線設定03;
        }

        /// <summary>
        /// 「回線設定」タブボタンマウスがMouseEnterを指定しているコントロール外に出た
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLineSet_MouseLeave(object sender, EventArgs e)
        {
            // Restores the resting line-setting image.
            this.btnLineSet.BackgroundImage = Properties.Resources.TS500上部タブ_回線設定02;
        }

        #endregion

        #endregion

        #region "ラジオボタン"

        /// <summary>
        /// 消去タイマー　使用しないチェック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbDeleteTimerNoUse_CheckedChanged(object sender, EventArgs e)
        {
            // None of the three delete-timer handlers tests its own Checked value; each one sets
            // both panels. The final panel state is therefore whatever the last handler of the
            // group to fire set.
            this.pnlDeleteTimerOne.Enabled = false;
            this.pnlDeleteTimerAll.Enabled = false;
        }

        /// <summary>
        /// 消去タイマー　個別消去チェック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbDeleteTimerOne_CheckedChanged(object sender, EventArgs e)
        {
            // Individual delete enables only the individual panel, whose udDeleteTimerOne value
            // SetSettingData stores in every delete mode.
            this.pnlDeleteTimerOne.Enabled = true;
            this.pnlDeleteTimerAll.Enabled = false;
        }

        /// <summary>
        /// 消去タイマー　一括消去チェック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbDeleteTimerAll_CheckedChanged(object sender, EventArgs e)
        {
            // Bulk delete enables only the three-time panel. Inside it, each time picker is
            // further enabled by its own checkbox.
            this.pnlDeleteTimerOne.Enabled = false;
            this.pnlDeleteTimerAll.Enabled = true;
        }

        /// <summary>
        /// 選択信号　1桁チェック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbSelectSignalSingle_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck of the single-digit radio, so the else branch covers
            // the double-digit case. MaxLength limits only typing; text already longer, such as a
            // loaded "12" after switching to one digit, stays until the digit-count check in
            // UpdateSettingData rejects it.
            if (this.rdbSelectSignalSingle.Checked)
            {
                //TextBoxのMaximumLengthを指定
                this.txbPrevious.MaxLength = 1;
                // All nine signal boxes get the same limit, including the MF guide boxes that are
                // hidden outside TS500B_Select.
                this.txbRepeat.MaxLength = 1;
                this.txbNext.MaxLength = 1;
                this.txbTop.MaxLength = 1;
                this.txbFast.MaxLength = 1;
                this.txbLate.MaxLength = 1;
                this.txbNormal.MaxLength = 1;
                this.txbBosaiGuide.MaxLength = 1;
                this.txbNormalGuide.MaxLength = 1;
            }
            else
            {
                //TextBoxのMaximumLengthを指定
                this.txbPrevious.MaxLength = 2;
                this.txbRepeat.MaxLength = 2;
                this.txbNext.MaxLength = 2;
                this.txbTop.MaxLength = 2;
                this.txbFast.MaxLength = 2;
                this.txbLate.MaxLength = 2;
                this.txbNormal.MaxLength = 2;
                this.txbBosaiGuide.MaxLength = 2;
                this.txbNormalGuide.MaxLength = 2;
            }
        }

        /// <summary>
        /// 防災案内録音方法　本体チェック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbBosaiRecordMachine_CheckedChanged(object sender, EventArgs e)
        {
            // The device-recording group is usable only when recording on the machine is chosen.
            // DispSettngData also sets this Enabled value directly when it loads settings.
            if (this.rdbBosaiRecordMachine.Checked)
            {
                this.gbxBosaiRecordDeviceSet.Enabled = true;
            }
            else
            {
                this.gbxBosaiRecordDeviceSet.Enabled = false;
            }
        }

        #endregion

        #region "チェックボックス"

        /// <summary>
        /// 一括消去　時刻１チェック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbDeleteTimeAll1_CheckedChanged(object sender, EventArgs e)
        {
            // A bulk-delete time picker is editable only while its checkbox is ticked.
            // SetSettingData stores 255 for the hour and minute of an unticked slot.
            if (this.chbDeleteTimeAll1.Checked)
            {
                this.dtpDeleteTimeAll1.Enabled = true;
            }
            else
            {
                this.dtpDeleteTimeAll1.Enabled = false;
            }
        }

        /// <summary>
        /// 一括消去　時刻２チェック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbDeleteTimeAll2_CheckedChanged(object sender, EventArgs e)
        {
            // Second bulk-delete slot; same rule as the first.
            if (this.chbDeleteTimeAll2.Checked)
            {
                this.dtpDeleteTimeAll2.Enabled = true;
            }
            else
            {
                this.dtpDeleteTimeAll2.Enabled = false;
            }
        }

        /// <summary>
        /// 一括消去　時刻３チェック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbDeleteTimeAll3_CheckedChanged(object sender, EventArgs e)
        {
            // Third bulk-delete slot; same rule as the first.
            if (this.chbDeleteTimeAll3.Checked)
            {
                this.dtpDeleteTimeAll3.Enabled = true;
            }
            else
            {
                this.dtpDeleteTimeAll3.Enabled = false;
            }
        }

        /// <summary>
        /// 早聞き再生チェック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbFastPlay_CheckedChanged(object sender, EventArgs e)
        {
            // The fast, late and normal signal boxes sit in gbxFastPlay and are editable only when
            // fast playback is ticked. Their values are still stored when it is not ticked.
            if (this.chbFastPlay.Checked)
            {
                this.gbxFastPlay.Enabled = true;
            }
            else
            {
                this.gbxFastPlay.Enabled = false;
            }
        }

        #endregion

        #region "ニューメリックアップダウン"

        /// <summary>
        /// 録音数　値変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudBosaiRecordMax_ValueChanged(object sender, EventArgs e)
        {
            // Utility.RotateNumericValue is called with false on every value change and with true
            // from the KeyDown handler when Enter is pressed.
            Utility.RotateNumericValue(this.nudBosaiRecordMax, false);
        }

        /// <summary>
        /// 録音数　特殊キー入力時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudBosaiRecordMax_KeyDown(object sender, KeyEventArgs e)
        {
            //Enterキー
            if (e.KeyData == Keys.Return)
            {
                // The sender is cast to NumericUpDown, so this handler must only be attached to
                // one. Enter returns before the key filter, so it is never suppressed.
                Utility.RotateNumericValue((NumericUpDown)sender, true);
                return;
            }
            //押されたキーが数値キー、バックスペース、デリートのいずれでもない時
            if (!Utility.NumericUpDown_KeyInputCheck(e.KeyData))
            {
                //入力された文字を処理しない
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// 録音開始ディレイ　値変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudRecordStartDelay_ValueChanged(object sender, EventArgs e)
        {
            // Same value-change handling as the record count, for the record-start delay that
            // DispSettngData keeps in the range 0 to 9.
            Utility.RotateNumericValue(this.nudRecordStartDelay, false);
        }

        /// <summary>
        /// 録音開始ディレイ　特殊キー入力時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudRecordStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            //Enterキー
            if (e.KeyData == Keys.Return)
            {
                // Enter goes to RotateNumericValue with true; any other key rejected by
                // NumericUpDown_KeyInputCheck has SuppressKeyPress set, which also stops its
                // KeyPress.
                Utility.RotateNumericValue((NumericUpDown)sender, true);
                return;
            }
            //押されたキーが数値キー、バックスペース、デリートのいずれでもない時
            if (!Utility.NumericUpDown_KeyInputCheck(e.KeyData))
            {
                //入力された文字を処理しない
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// 個別消去　値変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void udDeleteTimerOne_ValueChanged(object sender, EventArgs e)
        {
            // Same value-change handling for the individual-delete count, which SetSettingData
            // stores as IndivisualDelete.
            Utility.RotateNumericValue(this.udDeleteTimerOne, false);
        }

        /// <summary>
        /// 個別消去　特殊キー入力時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void udDeleteTimerOne_KeyDown(object sender, KeyEventArgs e)
        {
            //Enterキー
            if (e.KeyData == Keys.Return)
            {
                // Same Enter and key-filter pattern as the other two NumericUpDown controls.
                Utility.RotateNumericValue((NumericUpDown)sender, true);
                return;
            }
            //押されたキーが数値キー、バックスペース、デリートのいずれでもない時
            if (!Utility.NumericUpDown_KeyInputCheck(e.KeyData))
            {
                //入力された文字を処理しない
                e.SuppressKeyPress = true;
            }
        }

        #endregion

        #region "テキストボックス"

        /// <summary>
        /// 前の案内　キー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbPrevious_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Feeds Command1. Only digits, '#', '*' and backspace get through; any other character
            // is marked Handled and not inserted. Text loaded by DispSettngData bypasses this
            // filter, which is why UpdateSettingData checks every character again.
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                //数値を入力したときは何もしない
            }
            else if (e.KeyChar == '#' || e.KeyChar == '*')
            {
                //特殊キーを入力したときは何もしない
            }
            else if (e.KeyChar == '\b')
            {
                //BackSpaceキーも入力を許可する
            }
            else
            {
                //押されたキーが数値キー、バックスペース、特殊キーのいずれでもない時
                e.Handled = true;
            }
        }

        /// <summary>
        /// 繰り返す　キー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbRepeat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Feeds Command2; same character filter as the other signal boxes.
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                //数値を入力したときは何もしない
            }
            else if (e.KeyChar == '#' || e.KeyChar == '*')
            {
                //特殊キーを入力したときは何もしない
            }
            else if (e.KeyChar == '\b')
            {
                //BackSpaceキーも入力を許可する
            }
            else
            {
                //押されたキーが数値キー、バックスペース、特殊キーのいずれでもない時
                e.Handled = true;
            }
        }

        /// <summary>
        /// 次の案内　キー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbNext_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Feeds Command3; same character filter.
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                //数値を入力したときは何もしない
            }
            else if (e.KeyChar == '#' || e.KeyChar == '*')
            {
                //特殊キーを入力したときは何もしない
            }
            else if (e.KeyChar == '\b')
            {
                //BackSpaceキーも入力を許可する
            }
            else
            {
                //押されたキーが数値キー、バックスペース、特殊キーのいずれでもない時
                e.Handled = true;
            }
        }

        /// <summary>
        /// 案内の冒頭　キー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbTop_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Feeds Command4; same filter. This is the last of the four boxes that are checked for
            // blanks in every mode.
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                //数値を入力したときは何もしない
            }
            else if (e.KeyChar == '#' || e.KeyChar == '*')
            {
                //特殊キーを入力したときは何もしない
            }
            else if (e.KeyChar == '\b')
            {
                //BackSpaceキーも入力を許可する
            }
            else
            {
                //押されたキーが数値キー、バックスペース、特殊キーのいずれでもない時
                e.Handled = true;
            }
        }

        /// <summary>
        /// 早くする　キー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbFast_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Feeds Command5. When fast playback is off, SetSettingData replaces this box's text
            // with "#9" if it holds any character outside 0-9, '*' and '#'.
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                //数値を入力したときは何もしない
            }
            else if (e.KeyChar == '#' || e.KeyChar == '*')
            {
                //特殊キーを入力したときは何もしない
            }
            else if (e.KeyChar == '\b')
            {
                //BackSpaceキーも入力を許可する
            }
            else
            {
                //押されたキーが数値キー、バックスペース、特殊キーのいずれでもない時
                e.Handled = true;
            }
        }

        /// <summary>
        /// 遅くする　キー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbLate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Feeds Command6; the fallback used when fast playback is off is "#7".
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                //数値を入力したときは何もしない
            }
            else if (e.KeyChar == '#' || e.KeyChar == '*')
            {
                //特殊キーを入力したときは何もしない
            }
            else if (e.KeyChar == '\b')
            {
                //BackSpaceキーも入力を許可する
            }
            else
            {
                //押されたキーが数値キー、バックスペース、特殊キーのいずれでもない時
                e.Handled = true;
            }
        }

        /// <summary>
        /// 等倍　キー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbNormal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Feeds Command7; the fallback used when fast playback is off is "#8".
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                //数値を入力したときは何もしない
            }
            else if (e.KeyChar == '#' || e.KeyChar == '*')
            {
                //特殊キーを入力したときは何もしない
            }
            else if (e.KeyChar == '\b')
            {
                //BackSpaceキーも入力を許可する
            }
            else
            {
                //押されたキーが数値キー、バックスペース、特殊キーのいずれでもない時
                e.Handled = true;
            }
        }

        /// <summary>
        /// 防災案内　キー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbBosaiGuide_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Feeds Command8. In TS500B_Select mode a blank here blocks saving; in other modes
            // SetSettingData falls back to "*1" for invalid text.
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                //数値を入力したときは何もしない
            }
            else if (e.KeyChar == '#' || e.KeyChar == '*')
            {
                //特殊キーを入力したときは何もしない
            }
            else if (e.KeyChar == '\b')
            {
                //BackSpaceキーも入力を許可する
            }
            else
            {
                //押されたキーが数値キー、バックスペース、特殊キーのいずれでもない時
                e.Handled = true;
            }
        }

        /// <summary>
        /// 通常案内　キー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbNormalGuide_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Feeds Command9. In TS500B_Select mode a blank here blocks saving; in other modes the
            // fallback is "*0".
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                //数値を入力したときは何もしない
            }
            else if (e.KeyChar == '#' || e.KeyChar == '*')
            {
                //特殊キーを入力したときは何もしない
            }
            else if (e.KeyChar == '\b')
            {
                //BackSpaceキーも入力を許可する
            }
            else
            {
                //押されたキーが数値キー、バックスペース、特殊キーのいずれでもない時
                e.Handled = true;
            }
        }

        #endregion

        #endregion

        #region "メソッド"

        #region "SettingData"

        #region "SettingData"

        /// <summary>
        /// 設定データの更新を行います。
        /// </summary>
        /// <returns>True:処理成功 / False:処理失敗</returns>
        private bool UpdateSettingData()
        {
            // Validates the controls and saves them. It returns false after showing a message for
            // the first failing check, and true only after WriteBSetting succeeds. The checks run
            // in a fixed order: range, signal characters and digits, duplicate signals, duplicate
            // bulk times, missing bulk time, required MF signals, then a blank-signal
            // confirmation.
            CSettingLogic cSettingLogic = new CSettingLogic();
            CInputCheckLogic cInputCheckLogic = new CInputCheckLogic();
            // A new struct is built rather than a copy of ProgramBase._stBSetting, so any field
            // that SetSettingData does not assign keeps whatever InitstBSetting gives it.
            stBSetting stBsetting = new stBSetting();
            string strMessage = string.Empty;
            bool blnMessage = false;
            string strCommand = string.Empty;
            List<string> CommandItem;
            // listRepeatText collects the label text of every duplicated signal, in list order,
            // for the warning message.
            List<string> listRepeatText = new List<string>();
            // int.MaxValue marks that no duplicate has been found yet; the first duplicate index
            // replaces it and is never overwritten.
            int intIndex = int.MaxValue;
            // The pickers are listed in the same order as the three DelTimerItem strings, so index
            // i focuses the picker for the failing slot.
            List<DateTimePicker> picDeleteTimerItem = new List<DateTimePicker> { this.dtpDeleteTimeAll1, this.dtpDeleteTimeAll2, this.dtpDeleteTimeAll3 };
            List<TextBox> TextBoxItem;
            // After these declarations the struct is initialised and filled from the controls. The
            // three bulk-delete times are then formatted from the struct as "hour:minute" without
            // padding, so 07:05 becomes "7:5" and an unused slot becomes "255:255".
            List<string> TextBoxItemName;



            //設定値を初期化します。
            stBsetting.InitstBSetting();
            //現在の設定値を構造体にセットします
            this.SetSettingData(ref stBsetting);

            //一括消去時間
            List<string> DelTimerItem = new List<string>{
                string.Format("{0}:{1}",stBsetting.BulkDeleteHour1, stBsetting.BulkDeleteMin1) ,
                string.Format("{0}:{1}",stBsetting.BulkDeleteHour2, stBsetting.BulkDeleteMin2),
                string.Format("{0}:{1}",stBsetting.BulkDeleteHour3, stBsetting.BulkDeleteMin3)};

            //早くする使用
            if (stBsetting.FastPlaybackUse == "1")
            {
                //MF選択
                if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500B_Select)
                {
                    //選択信号
                    TextBoxItem = new List<TextBox> { this.txbPrevious, this.txbRepeat, this.txbNext, this.txbTop, this.txbFast, this.txbLate, this.txbNormal, this.txbBosaiGuide, this.txbNormalGuide };
                    // Four branches choose which boxes take part, based on fast playback and
                    // TS500B_Select. TextBoxItem, TextBoxItemName and the start of CommandItem
                    // share one order, so index i names the same item in all three. CommandItem
                    // then adds Command10 to Command100, giving 100 entries in this case.
                    TextBoxItemName = new List<string> { this.lblPrevious.Text, this.lblRepeat.Text, this.lblNext.Text, this.lblTop.Text, this.lblFast.Text, this.lblLate.Text, this.lblNormal.Text, this.lblBosaiGuide.Text, this.lblNormalGuide.Text };
                    CommandItem = new List<string> { stBsetting.Command1, stBsetting.Command2, stBsetting.Command3, stBsetting.Command4, stBsetting.Command5, stBsetting.Command6, stBsetting.Command7, stBsetting.Command8, stBsetting.Command9, stBsetting.Command10, stBsetting.Command11, stBsetting.Command12, stBsetting.Command13, stBsetting.Command14, stBsetting.Command15, stBsetting.Command16, stBsetting.Command17, stBsetting.Command18, stBsetting.Command19, stBsetting.Command20, stBsetting.Command21, stBsetting.Command22, stBsetting.Command23, stBsetting.Command24, stBsetting.Command25, stBsetting.Command26, stBsetting.Command27, stBsetting.Command28, stBsetting.Command29, stBsetting.Command30, stBsetting.Command31, stBsetting.Command32, stBsetting.Command33, stBsetting.Command34, stBsetting.Command35, stBsetting.Command36, stBsetting.Command37, stBsetting.Command38, stBsetting.Command39, stBsetting.Command40, stBsetting.Command41, stBsetting.Command42, stBsetting.Command43, stBsetting.Command44, stBsetting.Command45, stBsetting.Command46, stBsetting.Command47, stBsetting.Command48, stBsetting.Command49, stBsetting.Command50, stBsetting.Command51, stBsetting.Command52, stBsetting.Command53, stBsetting.Command54, stBsetting.Command55, stBsetting.Command56, stBsetting.Command57, stBsetting.Command58, stBsetting.Command59, stBsetting.Command60, stBsetting.Command61, stBsetting.Command62, stBsetting.Command63, stBsetting.Command64, stBsetting.Command65, stBsetting.Command66, stBsetting.Command67, stBsetting.Command68, stBsetting.Command69, stBsetting.Command70, stBsetting.Command71, stBsetting.Command72, stBsetting.Command73, stBsetting.Command74, stBsetting.Command75, stBsetting.Command76, stBsetting.Command77, stBsetting.Command78, stBsetting.Command79, stBsetting.Command80, stBsetting.Command81, stBsetting.Command82, stBsetting.Command83, stBsetting.Command84, stBsetting.Command85, stBsetting.Command86, stBsetting.Command87, stBsetting.Command88, stBsetting.Command89, stBsetting.Command90, stBsetting.Command91, stBsetting.Command92, stBsetting.Command93, stBsetting.Command94, stBsetting.Command95, stBsetting.Command96, stBsetting.Command97, stBsetting.Command98, stBsetting.Command99, stBsetting.Command100 };
                }
                //防災・MF以外
                else
                {
                    //選択信号
                    TextBoxItem = new List<TextBox> { this.txbPrevious, this.txbRepeat, this.txbNext, this.txbTop, this.txbFast, this.txbLate, this.txbNormal };
                    // Fast playback without MF select: seven boxes, with Command8 and Command9
                    // left out, giving 7 + 91 = 98 entries. Command8 and Command9 are still
                    // written by SetSettingData but take no part in these checks.
                    TextBoxItemName = new List<string> { this.lblPrevious.Text, this.lblRepeat.Text, this.lblNext.Text, this.lblTop.Text, this.lblFast.Text, this.lblLate.Text, this.lblNormal.Text };
                    CommandItem = new List<string> { stBsetting.Command1, stBsetting.Command2, stBsetting.Command3, stBsetting.Command4, stBsetting.Command5, stBsetting.Command6, stBsetting.Command7, stBsetting.Command10, stBsetting.Command11, stBsetting.Command12, stBsetting.Command13, stBsetting.Command14, stBsetting.Command15, stBsetting.Command16, stBsetting.Command17, stBsetting.Command18, stBsetting.Command19, stBsetting.Command20, stBsetting.Command21, stBsetting.Command22, stBsetting.Command23, stBsetting.Command24, stBsetting.Command25, stBsetting.Command26, stBsetting.Command27, stBsetting.Command28, stBsetting.Command29, stBsetting.Command30, stBsetting.Command31, stBsetting.Command32, stBsetting.Command33, stBsetting.Command34, stBsetting.Command35, stBsetting.Command36, stBsetting.Command37, stBsetting.Command38, stBsetting.Command39, stBsetting.Command40, stBsetting.Command41, stBsetting.Command42, stBsetting.Command43, stBsetting.Command44, stBsetting.Command45, stBsetting.Command46, stBsetting.Command47, stBsetting.Command48, stBsetting.Command49, stBsetting.Command50, stBsetting.Command51, stBsetting.Command52, stBsetting.Command53, stBsetting.Command54, stBsetting.Command55, stBsetting.Command56, stBsetting.Command57, stBsetting.Command58, stBsetting.Command59, stBsetting.Command60, stBsetting.Command61, stBsetting.Command62, stBsetting.Command63, stBsetting.Command64, stBsetting.Command65, stBsetting.Command66, stBsetting.Command67, stBsetting.Command68, stBsetting.Command69, stBsetting.Command70, stBsetting.Command71, stBsetting.Command72, stBsetting.Command73, stBsetting.Command74, stBsetting.Command75, stBsetting.Command76, stBsetting.Command77, stBsetting.Command78, stBsetting.Command79, stBsetting.Command80, stBsetting.Command81, stBsetting.Command82, stBsetting.Command83, stBsetting.Command84, stBsetting.Command85, stBsetting.Command86, stBsetting.Command87, stBsetting.Command88, stBsetting.Command89, stBsetting.Command90, stBsetting.Command91, stBsetting.Command92, stBsetting.Command93, stBsetting.Command94, stBsetting.Command95, stBsetting.Command96, stBsetting.Command97, stBsetting.Command98, stBsetting.Command99, stBsetting.Command100 };
                }
            }
            //早くする未使用
            else
            {
                //MF選択
                if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500B_Select)
                {
                    //選択信号
                    TextBoxItem = new List<TextBox> { this.txbPrevious, this.txbRepeat, this.txbNext, this.txbTop, this.txbBosaiGuide, this.txbNormalGuide };
                    // MF select without fast playback: six boxes, with Command5 to Command7 left
                    // out, giving 6 + 91 = 97 entries.
                    TextBoxItemName = new List<string> { this.lblPrevious.Text, this.lblRepeat.Text, this.lblNext.Text, this.lblTop.Text, this.lblBosaiGuide.Text, this.lblNormalGuide.Text };
                    CommandItem = new List<string> { stBsetting.Command1, stBsetting.Command2, stBsetting.Command3, stBsetting.Command4, stBsetting.Command8, stBsetting.Command9, stBsetting.Command10, stBsetting.Command11, stBsetting.Command12, stBsetting.Command13, stBsetting.Command14, stBsetting.Command15, stBsetting.Command16, stBsetting.Command17, stBsetting.Command18, stBsetting.Command19, stBsetting.Command20, stBsetting.Command21, stBsetting.Command22, stBsetting.Command23, stBsetting.Command24, stBsetting.Command25, stBsetting.Command26, stBsetting.Command27, stBsetting.Command28, stBsetting.Command29, stBsetting.Command30, stBsetting.Command31, stBsetting.Command32, stBsetting.Command33, stBsetting.Command34, stBsetting.Command35, stBsetting.Command36, stBsetting.Command37, stBsetting.Command38, stBsetting.Command39, stBsetting.Command40, stBsetting.Command41, stBsetting.Command42, stBsetting.Command43, stBsetting.Command44, stBsetting.Command45, stBsetting.Command46, stBsetting.Command47, stBsetting.Command48, stBsetting.Command49, stBsetting.Command50, stBsetting.Command51, stBsetting.Command52, stBsetting.Command53, stBsetting.Command54, stBsetting.Command55, stBsetting.Command56, stBsetting.Command57, stBsetting.Command58, stBsetting.Command59, stBsetting.Command60, stBsetting.Command61, stBsetting.Command62, stBsetting.Command63, stBsetting.Command64, stBsetting.Command65, stBsetting.Command66, stBsetting.Command67, stBsetting.Command68, stBsetting.Command69, stBsetting.Command70, stBsetting.Command71, stBsetting.Command72, stBsetting.Command73, stBsetting.Command74, stBsetting.Command75, stBsetting.Command76, stBsetting.Command77, stBsetting.Command78, stBsetting.Command79, stBsetting.Command80, stBsetting.Command81, stBsetting.Command82, stBsetting.Command83, stBsetting.Command84, stBsetting.Command85, stBsetting.Command86, stBsetting.Command87, stBsetting.Command88, stBsetting.Command89, stBsetting.Command90, stBsetting.Command91, stBsetting.Command92, stBsetting.Command93, stBsetting.Command94, stBsetting.Command95, stBsetting.Command96, stBsetting.Command97, stBsetting.Command98, stBsetting.Command99, stBsetting.Command100 };
                }
                //防災・MF以外
                else
                {
                    //選択信号
                    TextBoxItem = new List<TextBox> { this.txbPrevious, this.txbRepeat, this.txbNext, this.txbTop };
                    // Neither option: only the four base boxes, giving 4 + 91 = 95 entries.
                    TextBoxItemName = new List<string> { this.lblPrevious.Text, this.lblRepeat.Text, this.lblNext.Text, this.lblTop.Text };
                    CommandItem = new List<string> { stBsetting.Command1, stBsetting.Command2, stBsetting.Command3, stBsetting.Command4, stBsetting.Command10, stBsetting.Command11, stBsetting.Command12, stBsetting.Command13, stBsetting.Command14, stBsetting.Command15, stBsetting.Command16, stBsetting.Command17, stBsetting.Command18, stBsetting.Command19, stBsetting.Command20, stBsetting.Command21, stBsetting.Command22, stBsetting.Command23, stBsetting.Command24, stBsetting.Command25, stBsetting.Command26, stBsetting.Command27, stBsetting.Command28, stBsetting.Command29, stBsetting.Command30, stBsetting.Command31, stBsetting.Command32, stBsetting.Command33, stBsetting.Command34, stBsetting.Command35, stBsetting.Command36, stBsetting.Command37, stBsetting.Command38, stBsetting.Command39, stBsetting.Command40, stBsetting.Command41, stBsetting.Command42, stBsetting.Command43, stBsetting.Command44, stBsetting.Command45, stBsetting.Command46, stBsetting.Command47, stBsetting.Command48, stBsetting.Command49, stBsetting.Command50, stBsetting.Command51, stBsetting.Command52, stBsetting.Command53, stBsetting.Command54, stBsetting.Command55, stBsetting.Command56, stBsetting.Command57, stBsetting.Command58, stBsetting.Command59, stBsetting.Command60, stBsetting.Command61, stBsetting.Command62, stBsetting.Command63, stBsetting.Command64, stBsetting.Command65, stBsetting.Command66, stBsetting.Command67, stBsetting.Command68, stBsetting.Command69, stBsetting.Command70, stBsetting.Command71, stBsetting.Command72, stBsetting.Command73, stBsetting.Command74, stBsetting.Command75, stBsetting.Command76, stBsetting.Command77, stBsetting.Command78, stBsetting.Command79, stBsetting.Command80, stBsetting.Command81, stBsetting.Command82, stBsetting.Command83, stBsetting.Command84, stBsetting.Command85, stBsetting.Command86, stBsetting.Command87, stBsetting.Command88, stBsetting.Command89, stBsetting.Command90, stBsetting.Command91, stBsetting.Command92, stBsetting.Command93, stBsetting.Command94, stBsetting.Command95, stBsetting.Command96, stBsetting.Command97, stBsetting.Command98, stBsetting.Command99, stBsetting.Command100 };
                }
            }

            //1-6．防災案内機能通信設定(機能ID2)についてエラーチェック
            if (!cInputCheckLogic.CheckBInitSetData(stBsetting, false))
            {
                // CheckBInitSetData is called with false. When it fails, its ErrorMessage is shown
                // as the name of the out-of-range item and nothing is written.
                _ = MessageBox.Show(string.Format("{0}が入力範囲外です。", cInputCheckLogic.ErrorMessage), "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            //設定値の選択信号の内容チェック
            for (int i = 0; i < CommandItem.Count(); i++)
            {
                //7．選択信号設定(機能ID4)の入力チェックを行います。
                if (!string.IsNullOrEmpty(CommandItem[i]))
                {
                    //数値と#と*を除く文字列が存在するか＝半角文字列のみチェック
                    for (int j = 0; j < CommandItem[i].Length; j++)
                    {
                        // Each character is matched on its own against ^[0-9*#]$, so "#9" passes
                        // and "1a" fails at j = 1. Empty entries are skipped before this loop, so
                        // a blank signal passes here and is handled by the blank checks further
                        // down.
                        if (!Regex.IsMatch(CommandItem[i].Substring(j, 1), @"^[0-9*#]$", RegexOptions.Singleline))
                        {
                            // Any character outside the allowed set stops the whole save at the
                            // first offending entry.
                            _ = MessageBox.Show("選択信号が入力範囲外です。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Focus goes to the text box at the same index, relying on the shared
                            // order of TextBoxItem and CommandItem.
                            TextBoxItem[i].Focus();
                            return false;
                        }
                    }

                    //選択信号の桁数が1桁のとき
                    if (stBsetting.SelectSignalDigits == "1")
                    {
                        //選択信号の桁数が1桁でなければエラー
                        if (CommandItem[i].Length != 1)
                        {
                            // With SelectSignalDigits "1" every non-empty entry must be exactly
                            // one character; any other value requires exactly two. For example,
                            // with two digits "5" fails and "05" passes.
                            _ = MessageBox.Show("選択信号の桁数を確認してください。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            TextBoxItem[i].Focus();
                            return false;
                        }
                    }
                    //選択信号の桁数が2桁のとき
                    else
                    {
                        //選択信号の桁数が2桁でなければエラー
                        if (CommandItem[i].Length != 2)
                        {
                            // Two-digit mode rejects both one-character and longer entries.
                            _ = MessageBox.Show("選択信号の桁数を確認してください。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            TextBoxItem[i].Focus();
                            return false;
                        }
                    }
                }
            }

            //選択信号の設定値に重複する信号が無いかをチェックします。
            for (int i = 0; i < CommandItem.Count(); i++)
            {
                // Each non-empty entry is counted against the whole CommandItem list, including
                // Command10 to Command100. Every member of a duplicate group is reported: if both
                // Previous and Repeat hold "1", both of their labels are added.
                if (!string.IsNullOrEmpty(CommandItem[i]))
                {
                    // Count() > 1 means the value appears at least once more anywhere in the list,
                    // including at an earlier index.
                    if (CommandItem.Where(x => x == CommandItem[i]).Count() > 1)
                    {
                        listRepeatText.Add(TextBoxItemName[i]);

                        // Only the first duplicate index is kept, so focus goes to the earliest
                        // box involved.
                        if (intIndex == int.MaxValue)
                        {
                            intIndex = i;
                        }
                    }
                }
            }

            // Duplicates are collected over the full list before the single warning is shown,
            // rather than stopping at the first match.
            if (listRepeatText.Count() > 0)
            {
                // The message lists the label texts joined by 、, with no separator after the last
                // one; labels A and B give "…重複項目：A、B".
                strMessage = "選択信号が重複しています。\r\n  重複項目：";
                //設定値名の内容を結合していきます。
                for (int i = 0; i < listRepeatText.Count; i++)
                {
                    if (i == listRepeatText.Count - 1)
                    {
                        // Last name: appended without a trailing separator.
                        strMessage = string.Format("{0}{1}", strMessage, listRepeatText[i]);
                    }
                    else
                    {
                        // Every other name is followed by 、.
                        strMessage = string.Format("{0}{1}、", strMessage, listRepeatText[i]);
                    }
                }
                _ = MessageBox.Show(strMessage, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus goes to the first duplicated box found, as recorded in intIndex.
                TextBoxItem[intIndex].Focus();
                return false;
            }

            //一括消去時間重複チェック
            for (int i = 0; i < DelTimerItem.Count(); i++)
            {
                if (!string.IsNullOrEmpty(DelTimerItem[i]))
                {
                    //未設定の時刻は重複チェックを行いません。
                    if (DelTimerItem[i] == "255:255")
                    {
                        // "255:255" is what SetSettingData stores for an unticked slot and in the
                        // no-use and individual modes, so unused slots may repeat. With only slot
                        // 1 at 7:30, the list "7:30", "255:255", "255:255" passes.
                        continue;
                    }

                    // The comparison is between the formatted strings, so two ticked slots at 7:05
                    // both read "7:5" and are flagged.
                    if (DelTimerItem.Where(x => x == DelTimerItem[i]).Count() > 1)
                    {
                        _ = MessageBox.Show("一括消去時間が重複しています。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Focus goes to the picker of the first slot whose time repeats.
                        picDeleteTimerItem[i].Focus();
                        return false;
                    }
                }
            }

            //一括消去にチェックで無い場合
            if (this.rdbDeleteTimerAll.Checked &&
                this.chbDeleteTimeAll1.Checked == false &&
                this.chbDeleteTimeAll2.Checked == false &&
                this.chbDeleteTimeAll3.Checked == false)
            {
                // Only in bulk mode: at least one of the three time checkboxes must be ticked,
                // otherwise saving stops and focus goes to the first one.
                _ = MessageBox.Show("一括消去時間が設定されていません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.chbDeleteTimeAll1.Focus();
                return false;
            }

            //選択信号が1つでも未入力の場合
            if (string.IsNullOrEmpty(this.txbPrevious.Text) ||
                string.IsNullOrEmpty(this.txbRepeat.Text) ||
                string.IsNullOrEmpty(this.txbNext.Text) ||
                string.IsNullOrEmpty(this.txbTop.Text))
            {
                // A blank among the four base signals is not an error; it only sets blnMessage for
                // the Yes/No question further down.
                blnMessage = true;
            }
            //早くする使用にチェックが入っている場合
            if (this.chbFastPlay.Checked)
            {
                //選択信号（早くする）が1つでも未入力の場合
                if (string.IsNullOrEmpty(this.txbFast.Text) ||
                    string.IsNullOrEmpty(this.txbLate.Text) ||
                    string.IsNullOrEmpty(this.txbNormal.Text))
                {
                    // The fast, late and normal boxes count as blanks only when fast playback is
                    // ticked.
                    blnMessage = true;
                }
            }
            //MF選択
            if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500B_Select)
            {
                //防災案内の選択信号がブランクの場合
                if (string.IsNullOrEmpty(this.txbBosaiGuide.Text))
                {
                    // In TS500B_Select mode the disaster-guidance signal is required, unlike the
                    // base signals, which only trigger a confirmation.
                    _ = MessageBox.Show("防災案内の選択信号は未入力では登録できません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txbBosaiGuide.Focus();
                    return false;
                }
                //通常案内の選択信号がブランクの場合
                if (string.IsNullOrEmpty(this.txbNormalGuide.Text))
                {
                    // The normal-guidance signal is also required in that mode.
                    _ = MessageBox.Show("通常案内の選択信号は未入力では登録できません。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txbNormalGuide.Focus();
                    return false;
                }
            }
            //選択信号にブランクがある場合
            if (blnMessage)
            {
                // No cancels the save with nothing written. Yes continues to the write step with
                // the blank signals stored as empty strings.
                if (DialogResult.No == MessageBox.Show("選択信号に未入力の項目があります。\r\nこのまま登録してもよろしいですか？", "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3))
                {
                    return false;
                }
            }

            //設定書込み失敗の場合
            if (!cSettingLogic.WriteBSetting(stBsetting))
            {
                // A write failure is logged with the same log type and numbers as the read failure
                // in the load handler, followed by an error message.
                ProgramBase.WriteTextLog(LogType.WARNING, 256, 0, "設定の書き込みに失敗しました。(" + cSettingLogic.ErrorMessage + ")");

                _ = MessageBox.Show("設定の書き込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //設定値を更新します。
            cSettingLogic.UpdateBSettingData(stBsetting);

            // Just before this return, after a successful write, UpdateBSettingData receives the
            // new struct; true lets Next navigate and Register show its confirmation.
            return true;
        }
        #endregion

        #region "G_DispData"

        /// <summary>
        /// 設定値表示します。
        /// </summary>
        /// <param name="stBSet"></param>
        /// <returns></returns>
        private void DispSettngData(stBSetting stBSet)
        {
            //録音数
            if (ProgramBase.ToInt(stBSet.RecCount, 6) < 1 || ProgramBase.ToInt(stBSet.RecCount, 6) > 20)
            {
                // RecCount is read with ToInt(…, 6); anything outside 1 to 20 is shown as 6. For
                // example, "25" shows 6 and "12" shows 12.
                this.nudBosaiRecordMax.Value = 6;
            }
            else
            {
                this.nudBosaiRecordMax.Value = ProgramBase.ToInt(stBSet.RecCount, 6);
            }

            //タイムスタンプの使用
            if (stBSet.TimeStampUse == "1")
            {
                // Two-state settings map "1" to the True radio and any other value, including an
                // empty one, to the False radio.
                this.rdbTimeStampUseTrue.Checked = true;
            }
            else
            {
                this.rdbTimeStampUseFalse.Checked = true;
            }

            //防災案内録音方法
            if (stBSet.BousaiRecMethod == "1")
            {
                // "1" selects PC recording and disables the device group; any other value selects
                // the machine radio and enables the group. Enabled is also set directly here,
                // matching rdbBosaiRecordMachine_CheckedChanged.
                this.rdbBosaiRecordPC.Checked = true;

                this.gbxBosaiRecordDeviceSet.Enabled = false;
            }
            else
            {
                this.rdbBosaiRecordMachine.Checked = true;

                this.gbxBosaiRecordDeviceSet.Enabled = true;
            }

            //録音開始ディレイ
            if (ProgramBase.ToInt(stBSet.RecStart, 0) < 0 || ProgramBase.ToInt(stBSet.RecStart, 0) > 9)
            {
                // RecStart is read with ToInt(…, 0) and kept in the range 0 to 9; anything outside
                // that range is shown as 0.
                this.nudRecordStartDelay.Value = 0;
            }
            else
            {
                this.nudRecordStartDelay.Value = ProgramBase.ToInt(stBSet.RecStart, 0);
            }

            //防災案内録音の優先
            if (stBSet.BousaiRecPriority == "1")
            {
                // "1" selects recording priority; any other value selects no priority.
                this.rdbBosaiRecordPritorityTrue.Checked = true;
            }
            else
            {
                this.rdbBosaiRecordPritorityFalse.Checked = true;
            }

            //消去タイマー
            //使用しない
            if (stBSet.DeleteTimer == "0")
            {
                // "0" means no delete timer and "1" means individual delete. Any other value,
                // including "2", selects bulk delete.
                this.rdbDeleteTimerNoUse.Checked = true;
            }
            //個別消去
            else if (stBSet.DeleteTimer == "1")
            {
                this.rdbDeleteTimerOne.Checked = true;
            }
            //一括消去
            else
            {
                // The bulk branch is the catch-all, so an unexpected stored value also opens the
                // bulk panel.
                this.rdbDeleteTimerAll.Checked = true;
            }

            //個別消去
            if (ProgramBase.ToInt(stBSet.IndivisualDelete, 1) != 255)
            {
                // 255 in IndivisualDelete is shown as 1; any other value is assigned to the
                // control as read.
                this.udDeleteTimerOne.Value = ProgramBase.ToInt(stBSet.IndivisualDelete, 1);
            }
            else
            {
                // The value 255 is replaced by 1 so the control shows a usable count.
                this.udDeleteTimerOne.Value = 1;
            }

            //消去タイマー時刻１
            if (ProgramBase.ToInt(stBSet.BulkDeleteHour1, 255) != 255)
            {
                // An hour of 255 marks an unused slot. Otherwise the box is ticked and the picker
                // is set by parsing "hour:minute:0". Stored "7" and "30" parse to 07:30, and only
                // Hour and Minute are read back in SetSettingData.
                this.chbDeleteTimeAll1.Checked = true;
                // DateTime.Parse of a time-only string yields that time on the current date; the
                // date part is never stored.
                this.dtpDeleteTimeAll1.Value = DateTime.Parse(String.Format("{0}:{1}:{2}", stBSet.BulkDeleteHour1, stBSet.BulkDeleteMin1, 0));
            }
            else
            {
                this.chbDeleteTimeAll1.Checked = false;
                // An unused slot unticks the box, disables the picker explicitly and resets it to
                // midnight, so a later tick starts at 0:00.
                this.dtpDeleteTimeAll1.Enabled = false;
                this.dtpDeleteTimeAll1.Value = DateTime.Parse("0:0:0");
            }

            //消去タイマー時刻２
            if (ProgramBase.ToInt(stBSet.BulkDeleteHour2, 255) != 255)
            {
                this.chbDeleteTimeAll2.Checked = true;
                this.dtpDeleteTimeAll2.Value = DateTime.Parse(String.Format("{0}:{1}:{2}", stBSet.BulkDeleteHour2, stBSet.BulkDeleteMin2, 0));
            }
            else
            {
                this.chbDeleteTimeAll2.Checked = false;
                this.dtpDeleteTimeAll2.Enabled = false;
                this.dtpDeleteTimeAll2.Value = DateTime.Parse("0:0:0");
            }

            //消去タイマー時刻３
            if (ProgramBase.ToInt(stBSet.BulkDeleteHour3, 255) != 255)
            {
                this.chbDeleteTimeAll3.Checked = true;
                this.dtpDeleteTimeAll3.Value = DateTime.Parse(String.Format("{0}:{1}:{2}", stBSet.BulkDeleteHour3, stBSet.BulkDeleteMin3, 0));
            }
            else
            {
                this.chbDeleteTimeAll3.Checked = false;
                this.dtpDeleteTimeAll3.Enabled = false;
                this.dtpDeleteTimeAll3.Value = DateTime.Parse("0:0:0");
            }

            //緊急時一括消去
            if (stBSet.EmergencyAllDelete == "1")
            {
                // Emergency bulk delete, alarm message and operation guide each use the same "1"
                // or other mapping onto a radio pair.
                this.rdbEmergencyDeleteTrue.Checked = true;
            }
            else
            {
                this.rdbEmergencyDeleteFalse.Checked = true;
            }

            //選択アラームメッセージの使用
            if (stBSet.SelectAlarmUse == "1")
            {
                this.rdbSelectAlarmUseTrue.Checked = true;
            }
            else
            {
                this.rdbSelectAlarmUseFalse.Checked = true;
            }

            //操作案内メッセージの使用
            if (stBSet.OperatGuideUse == "1")
            {
                this.rdbSelectGuideUseTrue.Checked = true;
            }
            else
            {
                this.rdbSelectGuideUseFalse.Checked = true;
            }

            //選択信号
            if (stBSet.SelectSignalDigits == "1")
            {
                // Any value other than "1" selects two digits. The nine signal texts loaded below
                // are assigned directly, which MaxLength does not limit, so over-long stored
                // values reach UpdateSettingData unchanged.
                this.rdbSelectSignalSingle.Checked = true;
            }
            else
            {
                this.rdbSelectSignalDouble.Checked = true;
            }

            //前の案内
            this.txbPrevious.Text = stBSet.Command1;
            //繰り返し
            this.txbRepeat.Text = stBSet.Command2;
            //次の案内
            this.txbNext.Text = stBSet.Command3;
            //案内の冒頭
            this.txbTop.Text = stBSet.Command4;
            //早くする使用
            if (stBSet.FastPlaybackUse == "1")
            {
                // The fast-play group is enabled here as well as through the checkbox handler.
                // Command5 to Command9 are loaded whether or not it is enabled.
                this.chbFastPlay.Checked = true;
                this.gbxFastPlay.Enabled = true;
            }
            else
            {
                this.chbFastPlay.Checked = false;
                this.gbxFastPlay.Enabled = false;
            }
            //早くする
            this.txbFast.Text = stBSet.Command5;
            //遅くする
            this.txbLate.Text = stBSet.Command6;
            //等倍
            this.txbNormal.Text = stBSet.Command7;
            //防災案内
            this.txbBosaiGuide.Text = stBSet.Command8;
            //通常案内
            this.txbNormalGuide.Text = stBSet.Command9;
        }
        #endregion

        #region "G_SetData"

        /// <summary>
        /// 構造体に設定値をセットします
        /// </summary>
        /// <param name="stBSet"></param>
        private void SetSettingData(ref stBSetting stBSet)
        {
            string strMessage = string.Empty;
            // Copies every control into the struct. BousaiGuideTime 300, SelectGuideUse 1 and both
            // SelectDisable times 0 are fixed values not taken from any control. blnMessage is
            // reset to true before each box it tests.
            bool blnMessage = true;

            //防災案内案内時間
            stBSet.BousaiGuideTime = 300.ToString();
            //操作案内の使用
            stBSet.SelectGuideUse = 1.ToString();
            //選択不能時間　開始時刻
            stBSet.SelectDisableStartTime = 0.ToString();
            //選択不能時間　終了時刻
            stBSet.SelectDisableEndTime = 0.ToString();

            //録音数
            stBSet.RecCount = this.nudBosaiRecordMax.Value.ToString();

            //タイムスタンプの使用
            if (this.rdbTimeStampUseTrue.Checked)
            {
                // Radio pairs are stored as "1" for the True choice and "0" otherwise, the reverse
                // of the mapping in DispSettngData.
                stBSet.TimeStampUse = "1";
            }
            else
            {
                stBSet.TimeStampUse = "0";
            }
            //防災案内録音方法
            if (this.rdbBosaiRecordPC.Checked)
            {
                // "1" for PC recording and "0" for recording on the machine.
                stBSet.BousaiRecMethod = "1";
            }
            else
            {
                stBSet.BousaiRecMethod = "0";
            }
            //録音開始設定
            stBSet.RecStart = this.nudRecordStartDelay.Value.ToString();
            //防災案内録音優先
            if (this.rdbBosaiRecordPritorityTrue.Checked)
            {
                stBSet.BousaiRecPriority = "1";
            }
            else
            {
                stBSet.BousaiRecPriority = "0";
            }

            //消去タイマー
            //消去タイマー　使用しない
            if (this.rdbDeleteTimerNoUse.Checked)
            {
                // No-use mode stores "0" but still saves the individual-delete count from the
                // control. All six bulk fields are set to 255, which UpdateSettingData turns into
                // "255:255" and skips.
                stBSet.DeleteTimer = "0";

                stBSet.IndivisualDelete = this.udDeleteTimerOne.Value.ToString();
                stBSet.BulkDeleteHour1 = 255.ToString();
                stBSet.BulkDeleteMin1 = 255.ToString();
                stBSet.BulkDeleteHour2 = 255.ToString();
                stBSet.BulkDeleteMin2 = 255.ToString();
                stBSet.BulkDeleteHour3 = 255.ToString();
                stBSet.BulkDeleteMin3 = 255.ToString();
            }
            //消去タイマー　個別消去
            else if (this.rdbDeleteTimerOne.Checked)
            {
                // Individual mode stores "1"; the bulk slots are cleared to 255 as in no-use mode.
                stBSet.DeleteTimer = "1";

                stBSet.IndivisualDelete = this.udDeleteTimerOne.Value.ToString();
                stBSet.BulkDeleteHour1 = 255.ToString();
                stBSet.BulkDeleteMin1 = 255.ToString();
                stBSet.BulkDeleteHour2 = 255.ToString();
                stBSet.BulkDeleteMin2 = 255.ToString();
                stBSet.BulkDeleteHour3 = 255.ToString();
                stBSet.BulkDeleteMin3 = 255.ToString();
            }
            //消去タイマー　一括消去
            else
            {
                // Bulk mode stores "2". Each slot takes the picker's hour and minute if its
                // checkbox is ticked, and 255 otherwise.
                stBSet.DeleteTimer = "2";

                stBSet.IndivisualDelete = this.udDeleteTimerOne.Value.ToString();
                //消去タイマー　一括消去　時刻１
                if (this.chbDeleteTimeAll1.Checked)
                {
                    // Hour and Minute are stored as plain integers without padding, so 07:05
                    // becomes "7" and "5"; seconds are dropped.
                    stBSet.BulkDeleteHour1 = this.dtpDeleteTimeAll1.Value.Hour.ToString();
                    stBSet.BulkDeleteMin1 = this.dtpDeleteTimeAll1.Value.Minute.ToString();
                }
                else
                {
                    stBSet.BulkDeleteHour1 = 255.ToString();
                    stBSet.BulkDeleteMin1 = 255.ToString();
                }
                //消去タイマー　一括消去　時刻２
                if (this.chbDeleteTimeAll2.Checked)
                {
                    stBSet.BulkDeleteHour2 = this.dtpDeleteTimeAll2.Value.Hour.ToString();
                    stBSet.BulkDeleteMin2 = this.dtpDeleteTimeAll2.Value.Minute.ToString();
                }
                else
                {
                    stBSet.BulkDeleteHour2 = 255.ToString();
                    stBSet.BulkDeleteMin2 = 255.ToString();
                }
                //消去タイマー　一括消去　時刻３
                if (this.chbDeleteTimeAll3.Checked)
                {
                    stBSet.BulkDeleteHour3 = this.dtpDeleteTimeAll3.Value.Hour.ToString();
                    stBSet.BulkDeleteMin3 = this.dtpDeleteTimeAll3.Value.Minute.ToString();
                }
                else
                {
                    stBSet.BulkDeleteHour3 = 255.ToString();
                    stBSet.BulkDeleteMin3 = 255.ToString();
                }
            }

            //緊急時一括消去
            if (this.rdbEmergencyDeleteTrue.Checked)
            {
                // Emergency delete, alarm message and operation guide each store "1" or "0" from
                // their True radio.
                stBSet.EmergencyAllDelete = "1";
            }
            else
            {
                stBSet.EmergencyAllDelete = "0";
            }
            //選択アラームメッセージの使用
            if (this.rdbSelectAlarmUseTrue.Checked)
            {
                stBSet.SelectAlarmUse = "1";
            }
            else
            {
                stBSet.SelectAlarmUse = "0";
            }
            //操作案内メッセージの使用
            if (this.rdbSelectGuideUseTrue.Checked)
            {
                stBSet.OperatGuideUse = "1";
            }
            else
            {
                stBSet.OperatGuideUse = "0";
            }
            //選択信号
            if (this.rdbSelectSignalSingle.Checked)
            {
                // The digit setting is stored as "1" or "2"; UpdateSettingData compares it only
                // against "1".
                stBSet.SelectSignalDigits = "1";
            }
            else
            {
                stBSet.SelectSignalDigits = "2";
            }
            //前の案内
            stBSet.Command1 = this.txbPrevious.Text;
            //繰り返し
            stBSet.Command2 = this.txbRepeat.Text;
            //次の案内
            stBSet.Command3 = this.txbNext.Text;
            //案内の冒頭
            stBSet.Command4 = this.txbTop.Text;
            //早くする使用
            if (this.chbFastPlay.Checked)
            {
                // With fast playback on, the three boxes are copied exactly as typed, blanks
                // included, and validated later in UpdateSettingData.
                stBSet.FastPlaybackUse = "1";
                //早くする
                stBSet.Command5 = this.txbFast.Text;
                //遅くする
                stBSet.Command6 = this.txbLate.Text;
                //等倍
                stBSet.Command7 = this.txbNormal.Text;
            }
            else
            {
                stBSet.FastPlaybackUse = "0";
                //早くする
                blnMessage = true;
                // With fast playback off, each box is scanned character by character. Text made
                // only of 0-9, '*' and '#', including empty text where the loop never runs, is
                // kept as is. Any other character causes the default to be used.
                for (int j = 0; j < this.txbFast.Text.Length; j++)
                {
                    //数値と#と*を除く文字列が存在するか＝半角文字列のみチェック
                    if (!Regex.IsMatch(this.txbFast.Text.Substring(j, 1), @"^[0-9*#]$", RegexOptions.Singleline))
                    {
                        stBSet.Command5 = this.txbFast.Text;
                        blnMessage = false;
                        break;
                    }
                }
                // blnMessage still true means every character passed, so the typed text is stored.
                if (blnMessage)
                {
                    stBSet.Command5 = this.txbFast.Text;
                }
                else
                {
                    // Both the box and the struct get "#9", so the screen shows the value that is
                    // saved. For example, "a" becomes "#9" while "#9" or "" is kept.
                    this.txbFast.Text = "#9";
                    stBSet.Command5 = "#9";
                }

                //遅くする
                blnMessage = true;
                for (int j = 0; j < this.txbLate.Text.Length; j++)
                {
                    //数値と#と*を除く文字列が存在するか＝半角文字列のみチェック
                    if (!Regex.IsMatch(this.txbLate.Text.Substring(j, 1), @"^[0-9*#]$", RegexOptions.Singleline))
                    {
                        stBSet.Command6 = this.txbLate.Text;
                        blnMessage = false;
                        break;
                    }
                }
                if (blnMessage)
                {
                    stBSet.Command6 = this.txbLate.Text;
                }
                else
                {
                    // The late signal falls back to "#7" under the same rule.
                    this.txbLate.Text = "#7";
                    stBSet.Command6 = "#7";
                }

                //等倍
                blnMessage = true;
                for (int j = 0; j < this.txbNormal.Text.Length; j++)
                {
                    //数値と#と*を除く文字列が存在するか＝半角文字列のみチェック
                    if (!Regex.IsMatch(this.txbNormal.Text.Substring(j, 1), @"^[0-9*#]$", RegexOptions.Singleline))
                    {
                        stBSet.Command7 = this.txbNormal.Text;
                        blnMessage = false;
                        break;
                    }
                }
                if (blnMessage)
                {
                    stBSet.Command7 = this.txbNormal.Text;
                }
                else
                {
                    // The normal-speed signal falls back to "#8" under the same rule.
                    this.txbNormal.Text = "#8";
                    stBSet.Command7 = "#8";
                }
            }
            //防災案内
            //MF選択
            if (ProgramBase._stInitSelect.ActMode == ActionMode.TS500B_Select)
            {
                // In TS500B_Select mode both guide signals are copied as typed; UpdateSettingData
                // then rejects blanks and bad characters.
                stBSet.Command8 = this.txbBosaiGuide.Text;
                //通常案内
                stBSet.Command9 = this.txbNormalGuide.Text;
            }
            else
            {
                // In other modes the guide boxes get the same character scan as the fast-play
                // boxes. Valid or empty text is kept; otherwise the disaster-guidance signal
                // becomes "*1".
                blnMessage = true;
                for (int j = 0; j < this.txbBosaiGuide.Text.Length; j++)
                {
                    //数値と#と*を除く文字列が存在するか＝半角文字列のみチェック
                    if (!Regex.IsMatch(this.txbBosaiGuide.Text.Substring(j, 1), @"^[0-9*#]$", RegexOptions.Singleline))
                    {
                        stBSet.Command8 = this.txbBosaiGuide.Text;
                        blnMessage = false;
                        break;
                    }
                }
                if (blnMessage)
                {
                    stBSet.Command8 = this.txbBosaiGuide.Text;
                }
                else
                {
                    // The replacement is written to the text box too, so a later save reads "*1"
                    // from it.
                    this.txbBosaiGuide.Text = "*1";
                    stBSet.Command8 = "*1";
                }

                //通常案内
                blnMessage = true;
                // The normal-guidance signal follows the same scan, with "*0" as its fallback.
                for (int j = 0; j < this.txbNormalGuide.Text.Length; j++)
                {
                    //数値と#と*を除く文字列が存在するか＝半角文字列のみチェック
                    {
                        if (!Regex.IsMatch(this.txbNormalGuide.Text.Substring(j, 1), @"^[0-9*#]$", RegexOptions.Singleline))
                        {
                            stBSet.Command9 = this.txbNormalGuide.Text;
                            blnMessage = false;
                            break;
                        }
                    }
                }
                if (blnMessage)
                {
                    stBSet.Command9 = this.txbNormalGuide.Text;
                }
                else
                {
                    // Both the box and the struct receive "*0" when any character is outside 0-9,
                    // '*' and '#'.
                    this.txbNormalGuide.Text = "*0";
                    stBSet.Command9 = "*0";
                }
            }
        }

        #endregion

        #endregion
        #endregion
    }
}
