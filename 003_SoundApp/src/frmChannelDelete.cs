/*
 * Lets the user delete the sound content of one or more channels chosen in the inherited channel
 * grids, and preview a channel's sound before deleting. In guide mode, grid rows map to channel
 * ids through GetBosaiChannelIdFromGridIndex; in other modes they map through ChLogic.MesTbl. A
 * single SelectionChanged handler keeps the delete button and the player's channel in step with
 * the selection for all three grids. The click handler asks for confirmation and deletes only
 * channels whose exist flag is 1, then refreshes the table and list. Controls are disabled while a
 * sound plays and re-enabled when it stops.
 */
namespace SoundApp
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using TS_500PC.Control;
    using TS_500PC.Logic;
    using TS_500PC.SoundLogic;
    using SoundApp.SoundLogic;

    public class frmChannelDelete : frmSoundBase
    {
        private TS_500PC.Base.NativeWindowEx NativeWindow_btnDelete;
        private IContainer components;
        private Button btnDelete;
        /// <summary>
        /// Player that previews the selected channel's sound; its PlayClick and SoundStop events
        /// switch the form's controls off and back on.
        /// </summary>
        private CSoundPlayCmp SoundPlayCmp;

        /// <summary>
        /// The base constructor receives the shared logic object; the window title and first column
        /// header are then set from the current guide mode.
        /// </summary>
        public frmChannelDelete(ref CBosaiLogic blogic)
            : base(ref blogic)
        {
            this.InitializeComponent();
            this.SoundMenu.SelectedButton = SoundApp.Control.CSoundMenu.SoundFunc.Func_ChannelDelete;

            //２重登録で２回実行されないように
            this.dgvChannel.SelectionChanged += new EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab1.SelectionChanged += new EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab2.SelectionChanged += new EventHandler(this.dgvChannel_SelectionChanged);

            //防災案内の場合はフォーカスの制御をする
            if (global::SoundApp.Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE || global::SoundApp.Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE)
            {
                // Created only in the two guide modes, so in other modes this field stays null.
                this.NativeWindow_btnDelete = new TS_500PC.Base.NativeWindowEx(this.btnDelete, "Button");
            }
            if (global::SoundApp.Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
            {
                this.Text = "防災案内";
                this.dgvChannel.Columns[0].HeaderText = "No.";
            }
            else if (global::SoundApp.Program._BosaiMode == CDefines.BosaiMode.EMERGENCY_GUIDE)
                this.Text = "緊急案内編集";
        }

        //デザイナ用
        public frmChannelDelete()
        {
            this.InitializeComponent();
            this.SoundMenu.SelectedButton = SoundApp.Control.CSoundMenu.SoundFunc.Func_ChannelDelete;

            //２重登録で２回実行されないように
            this.dgvChannel.SelectionChanged += new EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab1.SelectionChanged += new EventHandler(this.dgvChannel_SelectionChanged);
            this.dgvChannelTab2.SelectionChanged += new EventHandler(this.dgvChannel_SelectionChanged);
        }

        /// <summary>
        /// Multi-row selection is what lets a single click of the delete button act on several
        /// channels at once.
        /// </summary>
        private void frmChannelDelete_Load(object sender, EventArgs e)
        {
            this.dgvChannel.MultiSelect = true;
            this.dgvChannelTab1.MultiSelect = true;
            this.dgvChannelTab2.MultiSelect = true;
        }

        /// <summary>
        /// Stops any sound still playing so playback does not outlive the form.
        /// </summary>
        private void frmChannelDelete_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.SoundPlayCmp.Playing)
                this.SoundPlayCmp.StopPlaying();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Holds the channel id of the row being deleted inside the loops below.
            int ch = 0;

            //メッセージテーブル未選択時
            if (this.GetSelectedDataGridView().SelectedRows.Count == 0)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.DeleteChannel_NotSelected, this.Text);
                return;
            }

            //  （削除実行可能か否かを最終チェックする）

            bool isExist = false;
            bool isUsing = false;
            // The grid that is visible now: the single grid, or whichever tab grid is selected.
            DataGridView dgv = this.GetSelectedDataGridView();

            // A row counts only when its channel's exist flag is 1; for example, selecting three
            // rows of which one has content still sets isExist to true.
            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
            {
                foreach (DataGridViewRow dr in dgv.SelectedRows)
                {
                    if (this.ChLogic.GetExistFlag(this.GetBosaiChannelIdFromGridIndex(dr.Index)) == 1)
                        isExist = true;
                }
            }
            else
            {
                foreach (DataGridViewRow dr in dgv.SelectedRows)
                {
                    if (this.ChLogic.GetExistFlag(this.ChLogic.MesTbl[this.GetChannelIndex(dr.Index)].MessageChannelId) == 1)
                    {
                        isExist = true;
                    }
                }
            }

            // Starts as No, so if no dialog is shown, for instance when no selected channel has
            // content, the switch below does nothing and nothing is deleted.
            DialogResult result = DialogResult.No;
            if (isUsing)
            {
                //  MessageWarnings 1003
                result = CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.DeleteChannel_ChannelUsed, this.Text);
            }
            else if (isExist)
            {
                //  MessageWarnings 1004
                result = CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.DeleteChannel_SoundFileExist, this.Text);
            }
            // Only a Yes answer from the confirmation dialog leads to deletion.
            switch (result)
            {
                case DialogResult.Yes:
                    if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
                    {
                        foreach (DataGridViewRow selectedRow in dgv.SelectedRows)
                        {
                            ch = this.GetBosaiChannelIdFromGridIndex(selectedRow.Index);
                            if (this.ChLogic.GetExistFlag(ch) == 1)
                            {
                                // Rows whose exist flag is not 1 are skipped, so rows without
                                // content that are selected alongside rows with content are left
                                // untouched.
                                this.ChLogic.DeleteChannelList(ch);
                                // Channel 200 is removed from the channel list but is not added to
                                // BLogic.DeleteChannel.
                                if (ch != 200)
                                {
                                    BLogic.DeleteChannel.Add((short)ch);
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow selectedRow in dgv.SelectedRows)
                        {
                            ch = this.ChLogic.MesTbl[this.GetChannelIndex(selectedRow.Index)].MessageChannelId;
                            if (this.ChLogic.GetExistFlag(ch) == 1)
                            {
                                this.ChLogic.DeleteChannelList(ch);
                                // After deletion in non-guide modes, the channel's name is reset
                                // to the default name for the current Mode.
                                this.ChLogic.UpdateChannelList(ch, this.ChLogic.GetDefaultChannelName(ch, this.Mode));
                            }
                        }
                    }
                    this.UpdateMessageTbl();

                    // Calling the selection handler directly recomputes the delete and play button
                    // states for the rows left after the refresh.
                    this.ShowListView();
                    this.dgvChannel_SelectionChanged(dgv, e);
                    break;
            }
        }
        #region excute sound event

        private void SoundPlayCmp_PlayClick(object sender, PlayEventArgs e)
        {
            this.SetControlNonActive();
        }

        private void SoundPlayCmp_SoundStop(object sender, EventArgs e)
        {
            this.SetControlActive();
        }
        #endregion

        /// <summary>
        /// Shared by all three grids; the single-row check looks only at the grid that is visible
        /// now, whether or not it raised the event.
        /// </summary>
        private void dgvChannel_SelectionChanged(object sender, EventArgs e)
        {
            if (!_ChannelListTabVisible && this.dgvChannel.SelectedRows.Count == 1
                || _ChannelListTabVisible && tabChannelList.SelectedIndex == 0 && this.dgvChannelTab1.SelectedRows.Count == 1
                || _ChannelListTabVisible && tabChannelList.SelectedIndex == 1 && this.dgvChannelTab2.SelectedRows.Count == 1)
            {
                // A preview is possible only when exactly one row is selected; with zero or
                // several rows, play is disabled instead.
                SoundPlayCmp.MessageChannel = SelectedChannelId;
            }
            else
            {
                this.SoundPlayCmp.PlayButtonEnable = false;
            }

            DataGridView dgv = this.GetSelectedDataGridView();

            if (Program._BosaiMode == CDefines.BosaiMode.BOSAI_GUIDE)
            {

                // Delete is enabled when at least one selected row has an exist flag of 1, which
                // matches the check btnDelete_Click repeats before deleting.
                if (
                    dgv.SelectedRows.Cast<DataGridViewRow>().Any(x => this.ChLogic.GetExistFlag(this.GetBosaiChannelIdFromGridIndex(x.Index)) == 1))
                    this.btnDelete.Enabled = true;
                else
                    this.btnDelete.Enabled = false;
            }
            else
            {
                if (
                    dgv.SelectedRows.Cast<DataGridViewRow>().Any(x => this.ChLogic.GetExistFlag(ChLogic.MesTbl[GetChannelIndex(x.Index)].MessageChannelId) == 1))
                    this.btnDelete.Enabled = true;
                else
                    this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Called when playback starts, so the menu, grid and buttons cannot be used during
        /// playback.
        /// </summary>
        private void SetControlNonActive()
        {
            this.SoundMenu.Enabled = false;
            this.dgvChannel.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnSend.Enabled = false;
        }

        /// <summary>
        /// Called from SoundStop; it re-enables the delete button whatever the current selection
        /// is.
        /// </summary>
        private void SetControlActive()
        {
            this.SoundMenu.Enabled = true;
            this.dgvChannel.Enabled = true;
            this.btnDelete.Enabled = true;
            this.btnSend.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChannelDelete));
            this.btnDelete = new System.Windows.Forms.Button();
            this.SoundPlayCmp = new TS_500PC.Control.CSoundPlayCmp();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(530, 196);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // SoundPlayCmp
            // 
            this.SoundPlayCmp.BitPerSample = TS_500PC.SoundLogic.CWaveHeader.BitPerSample.B8;
            this.SoundPlayCmp.ChannelNum = TS_500PC.SoundLogic.CWaveHeader.ChannelNum.MONORAL;
            this.SoundPlayCmp.FormatId = TS_500PC.SoundLogic.CWaveHeader.FormatId.MU_LAW;
            this.SoundPlayCmp.Freaquency = TS_500PC.SoundLogic.CWaveHeader.Frequency.F8;
            this.SoundPlayCmp.Location = new System.Drawing.Point(395, 80);
            this.SoundPlayCmp.MessageChannel = 1;
            this.SoundPlayCmp.Name = "SoundPlayCmp";
            this.SoundPlayCmp.PlayButtonEnable = true;
            this.SoundPlayCmp.PlayMode = TS_500PC.Control.CSoundPlayCmp.PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID;
            this.SoundPlayCmp.Size = new System.Drawing.Size(350, 110);
            this.SoundPlayCmp.TabIndex = 3;
            this.SoundPlayCmp.PlayClick += new System.EventHandler<TS_500PC.Control.PlayEventArgs>(this.SoundPlayCmp_PlayClick);
            this.SoundPlayCmp.SoundStop += new System.EventHandler<System.EventArgs>(this.SoundPlayCmp_SoundStop);
            // 
            // frmChannelDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.SoundPlayCmp);
            this.Controls.Add(this.btnDelete);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChannelDelete";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChannelDelete_FormClosing);
            this.Load += new System.EventHandler(this.frmChannelDelete_Load);
            this.Controls.SetChildIndex(this.tabChannelList, 0);
            this.Controls.SetChildIndex(this.SoundMenu, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.SoundPlayCmp, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
