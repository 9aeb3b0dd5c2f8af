/*
 * Edits six speech-synthesis settings (speed, volume and pitch in %, plus three pause lengths in
 * ms) stored as named rows of a T_SETTING list. The caller assigns SetTbl, which loads each row's
 * KeyValue into its trackbar. Each trackbar and its NumericUpDown copy values to each other, so
 * the two always agree, and the pause handlers keep short ≤ middle ≤ long. "登録" writes the values
 * back into the same row objects, asks the owner form to persist them, sets Updated and closes.
 * "閉じる" closes without writing, and "初期値に戻す" reloads each row's DefaultValue into the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using TS_500PC;
using TS_500PC.Base;
using TS_500PC.Entities;
using TS_500PC.SoundLogic;
using SoundApp.SoundLogic;

namespace SoundApp
{
    public partial class frmVoiceCreateSetting : Form
    {
        // フィールド定義 -----------------------------------------
        private List<T_SETTING>                             _SetTbl;
        /// <summary>
        /// Set to true only by btnSave_Click, so after the dialog closes the caller can tell a save
        /// from a plain close.
        /// </summary>
        public  bool                                        Updated;
        public  string                                      ErrorMessage;
        /// <summary>
        /// These wrappers are created in the constructor only in the two guide modes, and stay null
        /// in every other mode.
        /// </summary>
        NativeWindowEx                                      NativeWindow_form;
        NativeWindowEx                                      NativeWindow_tbrSpeed;
        NativeWindowEx                                      NativeWindow_tbrVolume;
        NativeWindowEx                                      NativeWindow_tbrPitch;
        NativeWindowEx                                      NativeWindow_tbrPauseShort;
        NativeWindowEx                                      NativeWindow_tbrPauseMiddle;
        NativeWindowEx                                      NativeWindow_tbrPauseLogn;
        NativeWindowEx                                      NativeWindow_nudSpeed;
        NativeWindowEx                                      NativeWindow_nudVolume;
        NativeWindowEx                                      NativeWindow_nudPitch;
        NativeWindowEx                                      NativeWindow_nudPauseShort;
        NativeWindowEx                                      NativeWindow_nudPauseMiddle;
        NativeWindowEx                                      NativeWindow_nudPauseLogn;
        NativeWindowEx                                      NativeWindow_btnInit;
        NativeWindowEx                                      NativeWindow_btnSave;
        NativeWindowEx                                      NativeWindow_btnReturn;

        // プロパティ ---------------------------------------------

        // 設定リスト
        [
            Browsable(true), 
            Description("設定を格納するリスト"), 
            Category("動作")
        ]
        public List<T_SETTING> SetTbl
        {
            // Returns the list that was assigned, not a copy; UpdateSetting later writes into its
            // rows in place.
            get
            {
                return _SetTbl;
            }
            set
            {
                // Precondition: the list holds rows keyed "Speed", "Volume", "Pitch",
                // "PouseShort", "PouseMiddle" and "PouseLong" with integer KeyValue text. A
                // missing key makes First throw InvalidOperationException, and non-numeric text
                // makes int.Parse throw FormatException.
                int     tmpValue;

                _SetTbl = value;
                tmpValue = int.Parse(_SetTbl.First(x => x.KeyName == "Speed").KeyValue);
                // Stored values are clamped into the trackbar range instead of being rejected; for
                // speed (50–400), "450" becomes 400 and "30" becomes 50.
                if (tmpValue > tbrSpeed.Maximum)
                {
                    tbrSpeed.Value = tbrSpeed.Maximum;
                }
                else if (tmpValue < tbrSpeed.Minimum)
                {
                    tbrSpeed.Value = tbrSpeed.Minimum;
                }
                else
                {
                    // Assigning the trackbar raises tbrSpeed_ValueChanged, which copies the value
                    // into nudSpeed, so the numeric box is loaded too.
                    tbrSpeed.Value = tmpValue;
                }

                tmpValue = int.Parse(_SetTbl.First(x => x.KeyName == "Volume").KeyValue);
                if (tmpValue > tbrVolume.Maximum)
                {
                    tbrVolume.Value = tbrVolume.Maximum;
                }
                else if (tmpValue < tbrVolume.Minimum)
                {
                    tbrVolume.Value = tbrVolume.Minimum;
                }
                else
                {
                    tbrVolume.Value = tmpValue;
                }

                tmpValue = int.Parse(_SetTbl.First(x => x.KeyName == "Pitch").KeyValue);
                if (tmpValue > tbrPitch.Maximum)
                {
                    tbrPitch.Value = tbrPitch.Maximum;
                }
                else if (tmpValue < tbrPitch.Minimum)
                {
                    tbrPitch.Value = tbrPitch.Minimum;
                }
                else
                {
                    tbrPitch.Value = tmpValue;
                }

                // Key strings must match the stored row names exactly. Assigning this trackbar
                // runs the ordering handler, so the order of these three blocks matters. With
                // stored short 900 and middle 500, the short step first raises middle to 900. The
                // middle step then sets middle to 500, and its handler lowers short to 500.
                tmpValue = int.Parse(_SetTbl.First(x => x.KeyName == "PouseShort").KeyValue);
                if (tmpValue > tbrPauseShort.Maximum)
                {
                    tbrPauseShort.Value = tbrPauseShort.Maximum;
                }
                else if (tmpValue < tbrPauseShort.Minimum)
                {
                    tbrPauseShort.Value = tbrPauseShort.Minimum;
                }
                else
                {
                    tbrPauseShort.Value = tmpValue;
                }

                tmpValue = int.Parse(_SetTbl.First(x => x.KeyName == "PouseMiddle").KeyValue);
                if (tmpValue > tbrPauseMiddle.Maximum)
                {
                    tbrPauseMiddle.Value = tbrPauseMiddle.Maximum;
                }
                else if (tmpValue < tbrPauseMiddle.Minimum)
                {
                    tbrPauseMiddle.Value = tbrPauseMiddle.Minimum;
                }
                else
                {
                    tbrPauseMiddle.Value = tmpValue;
                }

                tmpValue = int.Parse(_SetTbl.First(x => x.KeyName == "PouseLong").KeyValue);
                if (tmpValue > tbrPauseLong.Maximum)
                {
                    tbrPauseLong.Value = tbrPauseLong.Maximum;
                }
                else if (tmpValue < tbrPauseLong.Minimum)
                {
                    tbrPauseLong.Value = tbrPauseLong.Minimum;
                }
                else
                {
                    tbrPauseLong.Value = tmpValue;
                }
            }
        }

        // メソッド -----------------------------------------------
        public frmVoiceCreateSetting()
        {
            // Must run first, because it creates the controls and sets the designer defaults (100,
            // 100, 100, 300, 500, 800) that the settings later overwrite.
            InitializeComponent();

            Updated = false;

            // 数値入力部の最大桁数の設定
            ((TextBox) nudSpeed.Controls[1]).MaxLength = 3;
            ((TextBox) nudVolume.Controls[1]).MaxLength = 3;
            ((TextBox) nudPitch.Controls[1]).MaxLength = 3;
            ((TextBox) nudPauseShort.Controls[1]).MaxLength = 5;
            ((TextBox) nudPauseMiddle.Controls[1]).MaxLength = 5;
            ((TextBox) nudPauseLong.Controls[1]).MaxLength = 5;


            // Each control is wrapped in a NativeWindowEx along with a string naming its control
            // kind; this happens only when the program runs in BOSAI_GUIDE or EMERGENCY_GUIDE
            // mode.
            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE || Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE)
            {
                // ウィンドウからのメッセージを監視
                NativeWindow_form = new NativeWindowEx(this, "Form");
                NativeWindow_tbrSpeed = new NativeWindowEx(tbrSpeed, "TrackBar");
                NativeWindow_tbrVolume = new NativeWindowEx(tbrVolume, "TrackBar");
                NativeWindow_tbrPitch = new NativeWindowEx(tbrPitch, "TrackBar");
                NativeWindow_tbrPauseShort = new NativeWindowEx(tbrPauseShort, "TrackBar");
                NativeWindow_tbrPauseMiddle = new NativeWindowEx(tbrPauseMiddle, "TrackBar");
                NativeWindow_tbrPauseLogn = new NativeWindowEx(tbrPauseLong, "TrackBar");
                NativeWindow_nudSpeed = new NativeWindowEx(nudSpeed, "NumericUpDown");
                NativeWindow_nudVolume = new NativeWindowEx(nudVolume, "NumericUpDown");
                NativeWindow_nudPitch = new NativeWindowEx(nudPitch, "NumericUpDown");
                NativeWindow_nudPauseShort = new NativeWindowEx(nudPauseShort, "NumericUpDown");
                NativeWindow_nudPauseMiddle = new NativeWindowEx(nudPauseMiddle, "NumericUpDown");
                NativeWindow_nudPauseLogn = new NativeWindowEx(nudPauseLong, "NumericUpDown");
                NativeWindow_btnInit = new NativeWindowEx(btnInit, "Button");
                NativeWindow_btnSave = new NativeWindowEx(btnSave, "Button");
                NativeWindow_btnReturn = new NativeWindowEx(btnReturn, "Button");
            }
        }

        // Speedのトラックバーが変更されたときの動作
        private void tbrSpeed_ValueChanged(object sender, EventArgs e)
        {
            // The two handlers call each other, but the loop ends after one round trip. When
            // nudSpeed_ValueChanged writes back the same value, TrackBar raises no further
            // ValueChanged.
            nudSpeed.Value = ((TrackBar)sender).Value;
        }

        // Speedの数値入力でValueが変更されたときの動作
        private void nudSpeed_ValueChanged(object sender, EventArgs e)
        {
            // The box shows no decimal places, so the cast to int loses nothing, and both controls
            // share the same range.
            tbrSpeed.Value = (int)((NumericUpDown)sender).Value;
        }

        // Volumeのトラックバーが変更されたときの動作
        private void tbrVolume_ValueChanged(object sender, EventArgs e)
        {
            nudVolume.Value = ((TrackBar)sender).Value;
        }

        // Volumeの数値入力でValueが変更されたときの動作
        private void nudVolume_ValueChanged(object sender, EventArgs e)
        {
            tbrVolume.Value = (int)((NumericUpDown)sender).Value;
        }

        // Pitchのトラックバーが変更されたときの動作
        private void tbrPitch_ValueChanged(object sender, EventArgs e)
        {
            nudPitch.Value = ((TrackBar)sender).Value;
        }

        // Pitchの数値入力でValueが変更されたときの動作
        private void nudPitch_ValueChanged(object sender, EventArgs e)
        {
            tbrPitch.Value = (int)((NumericUpDown)sender).Value;
        }

        // "ポーズ小"のトラックバーが変更されたときの動作
        private void tbrPauseShort_ValueChanged(object sender, EventArgs e)
        {
            // Keeps short ≤ middle ≤ long by pushing the other two up. With middle 500 and long
            // 800, dragging short to 600 raises middle to 600 and leaves long at 800.
            nudPauseShort.Value = ((TrackBar)sender).Value;
            if (nudPauseMiddle.Value < nudPauseShort.Value)
            {
                nudPauseMiddle.Value = nudPauseShort.Value;
            }
            if (nudPauseLong.Value < nudPauseShort.Value)
            {
                nudPauseLong.Value = nudPauseShort.Value;
            }
        }

        // "ポーズ小"の数値入力でValueが変更されたときの動作
        private void nudPauseShort_ValueChanged(object sender, EventArgs e)
        {
            // Routing typed values through the trackbar means the ordering rules in
            // tbrPauseShort_ValueChanged also apply to keyboard input.
            tbrPauseShort.Value = (int)((NumericUpDown)sender).Value;
        }

        // "ポーズ中"のトラックバーが変更されたときの動作
        private void tbrPauseMiddle_ValueChanged(object sender, EventArgs e)
        {
            // Middle pushes in both directions: short is lowered to it and long is raised to it.
            // Each assignment runs that control's handler, which returns to this one only with a
            // value that is already consistent.
            nudPauseMiddle.Value = ((TrackBar)sender).Value;
            if (nudPauseMiddle.Value < nudPauseShort.Value)
            {
                nudPauseShort.Value = nudPauseMiddle.Value;
            }
            if (nudPauseLong.Value < nudPauseMiddle.Value)
            {
                nudPauseLong.Value = nudPauseMiddle.Value;
            }
        }

        // "ポーズ中"の数値入力でValueが変更されたときの動作
        private void nudPauseMiddle_ValueChanged(object sender, EventArgs e)
        {
            tbrPauseMiddle.Value = (int)((NumericUpDown)sender).Value;
        }

        // "ポーズ大"のトラックバーが変更されたときの動作
        private void tbrPauseLong_ValueChanged(object sender, EventArgs e)
        {
            // Long pushes the others down. With short 300 and middle 500, setting long to 200
            // lowers middle to 200. Middle's own handler then lowers short to 200, so the second
            // check finds nothing left to change.
            nudPauseLong.Value = ((TrackBar)sender).Value;
            if (nudPauseLong.Value < nudPauseMiddle.Value)
            {
                nudPauseMiddle.Value = nudPauseLong.Value;
            }
            if (nudPauseLong.Value < nudPauseShort.Value)
            {
                nudPauseShort.Value = nudPauseLong.Value;
            }
        }

        // "ポーズ大"の数値入力でValueが変更されたときの動作
        private void nudPauseLong_ValueChanged(object sender, EventArgs e)
        {
            tbrPauseLong.Value = (int)((NumericUpDown)sender).Value;
        }

        // "登録"ボタンをクリックしたときの動作
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Values are written and persisted before Updated is set and the form closes; if
            // UpdateSetting throws, Updated stays false and the form stays open.
            UpdateSetting();
            Updated = true;
            Close();
        }

        // "閉じる"ボタンをクリックしたときの動作
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // The rows in SetTbl are left untouched, so edits made in the controls are discarded,
            // and Updated keeps whatever value it had.
            Close();
        }

        // "初期値に戻す"ボタンをクリックしたときの動作
        private void btnInit_Click(object sender, EventArgs e)
        {
            // Only a Yes answer resets; any other result leaves the controls as they are. Nothing
            // is written to the list here, so the defaults take effect only if 登録 is pressed
            // afterwards.
            if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreateSetting_Init, this.Text) == System.Windows.Forms.DialogResult.Yes)
            {
                // Unlike the SetTbl setter, this path does not clamp. A DefaultValue outside the
                // box range makes NumericUpDown.Value throw ArgumentOutOfRangeException.
                nudSpeed.Value = decimal.Parse(_SetTbl.First(x => x.KeyName == "Speed").DefaultValue);
                nudVolume.Value = decimal.Parse(_SetTbl.First(x => x.KeyName == "Volume").DefaultValue);
                nudPitch.Value = decimal.Parse(_SetTbl.First(x => x.KeyName == "Pitch").DefaultValue);
                // Short is assigned first and may push middle and long up through the ordering
                // handlers; the next two assignments then set their own defaults, pushing back if
                // needed.
                nudPauseShort.Value = decimal.Parse(_SetTbl.First(x => x.KeyName == "PouseShort").DefaultValue);
                nudPauseMiddle.Value = decimal.Parse(_SetTbl.First(x => x.KeyName == "PouseMiddle").DefaultValue);
                nudPauseLong.Value = decimal.Parse(_SetTbl.First(x => x.KeyName == "PouseLong").DefaultValue);
            }
        }

        // Speedの数値入力でバリデートが終わったときの動作
        private void nudSpeed_Validated(object sender, EventArgs e)
        {
            // Once focus leaves the box, the displayed text is rewritten from the committed Value,
            // so the text and the number shown agree.
            nudSpeed.Text = nudSpeed.Value.ToString();
        }

        // Volumeの数値入力でバリデートが終わったときの動作
        private void nudVolume_Validated(object sender, EventArgs e)
        {
            nudVolume.Text = nudVolume.Value.ToString();
        }

        // Pitchの数値入力でバリデートが終わったときの動作
        private void nudPitch_Validated(object sender, EventArgs e)
        {
            nudPitch.Text = nudPitch.Value.ToString();
        }

        // "ポーズ小"の数値入力でバリデートが終わったときの動作
        private void nudPauseShort_Validated(object sender, EventArgs e)
        {
            nudPauseShort.Text = nudPauseShort.Value.ToString();
        }

        // "ポーズ中"の数値入力でバリデートが終わったときの動作
        private void nudPauseMiddle_Validated(object sender, EventArgs e)
        {
            nudPauseMiddle.Text = nudPauseMiddle.Value.ToString();
        }

        // "ポーズ大"の数値入力でバリデートが終わったときの動作
        private void nudPauseLong_Validated(object sender, EventArgs e)
        {
            nudPauseLong.Text = nudPauseLong.Value.ToString();
        }

        // 設定を更新する
        private void UpdateSetting()
        {
            // Writes into the same T_SETTING objects the caller passed in, so the caller's list
            // reflects the new values even before anything is persisted. Each value is stored as
            // whole-number text, for example "150".
            _SetTbl.First(x => x.KeyName == "Speed").KeyValue = nudSpeed.Value.ToString();
            _SetTbl.First(x => x.KeyName == "Volume").KeyValue = nudVolume.Value.ToString();
            _SetTbl.First(x => x.KeyName == "Pitch").KeyValue = nudPitch.Value.ToString();

            _SetTbl.First(x => x.KeyName == "PouseShort").KeyValue = nudPauseShort.Value.ToString();
            _SetTbl.First(x => x.KeyName == "PouseMiddle").KeyValue = nudPauseMiddle.Value.ToString();
            // After all six rows are updated, the owner is cast to frmVoiceCreate to persist them.
            // The form must therefore be shown with such an owner, or the cast throws.
            _SetTbl.First(x => x.KeyName == "PouseLong").KeyValue = nudPauseLong.Value.ToString();

            ((frmVoiceCreate)Owner).VoiceCreateSettingWrite();
        }
    }
}
