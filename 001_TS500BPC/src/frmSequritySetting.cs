/*
 * Edits the password-security settings held in ProgramBase._stSequrity: a master password, two
 * optional user accounts with their own passwords and thirteen permission flags each, a validity
 * period in days and a logoff time. On load, DispSequrityData copies the shared settings into the
 * controls and decrypts the stored hex passwords, and the CheckedChanged handlers are then run by
 * hand so the enabled states match the loaded values. The register button runs UpdateCheck and
 * then UpdateSequrityData. UpdateSequrityData starts from the shared settings, lets
 * SetSequrityData overwrite them from the controls and encrypt the passwords, writes them through
 * CSettingLogic.UpdateSequrity and shows the result again. The permission boxes of each user are
 * linked: checking flag 1 turns on flags 2, 4 and 11, and clearing flag 2, 3, 4 or 11 clears flag
 * 1. Flags and switches are written as the strings "1" and "0".
 */
using System;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Logic;
using TS_500PC.Share;

namespace TS_500PC
{
    public partial class frmSequritySetting : frmWinProcBase
    {
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public frmSequritySetting()
		{
			// InitializeComponent must run first, because the lines below rearrange the designer's
			// layout of both permission groups. Any position, caption or tab order set in the
			// designer for these boxes is overridden here.
			this.InitializeComponent();

            // The two extra permission boxes are made visible here. With the new Top values below,
            // all thirteen boxes fit inside the 373-pixel-high group box; the designer's tops of
            // 370 and 392 would put them at or past its lower edge.
            this.chbUser1Auth12.Visible = true;
            this.chbUser1Auth13.Visible = true;

            // ﾕｰｻﾞｰ1のチェックボックス
            this.chbUser1Auth3.Text = "防災案内";
            // Auth3 and Auth8 get shorter captions, and Auth3 moves from third place to eleventh.
            // The boxes are stacked 21 pixels apart, from 94 down to 346 (94 + 12 × 21), so a box
            // added to this list needs the next step of 21.
            this.chbUser1Auth8.Text = "応答";
            this.chbUser1Auth1.Top = 94;
            this.chbUser1Auth2.Top = 115;
            this.chbUser1Auth4.Top = 136;
            this.chbUser1Auth5.Top = 157;
            this.chbUser1Auth6.Top = 178;
            this.chbUser1Auth7.Top = 199;
            this.chbUser1Auth8.Top = 220;
            this.chbUser1Auth9.Top = 241;
            this.chbUser1Auth10.Top = 262;
            this.chbUser1Auth11.Top = 283;
            this.chbUser1Auth3.Top = 304;
            this.chbUser1Auth12.Top = 325;
            this.chbUser1Auth13.Top = 346;
            // TabIndex is renumbered in the same order as the new Top values, so tabbing follows
            // the visual order. Auth13 takes 120, which only places it after every other box in
            // the group.
            this.chbUser1Auth4.TabIndex = 10;
            this.chbUser1Auth5.TabIndex = 11;
            this.chbUser1Auth6.TabIndex = 12;
            this.chbUser1Auth7.TabIndex = 13;
            this.chbUser1Auth8.TabIndex = 14;
            this.chbUser1Auth9.TabIndex = 15;
            this.chbUser1Auth10.TabIndex = 16;
            this.chbUser1Auth11.TabIndex = 17;
            this.chbUser1Auth3.TabIndex = 18;
            this.chbUser1Auth12.TabIndex = 19;
            this.chbUser1Auth13.TabIndex = 120;

            // ﾕｰｻﾞｰ2のチェックボックス
            this.chbUser2Auth12.Visible = true;
            this.chbUser2Auth13.Visible = true;

            this.chbUser2Auth3.Text = "防災案内";
            this.chbUser2Auth8.Text = "応答";
            this.chbUser2Auth1.Top = 94;
            this.chbUser2Auth2.Top = 115;
            this.chbUser2Auth4.Top = 136;
            this.chbUser2Auth5.Top = 157;
            this.chbUser2Auth6.Top = 178;
            this.chbUser2Auth7.Top = 199;
            this.chbUser2Auth8.Top = 220;
            this.chbUser2Auth9.Top = 241;
            this.chbUser2Auth10.Top = 262;
            this.chbUser2Auth11.Top = 283;
            this.chbUser2Auth3.Top = 304;
            this.chbUser2Auth12.Top = 325;
            this.chbUser2Auth13.Top = 346;
            this.chbUser2Auth4.TabIndex = 10;
            this.chbUser2Auth5.TabIndex = 11;
            this.chbUser2Auth6.TabIndex = 12;
            this.chbUser2Auth7.TabIndex = 13;
            this.chbUser2Auth8.TabIndex = 14;
            this.chbUser2Auth9.TabIndex = 15;
            this.chbUser2Auth10.TabIndex = 16;
            this.chbUser2Auth11.TabIndex = 17;
            this.chbUser2Auth3.TabIndex = 18;
            this.chbUser2Auth12.TabIndex = 19;
            this.chbUser2Auth13.TabIndex = 120;
        }


        /// <summary>
        /// ﾌｫｰﾑｵｰﾌﾟﾝ
        /// </summary>
        private void frmSecuritySetting_Load(object sender, EventArgs e)
        {
			// Every control is filled from the shared settings first. The handler calls that
			// follow are needed because assigning Checked its current value raises no
			// CheckedChanged, so without them the enabled state of the validity and logoff
			// controls could stay as the designer set it.
			this.DispSequrityData(ProgramBase._stSequrity);

            // 有効期限のチェック状態により、画面制御
            this.chbPassExpiration_CheckedChanged(sender, e);

            // 無操作時にログオフのチェック状態により、画面制御
            this.chbLogoffTime_CheckedChanged(sender, e);

            // 日指定ﾗｼﾞｵの状態により、画面制御
            this.rdbPassExpirationDay_CheckedChanged(sender, e);

            // 月指定ﾗｼﾞｵの状態により、画面制御
            this.rdbPassExpirationMonth_CheckedChanged(sender, e);
        }

        /// <summary>
        /// 「閉じる」ﾎﾞﾀﾝｲﾍﾞﾝﾄ
		/// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // The form is hidden first and then closed without saving. Unlike btnMachineSet_Click,
            // this leaves NextForm unchanged.
            this.Visible = false;
            this.Close();
        }

        /// <summary>
        /// 「登録」ﾎﾞﾀﾝｲﾍﾞﾝﾄ
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            // ret chains three steps: validation, then writing, then the confirmation. Each step
            // runs only if the one before it returned true, and a failed check or write has
            // already shown its own message. Before validation, the day spinner's Value is written
            // back into its Text, so the display matches the number SetSequrityData reads.
            bool ret = true;

            // 有効期限日数の編集時の表示対応
            this.upPassExpirationDay.Text = this.upPassExpirationDay.Value.ToString();
           
            // 入力可否ﾁｪｯｸ
            if (ret) ret = this.UpdateCheck();

            // 書き込み
            if (ret) ret = this.UpdateSequrityData();

