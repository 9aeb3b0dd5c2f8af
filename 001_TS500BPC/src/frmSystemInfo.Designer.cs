namespace TS_500PC {
    partial class frmSystemInfo {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemInfo));
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.gpbVersion = new System.Windows.Forms.GroupBox();
            this.lblMagDisp = new System.Windows.Forms.Label();
            this.lblMag = new System.Windows.Forms.Label();
            this.lblSynthesis = new System.Windows.Forms.Label();
            this.lblSynthesisName = new System.Windows.Forms.Label();
            this.lblDb = new System.Windows.Forms.Label();
            this.lblTs500Pc = new System.Windows.Forms.Label();
            this.lblSoundEdit = new System.Windows.Forms.Label();
            this.lblTs500PcVersion = new System.Windows.Forms.Label();
            this.lblSoundName = new System.Windows.Forms.Label();
            this.lblDbVerson = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblReadDbVerson = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.gpbVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.ErrorImage = global::TS_500PC.Properties.Resources.TS500アイコン32px;
            this.picIcon.Image = global::TS_500PC.Properties.Resources.TS500アイコン32px;
            this.picIcon.InitialImage = global::TS_500PC.Properties.Resources.TS500アイコン32px;
            this.picIcon.Location = new System.Drawing.Point(32, 22);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.TabIndex = 36;
            this.picIcon.TabStop = false;
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(83, 42);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(198, 12);
            this.lblCopyright.TabIndex = 1;
            this.lblCopyright.Text = "Copyright FENTEBEX CORPORATION";
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.AutoSize = true;
            this.lblApplicationName.Location = new System.Drawing.Point(83, 22);
            this.lblApplicationName.Name = "lblApplicationName";
            this.lblApplicationName.Size = new System.Drawing.Size(159, 12);
            this.lblApplicationName.TabIndex = 0;
            this.lblApplicationName.Text = "FENTEBEX TS-500 データソフト";
            // 
            // gpbVersion
            // 
            this.gpbVersion.Controls.Add(this.lblReadDbVerson);
            this.gpbVersion.Controls.Add(this.lblMagDisp);
            this.gpbVersion.Controls.Add(this.lblMag);
            this.gpbVersion.Controls.Add(this.lblSynthesis);
            this.gpbVersion.Controls.Add(this.lblSynthesisName);
            this.gpbVersion.Controls.Add(this.lblDb);
            this.gpbVersion.Controls.Add(this.lblTs500Pc);
            this.gpbVersion.Controls.Add(this.lblSoundEdit);
            this.gpbVersion.Controls.Add(this.lblTs500PcVersion);
            this.gpbVersion.Controls.Add(this.lblSoundName);
            this.gpbVersion.Controls.Add(this.lblDbVerson);
            this.gpbVersion.Location = new System.Drawing.Point(32, 60);
            this.gpbVersion.Name = "gpbVersion";
            this.gpbVersion.Size = new System.Drawing.Size(417, 119);
            this.gpbVersion.TabIndex = 2;
            this.gpbVersion.TabStop = false;
            // 
            // lblMagDisp
            // 
            this.lblMagDisp.AutoSize = true;
            this.lblMagDisp.Location = new System.Drawing.Point(57, 36);
            this.lblMagDisp.Name = "lblMagDisp";
            this.lblMagDisp.Size = new System.Drawing.Size(68, 12);
            this.lblMagDisp.TabIndex = 2;
            this.lblMagDisp.Text = "TS-500MAG";
            // 
            // lblMag
            // 
            this.lblMag.AutoSize = true;
            this.lblMag.Location = new System.Drawing.Point(180, 35);
            this.lblMag.Name = "lblMag";
            this.lblMag.Size = new System.Drawing.Size(55, 12);
            this.lblMag.TabIndex = 3;
            this.lblMag.Text = "Ver.1.0.0.0";
            // 
            // lblSynthesis
            // 
            this.lblSynthesis.AutoSize = true;
            this.lblSynthesis.Location = new System.Drawing.Point(180, 92);
            this.lblSynthesis.Name = "lblSynthesis";
            this.lblSynthesis.Size = new System.Drawing.Size(55, 12);
            this.lblSynthesis.TabIndex = 9;
            this.lblSynthesis.Text = "Ver.1.0.0.0";
            // 
            // lblSynthesisName
            // 
            this.lblSynthesisName.AutoSize = true;
            this.lblSynthesisName.Location = new System.Drawing.Point(57, 93);
            this.lblSynthesisName.Name = "lblSynthesisName";
            this.lblSynthesisName.Size = new System.Drawing.Size(90, 12);
            this.lblSynthesisName.TabIndex = 8;
            this.lblSynthesisName.Text = "音声合成エンジン";
            // 
            // lblDb
            // 
            this.lblDb.AutoSize = true;
            this.lblDb.Location = new System.Drawing.Point(57, 54);
            this.lblDb.Name = "lblDb";
            this.lblDb.Size = new System.Drawing.Size(62, 12);
            this.lblDb.TabIndex = 4;
            this.lblDb.Text = "データベース";
            // 
            // lblTs500Pc
            // 
            this.lblTs500Pc.AutoSize = true;
            this.lblTs500Pc.Location = new System.Drawing.Point(57, 17);
            this.lblTs500Pc.Name = "lblTs500Pc";
            this.lblTs500Pc.Size = new System.Drawing.Size(58, 12);
            this.lblTs500Pc.TabIndex = 0;
            this.lblTs500Pc.Text = "TS-500PC";
            // 
            // lblSoundEdit
            // 
            this.lblSoundEdit.AutoSize = true;
            this.lblSoundEdit.Location = new System.Drawing.Point(180, 72);
            this.lblSoundEdit.Name = "lblSoundEdit";
            this.lblSoundEdit.Size = new System.Drawing.Size(55, 12);
            this.lblSoundEdit.TabIndex = 7;
            this.lblSoundEdit.Text = "Ver.1.0.0.0";
            // 
            // lblTs500PcVersion
            // 
            this.lblTs500PcVersion.AutoSize = true;
            this.lblTs500PcVersion.Location = new System.Drawing.Point(180, 17);
            this.lblTs500PcVersion.Name = "lblTs500PcVersion";
            this.lblTs500PcVersion.Size = new System.Drawing.Size(55, 12);
            this.lblTs500PcVersion.TabIndex = 1;
            this.lblTs500PcVersion.Text = "Ver.1.0.0.0";
            // 
            // lblSoundName
            // 
            this.lblSoundName.AutoSize = true;
            this.lblSoundName.Location = new System.Drawing.Point(57, 73);
            this.lblSoundName.Name = "lblSoundName";
            this.lblSoundName.Size = new System.Drawing.Size(100, 12);
            this.lblSoundName.TabIndex = 6;
            this.lblSoundName.Text = "音声編集モジュール";
            // 
            // lblDbVerson
            // 
            this.lblDbVerson.AutoSize = true;
            this.lblDbVerson.Location = new System.Drawing.Point(180, 53);
            this.lblDbVerson.Name = "lblDbVerson";
            this.lblDbVerson.Size = new System.Drawing.Size(55, 12);
            this.lblDbVerson.TabIndex = 5;
            this.lblDbVerson.Text = "Ver.1.0.0.0";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(349, 185);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 35);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblReadDbVerson
            // 
            this.lblReadDbVerson.AutoSize = true;
            this.lblReadDbVerson.Location = new System.Drawing.Point(241, 54);
            this.lblReadDbVerson.Name = "lblReadDbVerson";
            this.lblReadDbVerson.Size = new System.Drawing.Size(43, 12);
            this.lblReadDbVerson.TabIndex = 11;
            this.lblReadDbVerson.Text = "(1.0.0.0)";
            this.lblReadDbVerson.Visible = false;
            // 
            // frmSystemInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 232);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblApplicationName);
            this.Controls.Add(this.gpbVersion);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSystemInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.frmSystemInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.gpbVersion.ResumeLayout(false);
            this.gpbVersion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private bool _LoginMode;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTs500Pc;
        private System.Windows.Forms.Label lblTs500PcVersion;
        private System.Windows.Forms.Label lblDbVerson;
        private System.Windows.Forms.Label lblDb;
        private System.Windows.Forms.Label lblSoundEdit;
        private System.Windows.Forms.Label lblSoundName;
        private System.Windows.Forms.GroupBox gpbVersion;
        private System.Windows.Forms.Label lblApplicationName;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblSynthesis;
        private System.Windows.Forms.Label lblSynthesisName;
        private System.Windows.Forms.Label lblMagDisp;
        private System.Windows.Forms.Label lblMag;
        private System.Windows.Forms.Label lblReadDbVerson;
    }
}
