/*
 * Lets the user pick a WAV file, check it against recording limits, convert it and assign it to a
 * message channel. btnOpen_Click stores the chosen path in SoundPlayCmp and runs
 * SetImportFileInfo. Only an OK result enables btnChannelSave. btnChannelSave_Click picks a target
 * channel, confirms overwrite, runs frmConvertDialog, then deletes or updates that channel's entry
 * and refreshes the lists. Program._BosaiMode steers titles, label text, limits and the target
 * channel. Playback started from SoundPlayCmp disables the editing controls until its SoundStop
 * event fires.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TS_500PC.SoundLogic;
using SoundApp.SoundLogic;
using TS_500PC.Logic;
using TS_500PC.Control;
using TS_500PC.Base;

namespace SoundApp
{
    public partial class frmSoundImport : frmSoundBase
    {
        /// <summary>
        /// Receives fixed mu-law mono values in btnChannelSave_Click just before each conversion,
        /// so any value set from outside is overwritten there.
        /// </summary>
        public CDefines.FORMAT_INFO ConvertFormat;

        /// <summary>
        /// These wrappers are created only by the constructor that takes a CBosaiLogic, and only in
        /// BOSAI_GUIDE or EMERGENCY_GUIDE mode; otherwise they stay null.
        /// </summary>
        NativeWindowEx NativeWindow_textFile;
        NativeWindowEx NativeWindow_btnOpen;
        NativeWindowEx NativeWindow_btnChannelSave;
        NativeWindowEx NativeWindow_labChannel;

        /// <summary>
        /// Passes the shared logic object to the base form, repeats the common setup of the
        /// parameterless constructor, and adds the mode-specific wrappers and titles.
        /// </summary>
        public frmSoundImport(ref CBosaiLogic blogic) : base(ref blogic)
        {
            InitializeComponent();


            SoundMenu.SelectedButton = SoundApp.Control.CSoundMenu.SoundFunc.Func_SoundImport;
            // Clearing WaveFile before SetFileInfo makes the player start with no file loaded.
            SoundPlayCmp.WaveFile = "";
            SoundPlayCmp.SetFileInfo();
            SoundPlayCmp.BosaiMode = Program._BosaiMode;

            // チャネルリスト選択時イベントを追加
            this.dgvChannel.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
            // All three grids share one pair of handlers, so the channel label follows whichever
            // grid or tab the user is working in.
            this.dgvChannelTab1.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
            this.dgvChannelTab2.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
            this.dgvChannel.SelectionChanged += new EventHandler(dgvChannel_SelectionChanged);
            this.dgvChannelTab1.SelectionChanged += new EventHandler(dgvChannel_SelectionChanged);
            this.dgvChannelTab2.SelectionChanged += new EventHandler(dgvChannel_SelectionChanged);
            this.tabChannelList.SelectedIndexChanged += new EventHandler(tabChannelList_SelectedIndexChanged);

            // Both guide modes get the NativeWindowEx wrappers; the title and header changes below
            // differ per mode.
            if ((Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE) || (Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE))
            {
                NativeWindow_textFile = new NativeWindowEx(this.textFile, "TextBox");
                NativeWindow_btnOpen = new NativeWindowEx(this.btnOpen, "Button");
                NativeWindow_btnChannelSave = new NativeWindowEx(this.btnChannelSave, "Button");
                NativeWindow_labChannel = new NativeWindowEx(this.textFile, "Label");

                ofdFile.Title = "音声ファイル選択";
            }

            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
            {
                this.Text = "防災案内";
                dgvChannel.Columns[0].HeaderText = "No.";
            }
            else if (Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE)
            {
                this.Text = "緊急案内編集";
            }
        }

        /// <summary>
        /// Performs the common setup only: no logic object reaches the base, and no mode-specific
        /// titles or wrappers are applied.
        /// </summary>
        public frmSoundImport()
        {
            InitializeComponent();

            SoundMenu.SelectedButton = SoundApp.Control.CSoundMenu.SoundFunc.Func_SoundImport;
            SoundPlayCmp.WaveFile = "";
            SoundPlayCmp.SetFileInfo();
            SoundPlayCmp.BosaiMode = Program._BosaiMode;

            // チャネルリスト選択時イベントを追加
            this.dgvChannel.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
            this.dgvChannelTab1.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
            this.dgvChannelTab2.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
            this.dgvChannel.SelectionChanged += new EventHandler(dgvChannel_SelectionChanged);
            this.dgvChannelTab1.SelectionChanged += new EventHandler(dgvChannel_SelectionChanged);
            this.dgvChannelTab2.SelectionChanged += new EventHandler(dgvChannel_SelectionChanged);
            this.tabChannelList.SelectedIndexChanged += new EventHandler(tabChannelList_SelectedIndexChanged);
        }

        /// <summary>
        /// Stops any playback still running so sound does not continue once the form closes.
        /// </summary>
        private void frmSoundImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 音声を停止する。
            if (SoundPlayCmp.Playing)
            {
                SoundPlayCmp.StopPlaying();
            }
        }

        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to edits in column 2 of a data row; RowIndex is -1 for the header row.
            if ((e.ColumnIndex == 2) && (e.RowIndex >= 0))
            {
                ShowChannelLabel(labChannel);
            }
        }

        private void dgvChannel_SelectionChanged(object sender, EventArgs e)
        {
            // In the two guide modes the label shows fixed text whatever row is selected; only
            // DEFAULT derives it from the selected channel.
            switch (Program._BosaiMode)
            {
                case CDefines.BosaiMode.BOSAI_GUIDE:
                    labChannel.Text = "        新規メッセージ";
                    break;
                case CDefines.BosaiMode.EMERGENCY_GUIDE:
                    labChannel.Text = "        緊急案内";
                    break;
                case CDefines.BosaiMode.DEFAULT:
                    ShowChannelLabel(labChannel);
                    break;
            }
        }

        private void tabChannelList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selects the first row of the newly shown tab so the label reflects an actual row of
            // that tab.
            if (ChannelListTabVisible)
            {
                if ((sender as TabControl).SelectedIndex == 0)
                {
                    dgvChannelTab1.Rows[0].Selected = true;
                }
                else
                {
                    dgvChannelTab2.Rows[0].Selected = true;
                }
                ShowChannelLabel(labChannel);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the previous path and the save button state unchanged.
            if (ofdFile.ShowDialog() == DialogResult.OK)
            {
                textFile.Text = ofdFile.FileName;
                // WaveFile must be set before SetImportFileInfo, which checks this file against
                // the limits passed to it.
                SoundPlayCmp.WaveFile = textFile.Text;

                CSoundPlayCmp.IMPORT_CHECK_RESULT Result = CSoundPlayCmp.IMPORT_CHECK_RESULT.OK;
                // BOSAI_GUIDE takes its limits from BLogic.BosaiInfo; every other mode uses the
                // fixed pair 300 and 20.
                if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                {
                    Result = SoundPlayCmp.SetImportFileInfo((int)BLogic.BosaiInfo.TotalRecordTime, BLogic.BosaiInfo.RecordNum);
                }
                else
                {
                    Result = SoundPlayCmp.SetImportFileInfo(300, 20);
                }

                // Only OK enables saving. Each failure path restores the prompt text and disables
                // saving, so a save always follows a passed check.
                switch (Result)
                {
                    case CSoundPlayCmp.IMPORT_CHECK_RESULT.OK:
                        btnChannelSave.Enabled = true;
                        break;

                    case CSoundPlayCmp.IMPORT_CHECK_RESULT.FormatError:
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundImport_WaveFileFormatError, SoundPlayCmp.WaveFile, this.Text);
                        textFile.Text = "ファイルを選択してください。";
                        btnChannelSave.Enabled = false;
                        break;

                    case CSoundPlayCmp.IMPORT_CHECK_RESULT.TooLongFile:
                        // Computes the limit shown in the error message. In BOSAI_GUIDE
                        // TotalRecordTime is multiplied by 1000 first, e.g. 60 becomes 60000.
                        int MaxRecordTimeMS = 0;
                        if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                        {
                            MaxRecordTimeMS = CCommonLogic.GetMaxRecordTime(Program._BosaiMode, (int)BLogic.BosaiInfo.TotalRecordTime * 1000, BLogic.BosaiInfo.RecordNum);
                        }
                        else
                        {
                            MaxRecordTimeMS = CCommonLogic.GetMaxRecordTime(Program._BosaiMode, 144000000, 20);
                        }
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundImport_WaveFileLengthError, SoundPlayCmp.WaveFile, CCommonLogic.GetMaxRecordTimeMessage(MaxRecordTimeMS), this.Text);
                        textFile.Text = "ファイルを選択してください。";
                        btnChannelSave.Enabled = false;
                        break;

                    default:
                        textFile.Text = "ファイルを選択してください。";
                        btnChannelSave.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Locks the editing controls while a sample plays; SoundPlayCmp_SoundStop unlocks them.
        /// </summary>
        private void SoundPlayCmp_PlayClick(object sender, PlayEventArgs e)
        {
            SetControlNonActive();
        }

        private void SoundPlayCmp_SoundStop(object sender, EventArgs e)
        {
            SetControlActive();
        }

        private void btnChannelSave_Click(object sender, EventArgs e)
        {
            // In BOSAI_GUIDE a channel selection is made before the overwrite check.
            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
            {
                ShowChannelSelect(0);
            }

            // File.Exists rejects the prompt text left after a failed check. Because of the
            // short-circuit, the overwrite question is asked only for an existing file.
            if (File.Exists(textFile.Text) && ShowDialogChannelOverwrite() == System.Windows.Forms.DialogResult.Yes)
            {
                // Disabled during conversion to block a second click, and re-enabled at the end of
                // this block.
                btnChannelSave.Enabled = false;

                // Every import is converted to this one fixed format, which also yields the format
                // flag saved with the channel entry.
                ConvertFormat.FormatId = CWaveHeader.FormatId.MU_LAW;
                ConvertFormat.ChannelNum = CWaveHeader.ChannelNum.MONORAL;
                ConvertFormat.Frequency = CWaveHeader.Frequency.F8;
                ConvertFormat.BitPerSample = CWaveHeader.BitPerSample.B8;

                int SaveChannel = 0;

                // 指定ファイルとｃｈ記憶
                switch (Program._BosaiMode)
                {
                    // Guide modes always write to fixed channel numbers; DEFAULT uses the grid
                    // selection. A mode not listed keeps SaveChannel at 0.
                    case CDefines.BosaiMode.BOSAI_GUIDE:
                        SaveChannel = 200;
                        break;
                    case CDefines.BosaiMode.EMERGENCY_GUIDE:
                        SaveChannel = 330;
                        break;
                    case CDefines.BosaiMode.DEFAULT:
                        SaveChannel = SelectedChannelId;
                        break;
                }

                // The output path is SoundDirectory joined with the wave file name ChLogic gives
                // for SaveChannel. SelectedChannelId is passed in every mode, even when
                // SaveChannel is fixed.
                frmConvertDialog frmConvDialog = new frmConvertDialog(textFile.Text, ConvertFormat, CDefines.SoundDirectory + ChLogic.GetWaveFile(SaveChannel), SelectedChannelId);
                // 変換開始

                if (frmConvDialog.ShowDialog() == DialogResult.Abort)
                {
                    // 登録情報削除
                    ChLogic.DeleteChannelList(SaveChannel);
                    // An Abort result means the conversion did not complete, so SaveChannel's
                    // entry is removed instead of updated.
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundImport_ConvertCancel, this.Text);
                }
                else
                {
                    // 割り付け保存
                    ChLogic.UpdateChannelList(SaveChannel, frmConvDialog.OutputLength, 0, 1, (int)CWaveHeader.GetFormatFlag(ConvertFormat.FormatId, ConvertFormat.Frequency));
                }

                // Runs after either outcome so the message table and channel list show the
                // deletion or the new entry.
                UpdateMessageTbl();
                ShowListView();
                this.Refresh();

                btnChannelSave.Enabled = true;
                btnChannelSave.Focus();
            }
        }

        /// <summary>
        /// Applied to the same six controls that SetControlActive turns back on.
        /// </summary>
        private void SetControlNonActive()
        {
            // ボタン全部無効化
            SoundMenu.Enabled = false;
            dgvChannel.Enabled = false;
            textFile.Enabled = false;
            btnOpen.Enabled = false;
            btnChannelSave.Enabled = false;
            btnSend.Enabled = false;
        }

        private void SetControlActive()
        {
            // ボタン全部有効化
            SoundMenu.Enabled = true;
            dgvChannel.Enabled = true;
            textFile.Enabled = true;
            btnOpen.Enabled = true;
            btnChannelSave.Enabled = true;
            btnSend.Enabled = true;
        }
    }
}
