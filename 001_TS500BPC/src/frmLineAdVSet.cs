/*
 * Edits the detailed line settings of one line group in a fixed-size dialog. The constructor wraps
 * the chosen group entry in a one-element list. Load copies that entry's fields into the controls,
 * and the register button copies the controls back and sets DialogResult to OK. DispSettngData and
 * SetSettingData are mirror mappings between stored numbers (mostly milliseconds or 0/1 flags) and
 * combo indices or radio buttons, so changing a combo's item list means changing both methods. The
 * service-mode setting only decides whether the extra group is shown; its fields are loaded and
 * saved either way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TS_500PC.Share;
using TS_500PC.Entities;

namespace TS_500PC
{
    public partial class frmLineAdVSet : TS_500PC.Base.frmWinProcBase
    {
        /// <summary>回線グループ設定情報テーブル</summary>
        public List<T_LINEGROUP> _LineGrpTbl;
        /// <summary>
        /// Read-only access to the one-element list, which the caller reads after the dialog
        /// returns OK to pick up the values written by SetSettingData.
        /// </summary>
        public List<T_LINEGROUP> LineGrpTbl
        {
            get { return _LineGrpTbl; }
        }

        /// <summary>
        /// Index into _LineGrpTbl used by both mapping methods; the constructor sets it to 0
        /// because the working list holds only the selected entry.
        /// </summary>
        public int _Idx;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="LineGroup"></param>
        public frmLineAdVSet(List<T_LINEGROUP> LineGroup,int Idx)
        {
            // Controls must exist before the layout and combo styles below are changed.
            InitializeComponent();

            // Only the entry at Idx is kept, so the form reads and writes that single entry and
            // ignores the rest of LineGroup; an Idx outside LineGroup throws here.
            _LineGrpTbl = new List<T_LINEGROUP> { LineGroup[Idx] };
            // Must stay 0 to match the one-element list built on the line above, not the caller's
            // Idx.
            _Idx = 0;

            // In service mode the hidden settings group is shown and the form is tall enough for
            // it, with the buttons below it at 570.
            if (Properties.Settings.Default.ServiceMode == true)
            {
                grpHideSet.Visible = true;
                this.btnReg.Top = 570;
                this.btnReturn.Top = 570;
                this.Size = new System.Drawing.Size(720, 650);
            }
            else
            {
                // Outside service mode the group is hidden and the buttons move up to 335, the
                // group's own top, so the form can shrink to 420 high.
                grpHideSet.Visible = false;
                this.btnReg.Top = 335;
                this.btnReturn.Top = 335;
                this.Size = new System.Drawing.Size(720, 420);
            }

            #region ドロップダウンスタイル

            // DropDownList stops free typing, so each combo can only hold one of its designer
            // items; the index mappings in DispSettngData and SetSettingData depend on this.
            this.cbxBellNoFixTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMessageDeley.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxParaTelDeley.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBusyDetectMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBusyJudgCount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxTalkEndDeley.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxCpcTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxLineLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBellOnTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBellOffTime.DropDownStyle = ComboBoxStyle.DropDownList;

            #endregion

            // Cancel is the default result, so closing by any path other than the register button
            // reports no change.
            this.DialogResult = DialogResult.Cancel;

        }

        private void frmLineAdVSet_Load(object sender, EventArgs e)
        {
            // The controls are filled from the stored entry here rather than in the constructor,
            // so the designer defaults are overwritten before the form is shown.
            DispSettngData(_LineGrpTbl);
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            //テキストボックス入力中に登録ボタンが押された場合への対応
            this.upBusyDetectFreq.Text = this.upBusyDetectFreq.Value.ToString();
            // Applied to all three numeric fields because SetSettingData reads their Value
            // properties next.
            this.udBellOnDeley.Text = this.udBellOnDeley.Value.ToString();
            this.upBusyOffDeley.Text = this.upBusyOffDeley.Value.ToString();

            // The selected entry's fields are overwritten with the on-screen values.
            SetSettingData(ref _LineGrpTbl);
            // Setting OK marks the edit as accepted for whoever opened the dialog; it is the only
            // place the result changes from Cancel.
            this.DialogResult = DialogResult.OK;

        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Hiding first and then closing leaves DialogResult at the Cancel set in the
            // constructor, so nothing is reported as saved.
            this.Visible = false;
            this.Close();
        }

        private void upBusyDetectFreq_ValueChanged(object sender, EventArgs e)
        {
            // Utility's handling runs first, then the value is forced onto a multiple of 10.
            Utility.RotateNumericValue(this.upBusyDetectFreq, false);
            // Integer division truncates, so 437 becomes 43 * 10 = 430; a value that is already a
            // multiple of 10, such as 400, is left unchanged.
            int round = ((int)this.upBusyDetectFreq.Value / 10) * 10;
            // Assigning a new value raises ValueChanged again, but the second pass finds a
            // multiple of 10 and makes no further change, so the recursion ends after one step.
            this.upBusyDetectFreq.Value = round;
        }

        private void udBellOnDeley_ValueChanged(object sender, EventArgs e)
        {
            // The ON and OFF delay fields get the same Utility handling but are not rounded, so
            // any whole value in their range is kept.
            Utility.RotateNumericValue(this.udBellOnDeley, false);
        }

        private void upBusyOffDeley_ValueChanged(object sender, EventArgs e)
        {
            Utility.RotateNumericValue(this.upBusyOffDeley, false);
        }

        private void upBusyDetectFreq_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is treated as confirming the typed value, so it goes to RotateNumericValue
            // with true instead of the character check.
            if (e.KeyData == Keys.Return)
            {
                //リターンキーで数値を丸める
                Utility.RotateNumericValue((NumericUpDown)sender, true);
            }
            else
            {
                //入力された文字の判定処理
                bool ckKey = Utility.NumericUpDown_KeyInputCheck(e.KeyData);
                if (ckKey == false)
                {
                    // SuppressKeyPress drops the rejected key before it reaches the control's
                    // text, so only keys accepted by Utility can be typed.
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void udBellOnDeley_KeyDown(object sender, KeyEventArgs e)
        {
            // Same key handling as the frequency field, applied to the ON delay field.
            if (e.KeyData == Keys.Return)
            {
                //リターンキーで数値を丸める
                Utility.RotateNumericValue((NumericUpDown)sender, true);
            }
            else
            {
                //入力された文字の判定処理
                bool ckKey = Utility.NumericUpDown_KeyInputCheck(e.KeyData);
                if (ckKey == false)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void upBusyOffDeley_KeyDown(object sender, KeyEventArgs e)
        {
            // Same key handling as the frequency field, applied to the OFF delay field.
            if (e.KeyData == Keys.Return)
            {
                //リターンキーで数値を丸める
                Utility.RotateNumericValue((NumericUpDown)sender, true);
            }
            else
            {
                //入力された文字の判定処理
                bool ckKey = Utility.NumericUpDown_KeyInputCheck(e.KeyData);
                if (ckKey == false)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// 設定データテーブルを画面表示
        /// </summary>
        /// <param name="Tbl">設定データテーブル</param>
        private void DispSettngData(List<T_LINEGROUP> Tbl)
        {
            //// ベルON時間
            if (Tbl[_Idx].BellOnTime == 100)
            {
                // Stored milliseconds map to combo positions 100, 300, 500, 700; any other stored
                // value falls through to the last item.
                this.cbxBellOnTime.SelectedIndex = 0;
            }
            else if (Tbl[_Idx].BellOnTime == 300)
            {
                this.cbxBellOnTime.SelectedIndex = 1;
            }
            else if (Tbl[_Idx].BellOnTime == 500)
            {
                this.cbxBellOnTime.SelectedIndex = 2;
            }
            else
            {
                // Any value not matched above shows as 700, so SetSettingData will then save 700
                // for it.
                this.cbxBellOnTime.SelectedIndex = 3;
            }

            //// ベルOFF時間
            if (Tbl[_Idx].BellOffTime == 100)
            {
                this.cbxBellOffTime.SelectedIndex = 0;
            }
            else if (Tbl[_Idx].BellOffTime == 300)
            {
                this.cbxBellOffTime.SelectedIndex = 1;
            }
            else if (Tbl[_Idx].BellOffTime == 500)
            {
                this.cbxBellOffTime.SelectedIndex = 2;
            }
            else
            {
                this.cbxBellOffTime.SelectedIndex = 3;
            }

            //// ベル無し確定時間
            if (Tbl[_Idx].BellNoFixTime == 2500)
            {
                // BellNoFixTime is stored in milliseconds but listed in seconds, so 2500 selects
                // the "2.5" item.
                this.cbxBellNoFixTime.SelectedIndex = 0;
            }
            else if (Tbl[_Idx].BellNoFixTime == 3000)
            {
                this.cbxBellNoFixTime.SelectedIndex = 1;
            }
            else if (Tbl[_Idx].BellNoFixTime == 3500)
            {
                this.cbxBellNoFixTime.SelectedIndex = 2;
            }
            else
            {
                // Any unmatched value selects "4.0" and is saved back as 4000.
                this.cbxBellNoFixTime.SelectedIndex = 3;
            }
            // ダイヤル起動防止
            if (Tbl[_Idx].DialActiveGuard == 1)
            {
                // Flags are 1 for on; any other stored number checks the "off" button and is saved
                // back as 0.
                this.rdbDialActiveGuardTrue.Checked = true;
            }
            else
            {
                this.rdbDialActiveGuardFalse.Checked = true;
            }

            //// 並列電話機
            if (Tbl[_Idx].ParaTel == 1)
            {
                this.rdbParaTelTrue.Checked = true;
            }
            else
            {
                this.rdbParaTelFalse.Checked = true;
            }

            //// 並列電話機ディレイ
            if (Tbl[_Idx].ParaTelDeley == 1000)
            {
                // Stored as 1000/2000 ms against items "1"/"2"/"3" seconds; anything else shows as
                // 3.
                this.cbxParaTelDeley.SelectedIndex = 0;
            }
            else if (Tbl[_Idx].ParaTelDeley == 2000)
            {
                this.cbxParaTelDeley.SelectedIndex = 1;
            }
            else
            {
                this.cbxParaTelDeley.SelectedIndex = 2;
            }

            //// メッセージ送出ディレイ
            if (Tbl[_Idx].MessageDeley == 0)
            {
                // The message delay list starts at "0", so 0 ms has its own item and the others
                // shift by one.
                this.cbxMessageDeley.SelectedIndex = 0;
            }
            else if (Tbl[_Idx].MessageDeley == 1000)
            {
                this.cbxMessageDeley.SelectedIndex = 1;
            }
            else if (Tbl[_Idx].MessageDeley == 2000)
            {
                this.cbxMessageDeley.SelectedIndex = 2;
            }
            else
            {
                this.cbxMessageDeley.SelectedIndex = 3;
            }

            //// 周期性検出方法
            this.cbxBusyDetectMethod.SelectedIndex = Tbl[_Idx].BusyDetectMethod;

            //// 判定回数
            if (Tbl[_Idx].BusyJudgCount == 2)
            {
                // Judgement count is stored as the count itself, 2, 4 or 8, not as an index;
                // unmatched counts show as 8.
                this.cbxBusyJudgCount.SelectedIndex = 0;
            }
            else if (Tbl[_Idx].BusyJudgCount == 4)
            {
                this.cbxBusyJudgCount.SelectedIndex = 1;
            }
            else
            {
                this.cbxBusyJudgCount.SelectedIndex = 2;
            }

            //// 検出周波数
            this.upBusyDetectFreq.Value = Tbl[_Idx].BusyDetectFreq;   // Hz

            //// リバース検出
            if (Tbl[_Idx].ReverseCheck == 1)
            {
                // Reverse detection uses the same 1/0 flag rule as the other radio pairs.
                this.rdbReverseCheckTrue.Checked = true;
            }
            else 
            {
                this.rdbReverseCheckFalse.Checked = true;
            }

            //// 話中音検出
            if (Tbl[_Idx].BusyToneCheck == 1)
            {
                // Busy-tone detection follows the same 1/0 flag rule.
                this.rdbBusyToneCheckTrue.Checked = true;
            }
            else
            {
                this.rdbBusyToneCheckFlase.Checked = true;
            }

            //// 終話検出ディレイ
            if (Tbl[_Idx].TalkEndDeley == 1000)
            {
                // Talk-end delay uses the same 1000/2000/else mapping as the parallel-phone delay.
                this.cbxTalkEndDeley.SelectedIndex = 0;
            }
            else if (Tbl[_Idx].TalkEndDeley == 2000)
            {
                this.cbxTalkEndDeley.SelectedIndex = 1;
            }
            else
            {
                this.cbxTalkEndDeley.SelectedIndex = 2;
            }

            //// CPC検出
            if (Tbl[_Idx].Cpc == 1)
            {
                // CPC detection follows the same 1/0 flag rule.
                this.rdbCpcTrue.Checked = true;
            }
            else
            {
                this.rdbCpcFalse.Checked = true;
            }

            //// CPC検出時間
            if (Tbl[_Idx].CpcTime == 6) // ファジー検出
            {
                // Only a stored 6 selects the first item; every other value selects "600" and is
                // saved back as 600.
                this.cbxCpcTime.SelectedIndex = 0;
            }
            else   // ミリ秒指定検出
            {
                this.cbxCpcTime.SelectedIndex = 1;
            }

            //// OFFディレイ, ONディレイ
            this.udBellOnDeley.Value = Tbl[_Idx].BusyOnDeley;
            // Both delays are placed directly into NumericUpDown controls limited to 5..201, and
            // each assignment raises ValueChanged and its Utility handling.
            this.upBusyOffDeley.Value = Tbl[_Idx].BusyOffDeley;

            //// エコーキャンセラ
            if (Tbl[_Idx].BusyEchoCancel == 1)
            {
                // Echo cancelling follows the same 1/0 flag rule, shown as enabled or disabled.
                this.rdbBusyEchoCancelTrue.Checked = true;
            }
            else
            {
                this.rdbBusyEchoCancelFalse.Checked = true;
            }

            //// 回線送出レベル
            if (Tbl[_Idx].LineLevel == 0)
            {
                // Line level is stored as the item position itself, 0 to 2, with anything above 1
                // shown as the largest level.
                this.cbxLineLevel.SelectedIndex = 0;
            }
            else if (Tbl[_Idx].LineLevel == 1)
            {
                this.cbxLineLevel.SelectedIndex = 1;
            }
            else
            {
                this.cbxLineLevel.SelectedIndex = 2;
            }

        }

        /// <summary>
        /// 画面表示している値を取得して、 回線グループ設定情報テーブルを更新する。
        /// </summary>
        /// <param name="Tbl">回線グループ設定情報テーブル</param>
        private void SetSettingData(ref List<T_LINEGROUP> Tbl)
        {
            //// ベルON時間
            if (this.cbxBellOnTime.SelectedIndex == 0)
            {
                // Reverse of the display mapping: combo position back to milliseconds, with the
                // last branch catching index 3.
                Tbl[_Idx].BellOnTime = 100;
            }
            else if (this.cbxBellOnTime.SelectedIndex == 1)
            {
                Tbl[_Idx].BellOnTime = 300;
            }
            else if (this.cbxBellOnTime.SelectedIndex == 2)
            {
                Tbl[_Idx].BellOnTime = 500;
            }
            else
            {
                Tbl[_Idx].BellOnTime = 700;
            }

            //// ベルOFF時間
            if (this.cbxBellOffTime.SelectedIndex == 0)
            {
                Tbl[_Idx].BellOffTime = 100;
            }
            else if (this.cbxBellOffTime.SelectedIndex == 1)
            {
                Tbl[_Idx].BellOffTime = 300;
            }
            else if (this.cbxBellOffTime.SelectedIndex == 2)
            {
                Tbl[_Idx].BellOffTime = 500;
            }
            else
            {
                Tbl[_Idx].BellOffTime = 700;
            }

            //// ベル無し確定時間
            if (this.cbxBellNoFixTime.SelectedIndex == 0)
            {
                // Seconds shown in the list are saved as milliseconds, so "3.5" at index 2 is
                // stored as 3500.
                Tbl[_Idx].BellNoFixTime = 2500;
            }
            else if (this.cbxBellNoFixTime.SelectedIndex == 1)
            {
                Tbl[_Idx].BellNoFixTime = 3000;
            }
            else if (this.cbxBellNoFixTime.SelectedIndex == 2)
            {
                Tbl[_Idx].BellNoFixTime = 3500;
            }
            else
            {
                Tbl[_Idx].BellNoFixTime = 4000;
            }
            // ダイヤル起動防止
            if (this.rdbDialActiveGuardTrue.Checked == true)
            {
                // Radio pairs are saved as 1 when the "on" button is checked and 0 otherwise.
                Tbl[_Idx].DialActiveGuard = 1;
            }
            else 
            {
                Tbl[_Idx].DialActiveGuard = 0;
            }

            //// 並列電話機
            if (this.rdbParaTelTrue.Checked == true)
            {
                Tbl[_Idx].ParaTel = 1;
            }
            else
            {
                Tbl[_Idx].ParaTel = 0;
            }

            //// 並列電話機ディレイ
            if (this.cbxParaTelDeley.SelectedIndex == 0)
            {
                // Delay positions 0, 1 and 2 become 1000, 2000 and 3000 ms.
                Tbl[_Idx].ParaTelDeley = 1000;
            }
            else if (this.cbxParaTelDeley.SelectedIndex == 1)
            {
                Tbl[_Idx].ParaTelDeley = 2000;
            }
            else
            {
                Tbl[_Idx].ParaTelDeley = 3000;
            }

            //// メッセージ送出ディレイ
            if (this.cbxMessageDeley.SelectedIndex == 0)
            {
                // Index 0 is the "0" item, so a zero delay is stored; the rest step by 1000 ms.
                Tbl[_Idx].MessageDeley = 0;
            }
            else if (this.cbxMessageDeley.SelectedIndex == 1)
            {
                Tbl[_Idx].MessageDeley = 1000;
            }
            else if (this.cbxMessageDeley.SelectedIndex == 2)
            {
                Tbl[_Idx].MessageDeley = 2000;
            }
            else
            {
                Tbl[_Idx].MessageDeley = 3000;
            }

            //// 周期性検出方法
            Tbl[_Idx].BusyDetectMethod = this.cbxBusyDetectMethod.SelectedIndex;

            //// 判定回数
            if (this.cbxBusyJudgCount.SelectedIndex == 0)
            {
                // Positions are turned back into the counts 2, 4 and 8.
                Tbl[_Idx].BusyJudgCount = 2;
            }
            else if (this.cbxBusyJudgCount.SelectedIndex == 1)
            {
                Tbl[_Idx].BusyJudgCount = 4;
            }
            else
            {
                Tbl[_Idx].BusyJudgCount = 8;
            }

            //// 検出周波数
            Tbl[_Idx].BusyDetectFreq = (int)this.upBusyDetectFreq.Value;

            //// リバース検出
            if (this.rdbReverseCheckTrue.Checked == true)
            {
                // Reverse detection is saved with the same 1/0 flag rule.
                Tbl[_Idx].ReverseCheck = 1;
            }
            else
            {
                Tbl[_Idx].ReverseCheck = 0;
            }

            //// 話中音検出
            if (this.rdbBusyToneCheckTrue.Checked == true)
            {
                // Busy-tone detection is saved with the same 1/0 flag rule.
                Tbl[_Idx].BusyToneCheck = 1;
            }
            else
            {
                Tbl[_Idx].BusyToneCheck = 0;
            }

            //// 終話検出ディレイ
            if (this.cbxTalkEndDeley.SelectedIndex == 0)
            {
                // Same 1000/2000/3000 ms mapping as the parallel-phone delay.
                Tbl[_Idx].TalkEndDeley = 1000;
            }
            else if (this.cbxTalkEndDeley.SelectedIndex == 1)
            {
                Tbl[_Idx].TalkEndDeley = 2000;
            }
            else
            {
                Tbl[_Idx].TalkEndDeley = 3000;
            }

            //// CPC検出
            if (this.rdbCpcTrue.Checked == true)
            {
                // CPC detection is saved with the same 1/0 flag rule.
                Tbl[_Idx].Cpc = 1;
            }
            else
            {
                Tbl[_Idx].Cpc = 0;
            }

            //// CPC検出時間
            if (this.cbxCpcTime.SelectedIndex == 0)
            {
                // The first item stores the special value 6; the second stores 600.
                Tbl[_Idx].CpcTime = 6;
            }
            else
            {
                Tbl[_Idx].CpcTime = 600;
            }

            //// OFFディレイ, ONディレイ
            Tbl[_Idx].BusyOnDeley = (int)this.udBellOnDeley.Value;
            // Both delays are cast from decimal to int; the control range 5..201 keeps them small
            // whole numbers.
            Tbl[_Idx].BusyOffDeley = (int)this.upBusyOffDeley.Value;

            //// エコーキャンセラ
            if (this.rdbBusyEchoCancelTrue.Checked == true)
            {
                // Echo cancelling is saved with the same 1/0 flag rule.
                Tbl[_Idx].BusyEchoCancel = 1;
            }
            else
            {
                Tbl[_Idx].BusyEchoCancel = 0;
            }

            //// 回線送出レベル
            if (this.cbxLineLevel.SelectedIndex == 0)
            {
                // The line level is saved as its combo position, 0, 1 or 2.
                Tbl[_Idx].LineLevel = 0;
            }
            else if (this.cbxLineLevel.SelectedIndex == 1)
            {
                Tbl[_Idx].LineLevel = 1;
            }
            else
            {
                Tbl[_Idx].LineLevel = 2;
            }
        }
    }
}
