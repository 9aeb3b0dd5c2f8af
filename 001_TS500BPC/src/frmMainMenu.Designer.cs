namespace TS_500PC
{
    partial class frmMainMenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainMenu));
            this.btnTimerSet = new System.Windows.Forms.Button();
            this.btnMessageChange = new System.Windows.Forms.Button();
            this.btnCallDataDownload = new System.Windows.Forms.Button();
            this.btnMonitor = new System.Windows.Forms.Button();
            this.btnSetOperat = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnFile = new System.Windows.Forms.Button();
            this.btnMessageEdit = new System.Windows.Forms.Button();
            this.btnShedule = new System.Windows.Forms.Button();
            this.btnLogView = new System.Windows.Forms.Button();
            this.lblPanel = new System.Windows.Forms.Label();
            this.lblMachineNameabel = new System.Windows.Forms.Label();
            this.lblDataName = new System.Windows.Forms.Label();
            this.lblDataNameLabel = new System.Windows.Forms.Label();
            this.btnMachineChange = new System.Windows.Forms.Button();
            this.lblMachineName = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblActModel = new System.Windows.Forms.Label();
            this.lblActModeLabel = new System.Windows.Forms.Label();
            this.btnEmergency = new System.Windows.Forms.Button();
            this.btnBosaiMessage = new System.Windows.Forms.Button();
            this.btnBosaiSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnTimerSet
            // 
            this.btnTimerSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500ソフトトップアイコン_応答タイマー;
            this.btnTimerSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTimerSet.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnTimerSet.FlatAppearance.BorderSize = 0;
            this.btnTimerSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnTimerSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnTimerSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimerSet.Location = new System.Drawing.Point(327, 417);
            this.btnTimerSet.Name = "btnTimerSet";
            this.btnTimerSet.Size = new System.Drawing.Size(116, 115);
            this.btnTimerSet.TabIndex = 10;
            this.btnTimerSet.UseVisualStyleBackColor = true;
            this.btnTimerSet.Click += new System.EventHandler(this.btnTimerSet_Click);
            this.btnTimerSet.MouseEnter += new System.EventHandler(this.btnTimerSet_MouseEnter);
            this.btnTimerSet.MouseLeave += new System.EventHandler(this.btnTimerSet_MouseLeave);
            // 
            // btnMessageChange
            // 
            this.btnMessageChange.BackgroundImage = global::TS_500PC.Properties.Resources.TS500ソフトトップアイコン_送出チャネル切替;
            this.btnMessageChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMessageChange.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMessageChange.FlatAppearance.BorderSize = 0;
            this.btnMessageChange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnMessageChange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMessageChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMessageChange.Location = new System.Drawing.Point(453, 417);
            this.btnMessageChange.Name = "btnMessageChange";
            this.btnMessageChange.Size = new System.Drawing.Size(116, 115);
            this.btnMessageChange.TabIndex = 11;
            this.btnMessageChange.UseVisualStyleBackColor = true;
            this.btnMessageChange.Click += new System.EventHandler(this.btnMessageChange_Click);
            this.btnMessageChange.MouseEnter += new System.EventHandler(this.btnMessageChange_MouseEnter);
            this.btnMessageChange.MouseLeave += new System.EventHandler(this.btnMessageChange_MouseLeave);
            // 
            // btnCallDataDownload
            // 
            this.btnCallDataDownload.BackgroundImage = global::TS_500PC.Properties.Resources.TS500ソフトトップアイコン_集計;
            this.btnCallDataDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCallDataDownload.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCallDataDownload.FlatAppearance.BorderSize = 0;
            this.btnCallDataDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnCallDataDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCallDataDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCallDataDownload.Location = new System.Drawing.Point(75, 417);
            this.btnCallDataDownload.Name = "btnCallDataDownload";
            this.btnCallDataDownload.Size = new System.Drawing.Size(116, 115);
            this.btnCallDataDownload.TabIndex = 8;
            this.btnCallDataDownload.UseVisualStyleBackColor = true;
            this.btnCallDataDownload.Click += new System.EventHandler(this.btnCallDataDownload_Click);
            this.btnCallDataDownload.MouseEnter += new System.EventHandler(this.btnCallDataDownload_MouseEnter);
            this.btnCallDataDownload.MouseLeave += new System.EventHandler(this.btnCallDataDownload_MouseLeave);
            // 
            // btnMonitor
            // 
            this.btnMonitor.BackgroundImage = global::TS_500PC.Properties.Resources.TS500ソフトトップアイコン_モニタ;
            this.btnMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMonitor.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMonitor.FlatAppearance.BorderSize = 0;
            this.btnMonitor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnMonitor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonitor.Location = new System.Drawing.Point(201, 417);
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Size = new System.Drawing.Size(116, 115);
            this.btnMonitor.TabIndex = 9;
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            this.btnMonitor.MouseEnter += new System.EventHandler(this.btnMonitor_MouseEnter);
            this.btnMonitor.MouseLeave += new System.EventHandler(this.btnMonitor_MouseLeave);
            // 
            // btnSetOperat
            // 
            this.btnSetOperat.Location = new System.Drawing.Point(438, 603);
            this.btnSetOperat.Name = "btnSetOperat";
            this.btnSetOperat.Size = new System.Drawing.Size(96, 28);
            this.btnSetOperat.TabIndex = 21;
            this.btnSetOperat.Text = "PC設定";
            this.btnSetOperat.UseVisualStyleBackColor = true;
            this.btnSetOperat.Click += new System.EventHandler(this.btnSetOperat_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(647, 585);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 46);
            this.btnExit.TabIndex = 22;
            this.btnExit.Text = "終了";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.White;
            this.btnSetting.BackgroundImage = global::TS_500PC.Properties.Resources.TS500ソフトトップアイコン_設定;
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetting.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.ForeColor = System.Drawing.Color.Black;
            this.btnSetting.Location = new System.Drawing.Point(391, 245);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(138, 122);
            this.btnSetting.TabIndex = 3;
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            this.btnSetting.MouseEnter += new System.EventHandler(this.btnSetting_MouseEnter);
            this.btnSetting.MouseLeave += new System.EventHandler(this.btnSetting_MouseLeave);
            // 
            // btnFile
            // 
            this.btnFile.BackgroundImage = global::TS_500PC.Properties.Resources.TS500ソフトトップアイコン_ファイル管理;
            this.btnFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFile.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnFile.FlatAppearance.BorderSize = 0;
            this.btnFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFile.Location = new System.Drawing.Point(539, 245);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(138, 122);
            this.btnFile.TabIndex = 4;
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            this.btnFile.MouseEnter += new System.EventHandler(this.btnFile_MouseEnter);
            this.btnFile.MouseLeave += new System.EventHandler(this.btnFile_MouseLeave);
            // 
            // btnMessageEdit
            // 
            this.btnMessageEdit.BackgroundImage = global::TS_500PC.Properties.Resources.TS500ソフトトップアイコン_音声;
            this.btnMessageEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMessageEdit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMessageEdit.FlatAppearance.BorderSize = 0;
            this.btnMessageEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnMessageEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMessageEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMessageEdit.Location = new System.Drawing.Point(94, 245);
            this.btnMessageEdit.Name = "btnMessageEdit";
            this.btnMessageEdit.Size = new System.Drawing.Size(138, 122);
            this.btnMessageEdit.TabIndex = 1;
            this.btnMessageEdit.UseVisualStyleBackColor = true;
            this.btnMessageEdit.Click += new System.EventHandler(this.btnMessageEdit_Click);
            this.btnMessageEdit.MouseEnter += new System.EventHandler(this.btnMessageEdit_MouseEnter);
            this.btnMessageEdit.MouseLeave += new System.EventHandler(this.btnMessageEdit_MouseLeave);
            // 
            // btnShedule
            // 
            this.btnShedule.BackgroundImage = global::TS_500PC.Properties.Resources.TS500ソフトトップアイコン_スケジュール;
            this.btnShedule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnShedule.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnShedule.FlatAppearance.BorderSize = 0;
            this.btnShedule.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnShedule.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnShedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShedule.Location = new System.Drawing.Point(243, 245);
            this.btnShedule.Name = "btnShedule";
            this.btnShedule.Size = new System.Drawing.Size(138, 122);
            this.btnShedule.TabIndex = 2;
            this.btnShedule.UseVisualStyleBackColor = true;
            this.btnShedule.Click += new System.EventHandler(this.btnShedule_Click);
            this.btnShedule.MouseEnter += new System.EventHandler(this.btnShedule_MouseEnter);
            this.btnShedule.MouseLeave += new System.EventHandler(this.btnShedule_MouseLeave);
            // 
            // btnLogView
            // 
            this.btnLogView.BackgroundImage = global::TS_500PC.Properties.Resources.TS500ソフトトップアイコン_ログビューア;
            this.btnLogView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLogView.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLogView.FlatAppearance.BorderSize = 0;
            this.btnLogView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnLogView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnLogView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogView.Location = new System.Drawing.Point(579, 417);
            this.btnLogView.Name = "btnLogView";
            this.btnLogView.Size = new System.Drawing.Size(116, 115);
            this.btnLogView.TabIndex = 12;
            this.btnLogView.UseVisualStyleBackColor = true;
            this.btnLogView.Click += new System.EventHandler(this.btnLogView_Click);
            this.btnLogView.MouseEnter += new System.EventHandler(this.btnLogView_MouseEnter);
            this.btnLogView.MouseLeave += new System.EventHandler(this.btnLogView_MouseLeave);
            // 
            // lblPanel
            // 
            this.lblPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPanel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPanel.ForeColor = System.Drawing.Color.Black;
            this.lblPanel.Location = new System.Drawing.Point(20, 556);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.Size = new System.Drawing.Size(407, 78);
            this.lblPanel.TabIndex = 13;
            this.lblPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMachineNameabel
            // 
            this.lblMachineNameabel.AutoSize = true;
            this.lblMachineNameabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMachineNameabel.Location = new System.Drawing.Point(36, 567);
            this.lblMachineNameabel.Name = "lblMachineNameabel";
            this.lblMachineNameabel.Size = new System.Drawing.Size(51, 12);
            this.lblMachineNameabel.TabIndex = 14;
            this.lblMachineNameabel.Text = "装置名 ：";
            // 
            // lblDataName
            // 
            this.lblDataName.AutoSize = true;
            this.lblDataName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDataName.Location = new System.Drawing.Point(102, 589);
            this.lblDataName.Name = "lblDataName";
            this.lblDataName.Size = new System.Drawing.Size(57, 12);
            this.lblDataName.TabIndex = 17;
            this.lblDataName.Text = "新規データ";
            this.lblDataName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataNameLabel
            // 
            this.lblDataNameLabel.AutoSize = true;
            this.lblDataNameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDataNameLabel.Location = new System.Drawing.Point(36, 589);
            this.lblDataNameLabel.Name = "lblDataNameLabel";
            this.lblDataNameLabel.Size = new System.Drawing.Size(51, 12);
            this.lblDataNameLabel.TabIndex = 16;
            this.lblDataNameLabel.Text = "データ名：";
            // 
            // btnMachineChange
            // 
            this.btnMachineChange.Location = new System.Drawing.Point(277, 603);
            this.btnMachineChange.Name = "btnMachineChange";
            this.btnMachineChange.Size = new System.Drawing.Size(138, 28);
            this.btnMachineChange.TabIndex = 20;
            this.btnMachineChange.Text = "新規／データ読込";
            this.btnMachineChange.UseVisualStyleBackColor = true;
            this.btnMachineChange.Click += new System.EventHandler(this.btnMachineChange_Click);
            // 
            // lblMachineName
            // 
            this.lblMachineName.AutoSize = true;
            this.lblMachineName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMachineName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMachineName.ForeColor = System.Drawing.Color.Black;
            this.lblMachineName.Location = new System.Drawing.Point(102, 567);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Size = new System.Drawing.Size(53, 12);
            this.lblMachineName.TabIndex = 15;
            this.lblMachineName.Text = "新規装置";
            this.lblMachineName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVer
            // 
            this.lblVer.BackColor = System.Drawing.Color.White;
            this.lblVer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVer.ForeColor = System.Drawing.Color.Black;
            this.lblVer.Location = new System.Drawing.Point(645, 113);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(99, 19);
            this.lblVer.TabIndex = 0;
            this.lblVer.Text = "Ver 1.0.0";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblActModel
            // 
            this.lblActModel.AutoSize = true;
            this.lblActModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblActModel.Location = new System.Drawing.Point(102, 610);
            this.lblActModel.Name = "lblActModel";
            this.lblActModel.Size = new System.Drawing.Size(57, 12);
            this.lblActModel.TabIndex = 19;
            this.lblActModel.Text = "基本モード";
            this.lblActModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblActModeLabel
            // 
            this.lblActModeLabel.AutoSize = true;
            this.lblActModeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblActModeLabel.Location = new System.Drawing.Point(36, 610);
            this.lblActModeLabel.Name = "lblActModeLabel";
            this.lblActModeLabel.Size = new System.Drawing.Size(63, 12);
            this.lblActModeLabel.TabIndex = 18;
            this.lblActModeLabel.Text = "動作モード：";
            // 
            // btnEmergency
            // 
            this.btnEmergency.BackgroundImage = global::TS_500PC.Properties.Resources.TS500Bソフトトップアイコン_緊急案内01;
            this.btnEmergency.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEmergency.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnEmergency.FlatAppearance.BorderSize = 0;
            this.btnEmergency.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnEmergency.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnEmergency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmergency.Location = new System.Drawing.Point(475, 242);
            this.btnEmergency.Name = "btnEmergency";
            this.btnEmergency.Size = new System.Drawing.Size(120, 122);
            this.btnEmergency.TabIndex = 5;
            this.btnEmergency.UseVisualStyleBackColor = false;
            this.btnEmergency.Visible = false;
            // 
            // btnBosaiMessage
            // 
            this.btnBosaiMessage.BackgroundImage = global::TS_500PC.Properties.Resources.TS500Bソフトトップアイコン_防災案内01;
            this.btnBosaiMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBosaiMessage.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBosaiMessage.FlatAppearance.BorderSize = 0;
            this.btnBosaiMessage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnBosaiMessage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBosaiMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBosaiMessage.Location = new System.Drawing.Point(605, 242);
            this.btnBosaiMessage.Name = "btnBosaiMessage";
            this.btnBosaiMessage.Size = new System.Drawing.Size(120, 122);
            this.btnBosaiMessage.TabIndex = 7;
            this.btnBosaiMessage.UseVisualStyleBackColor = false;
            this.btnBosaiMessage.Visible = false;
            // 
            // btnBosaiSave
            // 
            this.btnBosaiSave.BackgroundImage = global::TS_500PC.Properties.Resources.TS500Bソフトトップアイコン_防災案内取込01;
            this.btnBosaiSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBosaiSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBosaiSave.FlatAppearance.BorderSize = 0;
            this.btnBosaiSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnBosaiSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnBosaiSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBosaiSave.Location = new System.Drawing.Point(605, 173);
            this.btnBosaiSave.Name = "btnBosaiSave";
            this.btnBosaiSave.Size = new System.Drawing.Size(120, 55);
            this.btnBosaiSave.TabIndex = 6;
            this.btnBosaiSave.UseVisualStyleBackColor = false;
            this.btnBosaiSave.Visible = false;
            // 
            // frmMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500ソフトトップバック;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.btnBosaiSave);
            this.Controls.Add(this.btnBosaiMessage);
            this.Controls.Add(this.btnEmergency);
            this.Controls.Add(this.lblActModel);
            this.Controls.Add(this.lblActModeLabel);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.lblMachineNameabel);
            this.Controls.Add(this.lblDataName);
            this.Controls.Add(this.lblDataNameLabel);
            this.Controls.Add(this.btnMachineChange);
            this.Controls.Add(this.lblMachineName);
            this.Controls.Add(this.lblPanel);
            this.Controls.Add(this.btnLogView);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.btnShedule);
            this.Controls.Add(this.btnMessageEdit);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSetOperat);
            this.Controls.Add(this.btnMessageChange);
            this.Controls.Add(this.btnCallDataDownload);
            this.Controls.Add(this.btnMonitor);
            this.Controls.Add(this.btnTimerSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(786, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmMainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TS-500 データ入力ソフト";
            this.Load += new System.EventHandler(this.frmMainMenu_Load);
            this.Shown += new System.EventHandler(this.frmMainMenu_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnTimerSet;
        private System.Windows.Forms.Button btnMessageChange;
        private System.Windows.Forms.Button btnCallDataDownload;
        private System.Windows.Forms.Button btnMonitor;
        private System.Windows.Forms.Button btnSetOperat;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Button btnMessageEdit;
        private System.Windows.Forms.Button btnShedule;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnLogView;
        private System.Windows.Forms.Label lblPanel;
        private System.Windows.Forms.Label lblMachineNameabel;
        private System.Windows.Forms.Label lblDataName;
        private System.Windows.Forms.Label lblDataNameLabel;
        private System.Windows.Forms.Button btnMachineChange;
        private System.Windows.Forms.Label lblMachineName;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Label lblActModel;
        private System.Windows.Forms.Label lblActModeLabel;
        private System.Windows.Forms.Button btnEmergency;
        private System.Windows.Forms.Button btnBosaiMessage;
        private System.Windows.Forms.Button btnBosaiSave;
    }
}
