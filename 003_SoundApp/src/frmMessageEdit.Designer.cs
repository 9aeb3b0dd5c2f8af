namespace SoundApp
{
    partial class frmMessageEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageEdit));
            this.btnVoiceCreate = new System.Windows.Forms.Button();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnSoundImport = new System.Windows.Forms.Button();
            this.btnMixing = new System.Windows.Forms.Button();
            this.btnLevelControl = new System.Windows.Forms.Button();
            this.btnChannelDelete = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlMenu = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // picWizardTitle
            // 
            this.picWizardTitle.Image = global::SoundApp.Properties.Resources.TS500上部タブ;
            // 
            // btnVoiceCreate
            // 
            this.btnVoiceCreate.BackColor = System.Drawing.SystemColors.Window;
            this.btnVoiceCreate.BackgroundImage = global::SoundApp.Properties.Resources.TS500メッセージ編集アイコン_音声合成;
            this.btnVoiceCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVoiceCreate.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnVoiceCreate.FlatAppearance.BorderSize = 0;
            this.btnVoiceCreate.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Window;
            this.btnVoiceCreate.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Window;
            this.btnVoiceCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVoiceCreate.Location = new System.Drawing.Point(19, 19);
            this.btnVoiceCreate.Margin = new System.Windows.Forms.Padding(0);
            this.btnVoiceCreate.Name = "btnVoiceCreate";
            this.btnVoiceCreate.Size = new System.Drawing.Size(138, 122);
            this.btnVoiceCreate.TabIndex = 0;
            this.btnVoiceCreate.UseVisualStyleBackColor = false;
            this.btnVoiceCreate.Click += new System.EventHandler(this.btnVoiceCreate_Click);
            this.btnVoiceCreate.MouseEnter += new System.EventHandler(this.btnVoiceCreate_MouseEnter);
            this.btnVoiceCreate.MouseLeave += new System.EventHandler(this.btnVoiceCreate_MouseLeave);
            // 
            // btnRecord
            // 
            this.btnRecord.BackColor = System.Drawing.SystemColors.Window;
            this.btnRecord.BackgroundImage = global::SoundApp.Properties.Resources.TS500メッセージ編集アイコン_録音再生;
            this.btnRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRecord.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnRecord.FlatAppearance.BorderSize = 0;
            this.btnRecord.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Window;
            this.btnRecord.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Window;
            this.btnRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecord.Location = new System.Drawing.Point(167, 19);
            this.btnRecord.Margin = new System.Windows.Forms.Padding(0);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(138, 122);
            this.btnRecord.TabIndex = 1;
            this.btnRecord.UseVisualStyleBackColor = false;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            this.btnRecord.MouseEnter += new System.EventHandler(this.btnRecord_MouseEnter);
            this.btnRecord.MouseLeave += new System.EventHandler(this.btnRecord_MouseLeave);
            // 
            // btnSoundImport
            // 
            this.btnSoundImport.BackColor = System.Drawing.SystemColors.Window;
            this.btnSoundImport.BackgroundImage = global::SoundApp.Properties.Resources.TS500メッセージ編集アイコン_音声取込;
            this.btnSoundImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSoundImport.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnSoundImport.FlatAppearance.BorderSize = 0;
            this.btnSoundImport.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Window;
            this.btnSoundImport.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Window;
            this.btnSoundImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSoundImport.Location = new System.Drawing.Point(19, 151);
            this.btnSoundImport.Margin = new System.Windows.Forms.Padding(0);
            this.btnSoundImport.Name = "btnSoundImport";
            this.btnSoundImport.Size = new System.Drawing.Size(138, 122);
            this.btnSoundImport.TabIndex = 2;
            this.btnSoundImport.UseVisualStyleBackColor = false;
            this.btnSoundImport.Click += new System.EventHandler(this.btnSoundImport_Click);
            this.btnSoundImport.MouseEnter += new System.EventHandler(this.btnSoundImport_MouseEnter);
            this.btnSoundImport.MouseLeave += new System.EventHandler(this.btnSoundImport_MouseLeave);
            // 
            // btnMixing
            // 
            this.btnMixing.BackgroundImage = global::SoundApp.Properties.Resources.TS500メッセージ編集アイコン_ミキシング;
            this.btnMixing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMixing.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnMixing.FlatAppearance.BorderSize = 0;
            this.btnMixing.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Window;
            this.btnMixing.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Window;
            this.btnMixing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMixing.Location = new System.Drawing.Point(19, 151);
            this.btnMixing.Margin = new System.Windows.Forms.Padding(0);
            this.btnMixing.Name = "btnMixing";
            this.btnMixing.Size = new System.Drawing.Size(138, 122);
            this.btnMixing.TabIndex = 3;
            this.btnMixing.UseVisualStyleBackColor = true;
            this.btnMixing.Visible = false;
            this.btnMixing.Click += new System.EventHandler(this.btnMixing_Click);
            this.btnMixing.MouseEnter += new System.EventHandler(this.btnMixing_MouseEnter);
            this.btnMixing.MouseLeave += new System.EventHandler(this.btnMixing_MouseLeave);
            // 
            // btnLevelControl
            // 
            this.btnLevelControl.BackgroundImage = global::SoundApp.Properties.Resources.TS500メッセージ編集アイコン_音量調整;
            this.btnLevelControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLevelControl.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnLevelControl.FlatAppearance.BorderSize = 0;
            this.btnLevelControl.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Window;
            this.btnLevelControl.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Window;
            this.btnLevelControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLevelControl.Location = new System.Drawing.Point(167, 151);
            this.btnLevelControl.Margin = new System.Windows.Forms.Padding(0);
            this.btnLevelControl.Name = "btnLevelControl";
            this.btnLevelControl.Size = new System.Drawing.Size(138, 122);
            this.btnLevelControl.TabIndex = 4;
            this.btnLevelControl.UseVisualStyleBackColor = true;
            this.btnLevelControl.Visible = false;
            this.btnLevelControl.Click += new System.EventHandler(this.btnLevelControl_Click);
            this.btnLevelControl.MouseEnter += new System.EventHandler(this.btnLevelControl_MouseEnter);
            this.btnLevelControl.MouseLeave += new System.EventHandler(this.btnLevelControl_MouseLeave);
            // 
            // btnChannelDelete
            // 
            this.btnChannelDelete.BackColor = System.Drawing.SystemColors.Window;
            this.btnChannelDelete.BackgroundImage = global::SoundApp.Properties.Resources.TS500メッセージ編集アイコン_割付削除;
            this.btnChannelDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnChannelDelete.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnChannelDelete.FlatAppearance.BorderSize = 0;
            this.btnChannelDelete.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Window;
            this.btnChannelDelete.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Window;
            this.btnChannelDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChannelDelete.Location = new System.Drawing.Point(167, 151);
            this.btnChannelDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnChannelDelete.Name = "btnChannelDelete";
            this.btnChannelDelete.Size = new System.Drawing.Size(138, 122);
            this.btnChannelDelete.TabIndex = 5;
            this.btnChannelDelete.UseVisualStyleBackColor = false;
            this.btnChannelDelete.Click += new System.EventHandler(this.btnChannelDelete_Click);
            this.btnChannelDelete.MouseEnter += new System.EventHandler(this.btnChannelDelete_MouseEnter);
            this.btnChannelDelete.MouseLeave += new System.EventHandler(this.btnChannelDelete_MouseLeave);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(12, 607);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 2;
            this.btnReturn.Text = "戻る";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(658, 607);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 30);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMenu.BackgroundImage = global::SoundApp.Properties.Resources.TS500メッセージ編集バック;
            this.pnlMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlMenu.Controls.Add(this.btnVoiceCreate);
            this.pnlMenu.Controls.Add(this.btnRecord);
            this.pnlMenu.Controls.Add(this.btnSoundImport);
            this.pnlMenu.Controls.Add(this.btnChannelDelete);
            this.pnlMenu.Controls.Add(this.btnMixing);
            this.pnlMenu.Controls.Add(this.btnLevelControl);
            this.pnlMenu.Location = new System.Drawing.Point(215, 171);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(324, 294);
            this.pnlMenu.TabIndex = 0;
            // 
            // frmMessageEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(330, 357);
            this.Name = "frmMessageEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "音声";
            this.WizardTitleImage = global::SoundApp.Properties.Resources.TS500上部タブ;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMessageEdit_FormClosing);
            this.Shown += new System.EventHandler(this.frmMessageEdit_Shown);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            this.Controls.SetChildIndex(this.btnReturn, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.pnlMenu, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.pnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnVoiceCreate;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnSoundImport;
        private System.Windows.Forms.Button btnMixing;
        private System.Windows.Forms.Button btnLevelControl;
        private System.Windows.Forms.Button btnChannelDelete;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel pnlMenu;
    }
}