            // 登録完了通知
            if (ret)
            {
                // Reached only when UpdateSequrityData returned true, which means the settings
                // were written and shown on the form again.
                MessageBox.Show("登録しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }

        /// <summary>
        /// ﾊﾟｽﾜｰﾄﾞ機能を使用するのﾁｪｯｸｲﾍﾞﾝﾄ
        /// </summary>
        private void chbPassUse_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling or disabling gpbSequrity also affects every control inside it, including
            // both user groups, their password boxes and the day spinner. The logoff and month
            // controls sit directly on the form and are not affected.
            if (this.chbPassUse.Checked)
            {
                // ﾊﾟｽﾜｰﾄﾞ機能を使用するにﾁｪｯｸを入れたら入力可とする
                this.gpbSequrity.Enabled = true;
            }
            else
            {
                // ﾊﾟｽﾜｰﾄﾞ機能を使用するのﾁｪｯｸを外したら入力不可とする
                this.gpbSequrity.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// 無操作時にログオフするのﾁｪｯｸｲﾍﾞﾝﾄ
        /// </summary>
        private void chbLogoffTime_CheckedChanged(object sender, EventArgs e)
        {
            // Only the spinner's enabled state follows this box and its value is kept.
            // SetSequrityData looks at Checked to decide whether to store the spinner value or
            // "0".
            if (this.chbLogoffTime.Checked)
            {
                // 無操作時にログオフするにﾁｪｯｸを入れたら入力可とする
                this.upLogoffTime.Enabled = true;
            }
            else
            {
                // 無操作時にログオフするのﾁｪｯｸを外したら入力不可とする
                this.upLogoffTime.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// パスワードに有効期限を設けるのﾁｪｯｸｲﾍﾞﾝﾄ
        /// </summary>
        private void chbPassExpiration_CheckedChanged(object sender, EventArgs e)
        {
            // All four validity controls are switched together first. The two radio handlers then
            // run, so that with validity on only the spinner of the checked radio stays enabled.
            // Without these calls, checking this box would leave both spinners enabled.
            if (this.chbPassExpiration.Checked)
            {
                // パスワードに有効期限を設けるにﾁｪｯｸを入れたら入力可とする
                this.rdbPassExpirationDay.Enabled = true;
                this.upPassExpirationDay.Enabled = true;
                this.rdbPassExpirationMonth.Enabled = true;
                this.upPassExpirationMonth.Enabled = true;
            }
            else
            {
                // パスワードに有効期限を設けるのﾁｪｯｸを外したら入力不可とする
                this.rdbPassExpirationDay.Enabled = false;
                this.upPassExpirationDay.Enabled = false;
                this.rdbPassExpirationMonth.Enabled = false;
                this.upPassExpirationMonth.Enabled = false;
            }

            // 日指定ﾗｼﾞｵの状態により、表示を切り替える
            this.rdbPassExpirationDay_CheckedChanged(sender, e);

            // 月指定ﾗｼﾞｵの状態により、表示を切り替える
            this.rdbPassExpirationMonth_CheckedChanged(sender, e);
            return;

        }

        /// <summary>
        /// 日指定ﾗｼﾞｵｲﾍﾞﾝﾄ
        /// </summary>
        private void rdbPassExpirationDay_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing happens here while this radio is unchecked, which leaves the spinners to the
            // month handler or to chbPassExpiration_CheckedChanged. With validity off, both
            // spinners are disabled whatever the radio state.
            if (this.rdbPassExpirationDay.Checked)
            {
                // ﾁｪｯｸ状態の場合

                if (this.chbPassExpiration.Checked)
                {
                    // 有効期限側のﾁｪｯｸがﾁｪｯｸ状態の場合

                    // 日指定側を入力可とする
                    this.upPassExpirationDay.Enabled = true;

                    // 月指定側を入力不可とする
                    this.upPassExpirationMonth.Enabled = false;
                }
                else
                {
                    // 有効期限側のﾁｪｯｸが未ﾁｪｯｸ状態の場合

                    // 日指定側を入力不可とする
                    this.upPassExpirationDay.Enabled = false;

                    // 月指定側を入力不可とする
                    this.upPassExpirationMonth.Enabled = false;
                }
            }

            return;
        }

        /// <summary>
        /// 月指定ﾗｼﾞｵｲﾍﾞﾝﾄ
        /// </summary>
        private void rdbPassExpirationMonth_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors the day-radio handler: with this radio checked and validity on, only
            // the month spinner is enabled. This radio sits directly on the form while the day
            // radio sits inside gpbSequrity. Because they are in different containers, checking
            // one does not clear the other.
            if (this.rdbPassExpirationMonth.Checked)
            {
                // ﾁｪｯｸ状態の場合

                if (this.chbPassExpiration.Checked)
                {
                    // 有効期限側のﾁｪｯｸがﾁｪｯｸ状態の場合

                    // 日指定側を入力不可とする
                    this.upPassExpirationDay.Enabled = false;

                    // 月指定側を入力可とする
                    this.upPassExpirationMonth.Enabled = true;
                }
                else
                {
                    // 有効期限側のﾁｪｯｸが未ﾁｪｯｸ状態の場合

                    // 日指定側を入力不可とする
                    this.upPassExpirationDay.Enabled = false;

                    // 月指定側を入力不可とする
                    this.upPassExpirationMonth.Enabled = false;
                }
            }

            return;
        }

        /// <summary>
        /// ﾕｰｻﾞｰ1のﾁｪｯｸボックスイベント
        /// </summary>
        private void chbUser1_CheckedChanged(object sender, EventArgs e)
        {
            // The user's group box follows this check box. Disabling the group disables its
            // password boxes and permission flags together, but their contents remain until
            // SetSequrityData clears the password boxes of an unused user.
            if (this.chbUser1.Checked)
            {
                this.gpbUser1.Enabled = true;
            }
            else
            {
                this.gpbUser1.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// ﾕｰｻﾞｰ2のﾁｪｯｸボックスイベント
        /// </summary>
        private void chbUser2_CheckedChanged(object sender, EventArgs e)
        {
            // The same rule applies to user 2. DispSequrityData also sets gpbUser2.Enabled
            // directly, because assigning an unchanged Checked value raises no event.
            if (this.chbUser2.Checked)
            {
                this.gpbUser2.Enabled = true;
            }
            else
            {
                this.gpbUser2.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// ﾎﾞﾀﾝｲﾍﾞﾝﾄ装置情報登録
        /// </summary>
        private void btnMachineSet_Click(object sender, EventArgs e)
        {
            // Records the machine-settings tab in NextForm, which is inherited from
            // frmWinProcBase, and closes without saving. Edits not yet registered on this form are
            // dropped.
            this.NextForm = TabForm.MACHINE_SETTING;
            this.Close();
            return;
        }

        /// <summary>
        /// ﾎﾞﾀﾝｲﾍﾞﾝﾄﾊﾞｰｼﾞｮﾝ情報
        /// </summary>
        private void btnVersion_Click(object sender, EventArgs e)
        {
            // using disposes the version dialog once ShowDialog returns. Passing this makes this
            // form its owner while the dialog is modal.
            using (frmSystemInfo dlg = new frmSystemInfo(false))
            {
                dlg.ShowDialog(this);
            }
            return;
        }

        /// <summary>
        /// マスターパスワード機能と機能操作範囲(音声)のﾁｪｯｸｲﾍﾞﾝﾄ
        /// </summary>
        private void chbUser1Auth1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking flag 1 turns on flags 2, 4 and 11. Their handlers act only on clearing, so
            // these assignments start no loop. Flag 3 is not turned on here, although clearing it
            // clears flag 1. Clearing flag 1 changes no other box.
            if (this.chbUser1Auth1.Checked)
            {
                this.chbUser1Auth2.Checked = true;
                this.chbUser1Auth4.Checked = true;
                this.chbUser1Auth11.Checked = true;
            }

            return;
        }

        /// <summary>
        /// マスターパスワード機能と機能操作範囲(音声)のﾁｪｯｸｲﾍﾞﾝﾄ
        /// </summary>
        private void chbUser2Auth1_CheckedChanged(object sender, EventArgs e)
        {
            // The same rule for user 2, acting only on the chbUser2Auth boxes.
            if (this.chbUser2Auth1.Checked)
            {
                this.chbUser2Auth2.Checked = true;
                this.chbUser2Auth4.Checked = true;
                this.chbUser2Auth11.Checked = true;
            }

            return;
        }

        #region ﾕｰｻﾞｰ1のﾁｪｯｸﾎﾞｯｸｽのﾁｪｯｸｲﾍﾞﾝﾄ
        /// --------------------------------------------------------------
        /// <summary>
        /// 音声関連のﾁｪｯｸボックス状態で画面制御します。
        /// </summary>
        /// <remarks>
        /// マスターパスワード機能も外します。
        /// </remarks>
        /// --------------------------------------------------------------
        private void chbUser1Auth2_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing flag 2 clears flag 1. Flags 4 and 11 stay as they are, because
            // chbUser1Auth1_CheckedChanged acts only on checking. Example: with flags 1, 2, 4 and
            // 11 on, unticking 2 turns 1 off while 4 and 11 stay on.
            if (! this.chbUser1Auth2.Checked)
            {
                this.chbUser1Auth1.Checked = false;
            }

            return;
        }


        /// --------------------------------------------------------------
        /// <summary>
        /// スケジュールのﾁｪｯｸボックス状態で画面制御します。
        /// </summary>
        /// <remarks>
        /// マスターパスワード機能も外します。
        /// </remarks>
        /// --------------------------------------------------------------
        private void chbUser1Auth3_CheckedChanged(object sender, EventArgs e)
        {
            // The same rule for flag 3, which the constructor relabels and moves to eleventh place
            // on screen.
            if (!this.chbUser1Auth3.Checked)
            {
                this.chbUser1Auth1.Checked = false;
            }

            return;
        }

        /// --------------------------------------------------------------
        /// <summary>
        /// 設定のﾁｪｯｸボックス状態で画面制御します。
        /// </summary>
        /// <remarks>
        /// マスターパスワード機能も外します。
        /// </remarks>
        /// --------------------------------------------------------------
        private void chbUser1Auth4_CheckedChanged(object sender, EventArgs e)
        {
            // The same rule for flag 4, which is one of the three flags that checking flag 1 turns
            // on.
            if (!this.chbUser1Auth4.Checked)
            {
                this.chbUser1Auth1.Checked = false;
            }

            return;
        }

        /// --------------------------------------------------------------
        /// <summary>
        /// PC設定のﾁｪｯｸボックス状態で画面制御します。
        /// </summary>
        /// <remarks>
        /// マスターパスワード機能も外します。
        /// </remarks>
        /// --------------------------------------------------------------
        private void chbUser1Auth11_CheckedChanged(object sender, EventArgs e)
        {
            // The same rule for flag 11. With flags 2, 3 and 4, this makes four flags whose
            // clearing clears flag 1.
            if (!this.chbUser1Auth11.Checked)
            {
                this.chbUser1Auth1.Checked = false;
            }

            return;
        }
        #endregion

        #region ﾕｰｻﾞｰ2のﾁｪｯｸﾎﾞｯｸｽのﾁｪｯｸｲﾍﾞﾝﾄ
        /// --------------------------------------------------------------
        /// <summary>
        /// 音声関連のﾁｪｯｸボックス状態で画面制御します。
        /// </summary>
        /// <remarks>
        /// マスターパスワード機能も外します。
        /// </remarks>
        /// --------------------------------------------------------------
        private void chbUser2Auth2_CheckedChanged(object sender, EventArgs e)
        {
            // User 2 version: clearing flag 2 clears user 2's flag 1 only.
            if (!this.chbUser2Auth2.Checked)
            {
                this.chbUser2Auth1.Checked = false;
            }

            return;
        }

        /// --------------------------------------------------------------
        /// <summary>
        /// スケジュールのﾁｪｯｸボックス状態で画面制御します。
        /// </summary>
        /// <remarks>
        /// マスターパスワード機能も外します。
        /// </remarks>
        /// --------------------------------------------------------------
        private void chbUser2Auth3_CheckedChanged(object sender, EventArgs e)
        {
            // User 2 version for flag 3, which is moved on screen the same way as user 1's.
            if (!this.chbUser2Auth3.Checked)
            {
                this.chbUser2Auth1.Checked = false;
            }

            return;
        }

        /// --------------------------------------------------------------
        /// <summary>
        /// 設定のﾁｪｯｸボックス状態で画面制御します。
        /// </summary>
        /// <remarks>
        /// マスターパスワード機能も外します。
        /// </remarks>
        /// --------------------------------------------------------------
        private void chbUser2Auth4_CheckedChanged(object sender, EventArgs e)
        {
            // User 2 version for flag 4.
            if (!this.chbUser2Auth4.Checked)
            {
                this.chbUser2Auth1.Checked = false;
            }

            return;
        }

        /// --------------------------------------------------------------
        /// <summary>
        /// PC設定のﾁｪｯｸボックス状態で画面制御します。
        /// </summary>
        /// <remarks>
        /// マスターパスワード機能も外します。
        /// </remarks>
        /// --------------------------------------------------------------
        private void chbUser2Auth11_CheckedChanged(object sender, EventArgs e)
        {
            // User 2 version for flag 11.
            if (!this.chbUser2Auth11.Checked)
            {
                this.chbUser2Auth1.Checked = false;
            }

            return;
        }
        #endregion

        #region 無操作時にログオフするのNumericUpDownイベント

        /// --------------------------------------------------------------
        /// <summary>
        /// 値変更イベント
        /// </summary>
        /// <remarks>
        /// 編集後（前）の後処理を行う
        /// 1 ～ 30 (分)
        /// （表示を回転させる。）
        /// </remarks>
        /// --------------------------------------------------------------
        private void upLogoffTime_ValueChanged(object sender, EventArgs e)
        {
            // The designer allows 0 to 31, one step beyond each end of the 1–30 range, so the
            // arrows wrap. Stepping up from 30 gives 31, which becomes 1, and stepping down from 1
            // gives 0, which becomes 30. The reassignment raises ValueChanged once more, but the
            // new value is in range and nothing further changes. DispSequrityData assigns 0 when
            // logoff is off, and this handler shows it as 30.
            if (this.upLogoffTime.Value > 30)
            {
                this.upLogoffTime.Value = 1;
            }

            if (this.upLogoffTime.Value <= 0)
            {
                this.upLogoffTime.Value = 30;
            }
            return;
        }
        #endregion

        #region パスワードに有効期限を設けるのNumericUpDown(日)イベント
        /// --------------------------------------------------------------
        /// <summary>
        /// 値変更イベント
        /// </summary>
        /// <remarks>
        /// 編集後（前）の後処理を行う
        /// （表示を回転させる。）
        /// </remarks>
        /// --------------------------------------------------------------
        private void upPassExpirationDay_ValueChanged(object sender, EventArgs e)
        {
            // Wrapping of the day spinner, whose designer range is 0 to 181, is left to
            // Utility.RotateNumericValue. This path passes false, while the Enter-key path in
            // upPassExpirationDay_KeyDown passes true.
            Utility.RotateNumericValue(this.upPassExpirationDay, false);
            return;
        }

        #endregion

        #region パスワードに有効期限を設けるのNumericUpDown(月)イベント
        /// --------------------------------------------------------------
        /// <summary>
        /// 値変更イベント
        /// </summary>
        /// <remarks>
        /// 編集後（前）の後処理を行う
        /// 1 ～ 12 (月)
        /// （表示を回転させる。）
        /// </remarks>
        /// --------------------------------------------------------------
        private void upPassExpirationMonth_ValueChanged(object sender, EventArgs e)
        {
            // The designer allows 0 to 13, so stepping up from 12 reaches 13, which wraps to 1,
            // and stepping down from 1 reaches 0, which wraps to 12. The spinner is ReadOnly, so
            // its value changes only through the arrows or code.
            if (this.upPassExpirationMonth.Value > 12)
            {
                this.upPassExpirationMonth.Value = 1;
            }

            if (this.upPassExpirationMonth.Value < 1)
            {
                this.upPassExpirationMonth.Value = 12;
            }
            return;           
        }

        #endregion

        #region KeyDownイベント
        /// --------------------------------------------------------------
        /// <summary>
        /// NumericUpDown(パスワードに有効期限を設けるのNumericUpDown(日)、
        ///               月指定、日指定)のキーダウンイベント
        /// </summary>
        /// <remarks>
        /// Enterキー押下時のみ回転表示をする
        /// </remarks>
        /// --------------------------------------------------------------
        private void upPassExpirationDay_KeyDown(object sender, KeyEventArgs e)
        {
            // Enterキー押下の場合は回転表示をする
            if (e.KeyData == Keys.Enter)
            {
                // Enter hands the spinner to Utility.RotateNumericValue with true. The cast
                // assumes this handler is attached only to NumericUpDown controls; in the designer
                // it is wired to upPassExpirationDay alone.
                Utility.RotateNumericValue((NumericUpDown)sender, true);
            }
            else
            {
                // Enterキー以外の場合、入力整理を実施
                // 入力整理でFalseの場合は、入力文字をキャンセル
                if (Utility.NumericUpDown_KeyInputCheck(e.KeyData) == false)
                {
                    // Other keys are screened by Utility.NumericUpDown_KeyInputCheck. A false
                    // result sets SuppressKeyPress, so the key never reaches the spinner's edit
                    // text.
                    e.SuppressKeyPress = true;
                }
            }
            return;
        }

        #endregion
        
        /// <summary>
        /// 装置情報タブ　マウスイベント
        /// </summary>
        #region 装置情報タブ　マウスイベント
        private void btnMachineSet_MouseEnter(object sender, EventArgs e)
        {
            // The hover image for the machine tab. MouseLeave restores the image the designer
            // sets, so the two handlers must stay a matching pair.
            this.btnMachineSet.BackgroundImage = Properties.Resources.TS500上部タブ_装置情報登録03;
            return;
        }

        private void btnMachineSet_MouseLeave(object sender, EventArgs e)
        {
            this.btnMachineSet.BackgroundImage = Properties.Resources.TS500上部タブ_装置情報登録02;
            return;
        }
        #endregion
        

        /// <summary>
        /// データ書込
        /// </summary>
        private bool UpdateSequrityData()
        {
            // stSeq starts from the shared ProgramBase._stSequrity, so fields that SetSequrityData
            // does not touch keep their current values. SetSequrityData also compares against the
            // shared day count to decide whether validity periods restart.
            stSequrity stSeq = new stSequrity();
            CSettingLogic clsSetting = new CSettingLogic();
            stSeq.init(ref stSeq);

			stSeq = ProgramBase._stSequrity;
            this.SetSequrityData(ref stSeq);

			// If the write fails, CSettingLogic's error text goes to the warning log and the user
			// sees a message. Returning false stops btnReg_Click from showing its confirmation,
			// and the entered values stay on the form.
			if (false == clsSetting.UpdateSequrity(stSeq))
            {
				ProgramBase.WriteTextLog(LogType.WARNING, 0x100, 0, string.Format("設定の書き込みに失敗しました。({0})", clsSetting.ErrorMessage));
                MessageBox.Show("設定の書き込みに失敗しました。", "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

			// After a successful write, the saved structure is shown again. This refreshes the
			// period labels with the dates SetSequrityData has just set and runs the flag cascades
			// once more.
			this.DispSequrityData(stSeq);
            return true;
        }

        /// <summary>
        /// 画面表示
        /// </summary>
        private void DispSequrityData(stSequrity stSeq)
        {
            // Every control is set from stSeq. Passwords are stored as hex text and decrypted for
            // display. The period labels show dates only when validity is on and the decrypted
            // password is non-empty; otherwise they show dashes.
            DateTime clsDate = new DateTime();

            //パスワード機能の使用
            if (stSeq.PassUse == "1")
                {
                    // Enabled is set directly as well as Checked, because an unchanged Checked
                    // value raises no CheckedChanged and chbPassUse_CheckedChanged would not run.
                    this.chbPassUse.Checked = true;
                    this.gpbSequrity.Enabled = true;
                }
                else
                {
                    this.chbPassUse.Checked = false;
                    this.gpbSequrity.Enabled = false;
                }
                //ログオフ時間　0：なし
                if (stSeq.LogoffTime == "0")
                {
                    // A stored "0" means no logoff. Assigning 0 raises ValueChanged, which wraps
                    // the display to 30, while the box stays unchecked so SetSequrityData writes
                    // "0" back.
                    this.chbLogoffTime.Checked = false;
                    this.upLogoffTime.Value = int.Parse("0");
                }
                else
                {
                    this.chbLogoffTime.Checked = true;
                    // Any other stored value is parsed as minutes. int.Parse throws on non-numeric
                    // text, and the Value setter throws ArgumentOutOfRangeException above the
                    // designer maximum of 31.
                    this.upLogoffTime.Value = int.Parse(stSeq.LogoffTime);
                }
                //パスワード有効期限
                if (stSeq.PassLimit == "1")
                {
                    // A change of Checked here runs chbPassExpiration_CheckedChanged, which also
                    // applies the radio rules. frmSecuritySetting_Load calls that handler again
                    // for the case where the value did not change.
                    this.chbPassExpiration.Checked = true;
                }
                else
                {
                    this.chbPassExpiration.Checked = false;
                }
                //有効期限
                this.rdbPassExpirationDay.Checked = true;
                // The day radio is selected on every load, just before this line. The stored day
                // count must parse as an integer within the spinner's 0–181 range, or this
                // assignment throws.
                this.upPassExpirationDay.Value = int.Parse(stSeq.PassPeriod);

                //マスターパスワード
                if (stSeq.Pass.Length == 0)
                {
                    // An empty stored string gives an empty box without calling CCryptography.
                    // Otherwise the hex text is turned into bytes and decrypted.
                    this.txbMasterPass.Text = "";
                }
                else
                {
                    Byte[] aftBytes = CCryptography.FromHexString(stSeq.Pass);
                    this.txbMasterPass.Text = CCryptography.DecryptBytes(aftBytes);
                }

                if (stSeq.PassCheck.Length == 0)
                {
                    // The confirm box is filled from its own stored value, so both boxes match
                    // after loading when the stored pair matched.
                    this.txbMasterPassCheck.Text = "";
                }
                else
                {
                    Byte[] aftBytes = CCryptography.FromHexString(stSeq.PassCheck);
                    this.txbMasterPassCheck.Text = CCryptography.DecryptBytes(aftBytes);
                }

                //パスワード有効期間
                if (this.chbPassExpiration.Checked)
                {
                    // Dates appear only when a master password exists. The stored start and end
                    // strings go through DateTime.Parse and are shown as a four-digit year and
                    // two-digit month and day, so the stored time of day is not shown.
                    if (String.IsNullOrEmpty(this.txbMasterPass.Text))
                    {
                        this.lblMasterStartDay.Text = "----/--/--";
                        this.lblMasterPeriodDay.Text = "----/--/--";
                    }
                    else
                    {
                        clsDate = DateTime.Parse(stSeq.PassPeriodStartTime);
                        this.lblMasterStartDay.Text = string.Format("{0:D4}/{1:D2}/{2:D2}",
                                                        clsDate.Year, clsDate.Month, clsDate.Day);
                        clsDate = DateTime.Parse(stSeq.PassPeriodEndTime);
                        this.lblMasterPeriodDay.Text = string.Format("{0:D4}/{1:D2}/{2:D2}",
                                                        clsDate.Year, clsDate.Month, clsDate.Day);
                    }
                }
                else
                {
                    // With validity off, dashes are shown whatever dates are stored.
                    this.lblMasterStartDay.Text = "----/--/--";
                    this.lblMasterPeriodDay.Text = "----/--/--";
                }

                //ユーザー１使用
                if (stSeq.stUser[0].UserUse == "1")
                {
                    // As with chbPassUse, Enabled is set directly in case Checked does not change.
                    this.chbUser1.Checked = true;
                    this.gpbUser1.Enabled = true;
                }
                else
                {
                    this.chbUser1.Checked = false;
                    this.gpbUser1.Enabled = false;
                }
                //ユーザー１パスワード
                if (stSeq.stUser[0].Pass.Length == 0)
                {
                    this.txbUser1Pass.Text = "";
                }
                else
                {
                    // User 1's passwords use the same empty check and hex-decrypt path as the
                    // master password.
                    Byte[] aftBytes = CCryptography.FromHexString(stSeq.stUser[0].Pass);
                    this.txbUser1Pass.Text = CCryptography.DecryptBytes(aftBytes);
                }
                

                if (stSeq.stUser[0].PassCheck.Length == 0)
                {
                    this.txbUser1PassCheck.Text = "";
                }
                else
                {
                    Byte[] aftBytes = CCryptography.FromHexString(stSeq.stUser[0].PassCheck);
                    this.txbUser1PassCheck.Text = CCryptography.DecryptBytes(aftBytes);
                }
                
                //パスワード有効期間
                if (this.chbPassExpiration.Checked)
                {
                    // User 1's period follows the same display rules, using user 1's own start and
                    // end strings.
                    if (String.IsNullOrEmpty(this.txbUser1Pass.Text))
                    {
                        this.lblUser1StartDay.Text = "----/--/--";
                        this.lblUser1PeriodDay.Text = "----/--/--";
                    }
                    else
                    {
                        clsDate = DateTime.Parse(stSeq.stUser[0].PassPeriodStartTime);
                        this.lblUser1StartDay.Text = string.Format("{0:D4}/{1:D2}/{2:D2}",
                                                        clsDate.Year, clsDate.Month, clsDate.Day);
                        clsDate = DateTime.Parse(stSeq.stUser[0].PassPeriodEndTime);
                        this.lblUser1PeriodDay.Text = string.Format("{0:D4}/{1:D2}/{2:D2}",
                                                        clsDate.Year, clsDate.Month, clsDate.Day);
                    }
                }
                else
                {
                    this.lblUser1StartDay.Text = "----/--/--";
                    this.lblUser1PeriodDay.Text = "----/--/--";
                }

                //ユーザー１メニュー
                //Auth1
                if (stSeq.stUser[0].Auth1 == "1")
                {
                    // Flags are applied in the order 1, 2, 4–11, 3, 12, 13, and each assignment
                    // can fire the cascade handlers. Example: stored flag 1 is "1" and flag 2 is
                    // "0". Checking flag 1 turns on 2, 4 and 11, and then assigning false to flag
                    // 2 clears flag 1 again. So the cascade, not the stored flags alone, decides
                    // the final state.
                    this.chbUser1Auth1.Checked = true;
                }
                else
                {
                    this.chbUser1Auth1.Checked = false;
                }
                //Auth2
                if (stSeq.stUser[0].Auth2 == "1")
                {
                    this.chbUser1Auth2.Checked = true;
                }
                else
                {
                    this.chbUser1Auth2.Checked = false;
                }
                //Auth4
                if (stSeq.stUser[0].Auth4 == "1")
                {
                    this.chbUser1Auth4.Checked = true;
                }
                else
                {
                    this.chbUser1Auth4.Checked = false;
                }
                //Auth5
                if (stSeq.stUser[0].Auth5 == "1")
                {
                    this.chbUser1Auth5.Checked = true;
                }
                else
                {
                    this.chbUser1Auth5.Checked = false;
                }
                //Auth6
                if (stSeq.stUser[0].Auth6 == "1")
                {
                    this.chbUser1Auth6.Checked = true;
                }
                else
                {
                    this.chbUser1Auth6.Checked = false;
                }
                //Auth7
                if (stSeq.stUser[0].Auth7 == "1")
                {
                    this.chbUser1Auth7.Checked = true;
                }
                else
                {
                    this.chbUser1Auth7.Checked = false;
                }
                //Auth8
                if (stSeq.stUser[0].Auth8 == "1")
                {
                    this.chbUser1Auth8.Checked = true;
                }
                else
                {
                    this.chbUser1Auth8.Checked = false;
                }
                //Auth9
                if (stSeq.stUser[0].Auth9 == "1")
                {
                    this.chbUser1Auth9.Checked = true;
                }
                else
                {
                    this.chbUser1Auth9.Checked = false;
                }
                //Auth10
                if (stSeq.stUser[0].Auth10 == "1")
                {
                    this.chbUser1Auth10.Checked = true;
                }
                else
                {
                    this.chbUser1Auth10.Checked = false;
                }
                //Auth11
                if (stSeq.stUser[0].Auth11 == "1")
                {
                    this.chbUser1Auth11.Checked = true;
                }
                else
                {
                    this.chbUser1Auth11.Checked = false;
                }

                //Auth3
                if (stSeq.stUser[0].Auth3 == "1")
                {
                    // Flag 3 is read after flag 11, matching its moved position on screen. If it
                    // goes from checked to unchecked here, flag 1 is cleared even when stored as
                    // "1".
                    this.chbUser1Auth3.Checked = true;
                }
                else
                {
                    this.chbUser1Auth3.Checked = false;
                }

				//Auth12
				if (stSeq.stUser[0].Auth12 == "1")
				{
					// Flags 12 and 13 have no handlers and are shown exactly as stored.
					this.chbUser1Auth12.Checked = true;
				}
				else
				{
					this.chbUser1Auth12.Checked = false;
				}

				//Auth13
				if (stSeq.stUser[0].Auth13 == "1")
				{
					this.chbUser1Auth13.Checked = true;
				}
				else
				{
					this.chbUser1Auth13.Checked = false;
				}

				//ユーザー２使用
				if (stSeq.stUser[1].UserUse == "1")
				{
					// User 2 is loaded the same way as user 1, from stUser[1].
					this.chbUser2.Checked = true;
					this.gpbUser2.Enabled = true;
				}
				else
				{
					this.chbUser2.Checked = false;
					this.gpbUser2.Enabled = false;
				}
				//ユーザー２パスワード
				if (stSeq.stUser[1].Pass.Length == 0)
				{
					this.txbUser2Pass.Text = "";
				}
				else
				{
					// Same hex-decrypt path as user 1, for user 2's password.
					Byte[] aftBytes = CCryptography.FromHexString(stSeq.stUser[1].Pass);
					this.txbUser2Pass.Text = CCryptography.DecryptBytes(aftBytes);
				}


				if (stSeq.stUser[1].PassCheck.Length == 0)
				{
					this.txbUser2PassCheck.Text = "";
				}
				else
				{
                    Byte[] aftBytes = CCryptography.FromHexString(stSeq.stUser[1].PassCheck);
					this.txbUser2PassCheck.Text = CCryptography.DecryptBytes(aftBytes);
				}

				//パスワード有効期間
				if (this.chbPassExpiration.Checked)
				{
                    if (String.IsNullOrEmpty(this.txbUser2Pass.Text))
                    {
						this.lblUser2StartDay.Text = "----/--/--";
						this.lblUser2PeriodDay.Text = "----/--/--";
					}
					else
					{
						// User 2's period uses the dates in stUser[1], shown only when validity is
						// on and the password box is non-empty.
						clsDate = DateTime.Parse(stSeq.stUser[1].PassPeriodStartTime);
						this.lblUser2StartDay.Text = string.Format("{0:D4}/{1:D2}/{2:D2}",
														clsDate.Year, clsDate.Month, clsDate.Day);
						clsDate = DateTime.Parse(stSeq.stUser[1].PassPeriodEndTime);
						this.lblUser2PeriodDay.Text = string.Format("{0:D4}/{1:D2}/{2:D2}",
														clsDate.Year, clsDate.Month, clsDate.Day);
					}
				}
				else
				{
					this.lblUser2StartDay.Text = "----/--/--";
					this.lblUser2PeriodDay.Text = "----/--/--";
				}

				//ユーザー２メニュー
				//Auth1
				if (stSeq.stUser[1].Auth1 == "1")
				{
					// User 2's flags are applied in the same order as user 1's, so the same
					// cascade effects apply to the chbUser2Auth boxes.
					this.chbUser2Auth1.Checked = true;
				}
				else
				{
					this.chbUser2Auth1.Checked = false;
				}
				//Auth2
				if (stSeq.stUser[1].Auth2 == "1")
				{
					this.chbUser2Auth2.Checked = true;
				}
				else
				{
					this.chbUser2Auth2.Checked = false;
				}
				//Auth4
				if (stSeq.stUser[1].Auth4 == "1")
				{
					this.chbUser2Auth4.Checked = true;
				}
				else
				{
					this.chbUser2Auth4.Checked = false;
				}
				//Auth5
				if (stSeq.stUser[1].Auth5 == "1")
				{
					this.chbUser2Auth5.Checked = true;
				}
				else
				{
					this.chbUser2Auth5.Checked = false;
				}
				//Auth6
				if (stSeq.stUser[1].Auth6 == "1")
				{
					this.chbUser2Auth6.Checked = true;
				}
				else
				{
					this.chbUser2Auth6.Checked = false;
				}
				//Auth7
				if (stSeq.stUser[1].Auth7 == "1")
				{
					this.chbUser2Auth7.Checked = true;
				}
				else
				{
					this.chbUser2Auth7.Checked = false;
				}
				//Auth8
				if (stSeq.stUser[1].Auth8 == "1")
				{
					this.chbUser2Auth8.Checked = true;
				}
				else
				{
					this.chbUser2Auth8.Checked = false;
				}
				//Auth9
				if (stSeq.stUser[1].Auth9 == "1")
				{
					this.chbUser2Auth9.Checked = true;
				}
				else
				{
					this.chbUser2Auth9.Checked = false;
				}
				//Auth10
				if (stSeq.stUser[1].Auth10 == "1")
				{
					this.chbUser2Auth10.Checked = true;
				}
				else
				{
					this.chbUser2Auth10.Checked = false;
				}
				//Auth11
				if (stSeq.stUser[1].Auth11 == "1")
				{
					this.chbUser2Auth11.Checked = true;
				}
				else
				{
					this.chbUser2Auth11.Checked = false;
				}

				//Auth3
				if (stSeq.stUser[1].Auth3 == "1")
				{
					this.chbUser2Auth3.Checked = true;
				}
				else
				{
					this.chbUser2Auth3.Checked = false;
				}

				//Auth12
				if (stSeq.stUser[1].Auth12 == "1")
				{
					this.chbUser2Auth12.Checked = true;
				}
				else
				{
					this.chbUser2Auth12.Checked = false;
				}

				//Auth13
				if (stSeq.stUser[1].Auth13 == "1")
				{
					this.chbUser2Auth13.Checked = true;
				}
				else
				{
					this.chbUser2Auth13.Checked = false;
				}

			}

        /// <summary>
        /// セキュリティー情報の値セット
        /// </summary>
        private void SetSequrityData(ref stSequrity stSeq)
        {
			// The current time fixes the start day and end day of any period that restarts below.
			// The period length comes from the day spinner.
			DateTime clsNowDate = DateTime.Now;
			DateTime clsPeriodEndDate;

			int iDays = 0;

			// The hex passwords as they were on entry are kept. After the boxes are encoded again
			// below, a changed password can be detected and its period restarted.
			string PreMasterPass	= stSeq.Pass;
			string PreUser1Pass		= stSeq.stUser[0].Pass;
            string PreUser2Pass     = stSeq.stUser[1].Pass;

			// The end is now plus the chosen number of days. One day is subtracted near the end of
			// the method so the count includes today. Example: 30 days starting on day D gives an
			// end of day D+29 at 23:59:59.
			clsPeriodEndDate = clsNowDate.AddDays(
				int.Parse(this.upPassExpirationDay.Value.ToString()));
			// Parsing the decimal's text works because the spinner has no decimal places, so 30
			// gives "30".
			iDays = int.Parse(this.upPassExpirationDay.Value.ToString());
            
            // ﾊﾟｽﾜｰﾄﾞ機能を使用する
            if (this.chbPassUse.Checked)
            {
                stSeq.PassUse = "1";
            }
            else
            {
                // With the feature off, the master and user password boxes are emptied and both
                // users are unchecked on the form itself. This happens before the encoding below,
                // so empty passwords are stored and both users are marked unused. Unchecking also
                // fires the user handlers, which disable both groups.
                stSeq.PassUse = "0";
                this.txbMasterPass.Text = "";
                this.txbMasterPassCheck.Text = "";
                this.chbUser1.Checked = false;
                this.txbUser1Pass.Text = "";
                this.txbUser1PassCheck.Text = "";
                this.chbUser2.Checked = false;
                this.txbUser2Pass.Text = "";
                this.txbUser2PassCheck.Text = "";
            }

            // 無操作時にログオフする
            if (this.chbLogoffTime.Checked)
            {
                // The minutes are stored as the spinner's text, for example "15". "0" stands for
                // off, and that is the value DispSequrityData tests.
                stSeq.LogoffTime = this.upLogoffTime.Value.ToString();
            }
            else
            {
                stSeq.LogoffTime = "0";
            }

            // パスワードに有効期限を設ける
            if (this.chbPassExpiration.Checked)
            {
                // The validity switch is stored as "1" or "0". The day count is stored whether or
                // not validity is on.
                stSeq.PassLimit = "1";
            }
            else
            {
                stSeq.PassLimit = "0";
            }

            
            // 有効期限日数
			stSeq.PassPeriod = iDays.ToString();

			//マスターパスワード
			if (this.txbMasterPass.Text.Length == 0)
			{
				// An empty box is stored as an empty string. Otherwise the text is encrypted and
				// stored as hex, which is the form DispSequrityData reads back through
				// FromHexString and DecryptBytes.
				stSeq.Pass = "";
			}
			else
			{
				Byte[] aftBytes = CCryptography.EncryptString(this.txbMasterPass.Text);
				stSeq.Pass = string.Format("{0}", CCryptography.ToHexString(aftBytes));
			}

			if (this.txbMasterPassCheck.Text.Length == 0)
			{
				// The confirm text is stored encrypted in its own field, so DispSequrityData can
				// refill both boxes.
				stSeq.PassCheck = "";
			}
			else
			{
				Byte[] aftBytes = CCryptography.EncryptString(this.txbMasterPassCheck.Text);
				stSeq.PassCheck = string.Format("{0}", CCryptography.ToHexString(aftBytes));
			}

            // このパスワードでﾕｰｻﾞｰ1使用
            if (this.chbUser1.Checked)
            {
                stSeq.stUser[0].UserUse = "1";
            }
            else
            {
                // An unused user has both password boxes cleared here, so the code below stores
                // empty passwords for that user. The permission flags are still stored from the
                // check boxes.
                stSeq.stUser[0].UserUse = "0";
                this.txbUser1Pass.Text = "";
                this.txbUser1PassCheck.Text = "";
            }

            //ユーザー１パスワード
            if (this.txbUser1Pass.Text.Length == 0)
            {
				// User 1's passwords are stored through the same empty check and encrypt-to-hex
				// path as the master password.
				stSeq.stUser[0].Pass = "";
            }
            else
            {
                Byte[] aftBytes = CCryptography.EncryptString(this.txbUser1Pass.Text);
                stSeq.stUser[0].Pass = string.Format("{0}", CCryptography.ToHexString(aftBytes));
            }

            if (this.txbUser1PassCheck.Text.Length == 0)
            {
				stSeq.stUser[0].PassCheck = "";
            }
            else
            {
                Byte[] aftBytes = CCryptography.EncryptString(this.txbUser1PassCheck.Text);
                stSeq.stUser[0].PassCheck = string.Format("{0}", CCryptography.ToHexString(aftBytes));
            }

			//ユーザー１メニュー
			//Auth1
			if (this.chbUser1Auth1.Checked)
            {
				// Each flag is stored as "1" when checked and "0" otherwise, including for an
				// unused user.
				stSeq.stUser[0].Auth1 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth1 = "0";
            }
            //Auth2
			if (this.chbUser1Auth2.Checked)
            {
				stSeq.stUser[0].Auth2 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth2 = "0";
            }
            //Auth4
			if (this.chbUser1Auth4.Checked)
            {
				stSeq.stUser[0].Auth4 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth4 = "0";
            }
            //Auth5
			if (this.chbUser1Auth5.Checked)
            {
				stSeq.stUser[0].Auth5 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth5 = "0";
            }
            //Auth6
			if (this.chbUser1Auth6.Checked)
            {
				stSeq.stUser[0].Auth6 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth6 = "0";
            }
            //Auth7
			if (this.chbUser1Auth7.Checked)
            {
				stSeq.stUser[0].Auth7 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth7 = "0";
            }
            //Auth8
			if (this.chbUser1Auth8.Checked)
            {
				stSeq.stUser[0].Auth8 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth8 = "0";
            }
            //Auth9
			if (this.chbUser1Auth9.Checked)
            {
				stSeq.stUser[0].Auth9 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth9 = "0";
            }
            //Auth10
			if (this.chbUser1Auth10.Checked)
            {
				stSeq.stUser[0].Auth10 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth10 = "0";
            }
            //Auth11
			if (this.chbUser1Auth11.Checked)
            {
				stSeq.stUser[0].Auth11 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth11 = "0";
            }

            //Auth3
			if (this.chbUser1Auth3.Checked)
            {
				// Flag 3 is written after flag 11, in the same order DispSequrityData reads it.
				// Order does not affect the stored values here.
				stSeq.stUser[0].Auth3 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth3 = "0";
            }
            //Auth12
			if (this.chbUser1Auth12.Checked)
            {
				stSeq.stUser[0].Auth12 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth12 = "0";
            }
            //Auth13
			if (this.chbUser1Auth13.Checked)
            {
				stSeq.stUser[0].Auth13 = "1";
            }
            else
            {
				stSeq.stUser[0].Auth13 = "0";
            }

            // このパスワードでﾕｰｻﾞｰ2使用
            if (this.chbUser2.Checked)
            {
                stSeq.stUser[1].UserUse = "1";
            }
            else
            {
                // User 2 is stored the same way as user 1: an unused user gets cleared password
                // boxes and empty stored passwords.
                stSeq.stUser[1].UserUse = "0";
                this.txbUser2Pass.Text = "";
                this.txbUser2PassCheck.Text = "";
            }

            //ユーザー２パスワード
            if (this.txbUser2Pass.Text.Length == 0)
            {
				stSeq.stUser[1].Pass = "";
            }
            else
            {
				Byte[] aftBytes = CCryptography.EncryptString(this.txbUser2Pass.Text);
				stSeq.stUser[1].Pass = string.Format("{0}", CCryptography.ToHexString(aftBytes));
            }

            if (this.txbUser2PassCheck.Text.Length == 0)
            {
				stSeq.stUser[1].PassCheck = "";
            }
            else
            {
				Byte[] aftBytes = CCryptography.EncryptString(this.txbUser2PassCheck.Text);
				stSeq.stUser[1].PassCheck = string.Format("{0}", CCryptography.ToHexString(aftBytes));
            }
            
            //ユーザー２メニュー
            //Auth1
			if (this.chbUser2Auth1.Checked)
            {
				// User 2's flags follow the same "1"/"0" rule, written into stUser[1].
				stSeq.stUser[1].Auth1 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth1 = "0";
            }
            //Auth2
			if (this.chbUser2Auth2.Checked)
            {
				stSeq.stUser[1].Auth2 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth2 = "0";
            }
            //Auth4
			if (this.chbUser2Auth4.Checked)
            {
				stSeq.stUser[1].Auth4 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth4 = "0";
            }
            //Auth5
			if (this.chbUser2Auth5.Checked)
            {
				stSeq.stUser[1].Auth5 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth5 = "0";
            }
            //Auth6
			if (this.chbUser2Auth6.Checked)
            {
				stSeq.stUser[1].Auth6 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth6 = "0";
            }
            //Auth7
			if (this.chbUser2Auth7.Checked)
            {
				stSeq.stUser[1].Auth7 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth7 = "0";
            }
            //Auth8
			if (this.chbUser2Auth8.Checked)
            {
				stSeq.stUser[1].Auth8 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth8 = "0";
            }
            //Auth9
			if (this.chbUser2Auth9.Checked)
            {
				stSeq.stUser[1].Auth9 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth9 = "0";
            }
            //Auth10
			if (this.chbUser2Auth10.Checked)
            {
				stSeq.stUser[1].Auth10 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth10 = "0";
            }
            //Auth11
			if (this.chbUser2Auth11.Checked)
            {
				stSeq.stUser[1].Auth11 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth11 = "0";
            }

            //Auth3
			if (this.chbUser2Auth3.Checked)
            {
				stSeq.stUser[1].Auth3 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth3 = "0";
            }

            //Auth12
			if (this.chbUser2Auth12.Checked)
            {
				stSeq.stUser[1].Auth12 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth12 = "0";
            }

            //Auth13
			if (this.chbUser2Auth13.Checked)
            {
				stSeq.stUser[1].Auth13 = "1";
            }
            else
            {
				stSeq.stUser[1].Auth13 = "0";
            }

			// 期間設定
			string strPeriodStar =
					// 現在（設定）日
					string.Format("{0:D4}/{1:D2}/{2:D2} 00:00:00",
						clsNowDate.Year, clsNowDate.Month, clsNowDate.Day);

			// 終了日は当日を含んで期間を作成するために1日前にする
			clsPeriodEndDate = clsPeriodEndDate.AddDays(-1);

			// The start is today at 00:00:00 and the end is the adjusted end day at 23:59:59. Both
			// use a year/month/day hour:minute:second form that DispSequrityData parses back. A
			// day count of 0 puts the end on the day before the start.
			string strPeriodEnd =
					// 終了（設定）日
					string.Format("{0:D4}/{1:D2}/{2:D2} 23:59:59",
						clsPeriodEndDate.Year, clsPeriodEndDate.Month, clsPeriodEndDate.Day);

			// If the day count, compared as text with the shared settings, has changed, the
			// periods of all three passwords restart at once. The method then returns, because the
			// per-password checks below could only set the same values.
			if (iDays.ToString() != ProgramBase._stSequrity.PassPeriod)
			{
				//有効期限が変わったら全て変更
				stSeq.PassPeriodStartTime		= strPeriodStar;
				stSeq.PassPeriodEndTime			= strPeriodEnd;
				stSeq.stUser[0].PassPeriodStartTime		= strPeriodStar;
				stSeq.stUser[0].PassPeriodEndTime		= strPeriodEnd;
                stSeq.stUser[1].PassPeriodStartTime		= strPeriodStar;
                stSeq.stUser[1].PassPeriodEndTime       = strPeriodEnd;
				return;
			}

			// Otherwise only a password whose stored hex text changed gets a new period. The
			// comparison is on encoded text, so clearing a password also counts as a change.
			if (PreMasterPass != stSeq.Pass)
			{
				//マスターパスワードを変えたら変更
				stSeq.PassPeriodStartTime		= strPeriodStar;
				stSeq.PassPeriodEndTime			= strPeriodEnd;
			}

			// User 1's period restarts only when its stored password text differs from the text on
			// entry.
			if (PreUser1Pass != stSeq.stUser[0].Pass)
			{
				//ユーザー１パスワードを変えたら変更
				stSeq.stUser[0].PassPeriodStartTime		= strPeriodStar;
				stSeq.stUser[0].PassPeriodEndTime		= strPeriodEnd;
			}

            // The same test for user 2, against the text saved from stUser[1] on entry.
            if (PreUser2Pass != stSeq.stUser[1].Pass)
            {
                //ユーザー２パスワードを変えたら変更
                stSeq.stUser[1].PassPeriodStartTime     = strPeriodStar;
                stSeq.stUser[1].PassPeriodEndTime       = strPeriodEnd;
            }
            return;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool UpdateCheck()
        {
            // All checks apply only while the password feature is on; with it off, true is
            // returned without validation. Each failure shows a warning, focuses and selects the
            // box concerned, and returns false at the first problem found.
            if (this.chbPassUse.Checked)
            {
                //マスターパスワード
                if (String.IsNullOrEmpty(this.txbMasterPass.Text))
                {
					MessageBox.Show("マスターパスワードが入力されていません。", 
										"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.txbMasterPass.Focus();
					this.txbMasterPass.SelectAll();
					return false;
				}
				else if (this.txbMasterPass.Text != this.txbMasterPassCheck.Text)
				{
					// Compared with C# string equality, which is ordinal and case-sensitive. Focus
					// goes to the main box rather than the confirm box.
					MessageBox.Show("確認用パスワードが一致しません。", 
										"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.txbMasterPass.Focus();
					this.txbMasterPass.SelectAll();
					return false;
				}

                //登録ﾕｰｻﾞｰ１
                if (this.chbUser1.Checked)
                {
                    // A user's password is required, and must match its confirm box, only when
                    // that user is checked.
                    if (String.IsNullOrEmpty(this.txbUser1Pass.Text))
                    {
						MessageBox.Show("ユーザー１が入力されていません。", 
											"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						this.txbUser1Pass.Focus();
						this.txbUser1Pass.SelectAll();
						return false;
					}
					else if (this.txbUser1Pass.Text != this.txbUser1PassCheck.Text)
					{
						MessageBox.Show("確認用パスワードが一致しません。", 
											"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						this.txbUser1Pass.Focus();
						this.txbUser1Pass.SelectAll();
						return false;
					}
                }

                //登録ﾕｰｻﾞｰ２
                if (this.chbUser2.Checked)
                {
                    if (String.IsNullOrEmpty(this.txbUser2Pass.Text))
                    {
						MessageBox.Show("ユーザー２が入力されていません。", 
											"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						this.txbUser2Pass.Focus();
						this.txbUser2Pass.SelectAll();
						return false;
					}
					else if (this.txbUser2Pass.Text != this.txbUser2PassCheck.Text)
					{
						MessageBox.Show("確認用パスワードが一致しません。", 
											"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						this.txbUser2Pass.Focus();
						this.txbUser2Pass.SelectAll();
						return false;
					}
				}

				//マスターユーザー内容重複
				if (chbUser1.Checked && chbUser2.Checked)
				{
					// With both users on, the master is compared with user 1, then with user 2,
					// and then the two users with each other. Only the first clash found is
					// reported.
					if (txbMasterPass.Text == txbUser1Pass.Text)
					{
						MessageBox.Show("マスターパスワードどユーザー１のパスワードが同じです。",
											"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txbUser1Pass.Focus();
						txbUser1Pass.SelectAll();
						return false;
					}
					else if (txbMasterPass.Text == txbUser2Pass.Text)
					{
						MessageBox.Show("マスターパスワードどユーザー２のパスワードが同じです。",
											"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txbUser2Pass.Focus();
						txbUser2Pass.SelectAll();
						return false;
					}
					else if (txbUser1Pass.Text == txbUser2Pass.Text)
					{
						MessageBox.Show("ユーザー１とユーザー２のパスワードが同じです。",
											"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txbUser2Pass.Focus();
						txbUser2Pass.SelectAll();
						return false;
					}
				}
				else if (chbUser1.Checked)
				{
					// With only user 1 on, only the master and user 1 pair is compared.
					if (txbMasterPass.Text == txbUser1Pass.Text)
					{
						MessageBox.Show("マスターパスワードどユーザー１のパスワードが同じです。",
											"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txbUser1Pass.Focus();
						txbUser1Pass.SelectAll();
						return false;
					}
				}
				else if (txbMasterPass.Text == txbUser2Pass.Text)
				{
					// This branch is reached when user 1 is off, and it compares the master with
					// the user 2 box without testing chbUser2.
					MessageBox.Show("マスターパスワードどユーザー２のパスワードが同じです。",
										"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txbUser2Pass.Focus();
					txbUser2Pass.SelectAll();
					return false;
				}

				//ユーザー権限チェック
				if (chbUser1.Checked)
				{
					// An enabled user must have at least one of its thirteen permission flags on.
					// Focus then goes to that user's flag 1.
					if (chbUser1Auth1.Checked == false &&
						chbUser1Auth2.Checked == false &&
						chbUser1Auth3.Checked == false &&
						chbUser1Auth4.Checked == false &&
						chbUser1Auth5.Checked == false &&
						chbUser1Auth6.Checked == false &&
						chbUser1Auth7.Checked == false &&
						chbUser1Auth8.Checked == false &&
						chbUser1Auth9.Checked == false &&
						chbUser1Auth10.Checked == false &&
						chbUser1Auth11.Checked == false &&
						chbUser1Auth12.Checked == false &&
						chbUser1Auth13.Checked == false)
					{
						MessageBox.Show("ユーザー１の操作を許可する項目が選択されていません。",
											"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						chbUser1Auth1.Focus();
						return false;
					}
				}
				if (chbUser2.Checked)
				{
					// The same requirement for user 2, with focus on user 2's flag 1.
					if (chbUser2Auth1.Checked == false &&
						chbUser2Auth2.Checked == false &&
						chbUser2Auth3.Checked == false &&
						chbUser2Auth4.Checked == false &&
						chbUser2Auth5.Checked == false &&
						chbUser2Auth6.Checked == false &&
						chbUser2Auth7.Checked == false &&
						chbUser2Auth8.Checked == false &&
						chbUser2Auth9.Checked == false &&
						chbUser2Auth10.Checked == false &&
						chbUser2Auth11.Checked == false &&
						chbUser2Auth12.Checked == false &&
						chbUser2Auth13.Checked == false)
					{
						MessageBox.Show("ユーザー２の操作を許可する項目が選択されていません。",
											"TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						chbUser2Auth1.Focus();
						return false;
					}
				}
			}
            // Reached when the feature is off or every check has passed.
            return true;
        }
    }
}
