namespace TS_500PC
{
    partial class frmAutolDownload
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutolDownload));
            this.btnStartDownload = new System.Windows.Forms.Button();
            this.btnAutoDownload = new System.Windows.Forms.Button();
            this.btnManualDownload = new System.Windows.Forms.Button();
            this.btnUsbDownload = new System.Windows.Forms.Button();
            this.txbDestination = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.btnDestination = new System.Windows.Forms.Button();
            this.btnEndDownload = new System.Windows.Forms.Button();
            this.gbxDownlloadPattern = new System.Windows.Forms.GroupBox();
            this.lblMin = new System.Windows.Forms.Label();
            this.udMin = new System.Windows.Forms.NumericUpDown();
            this.dtpWeekTime = new System.Windows.Forms.DateTimePicker();
            this.cbxWeek = new System.Windows.Forms.ComboBox();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.rdbWeek = new System.Windows.Forms.RadioButton();
            this.rdbDay = new System.Windows.Forms.RadioButton();
            this.rdbHour = new System.Windows.Forms.RadioButton();
            this.gbxAutoDownload = new System.Windows.Forms.GroupBox();
            this.lblDownloadStatus = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.gbxDownlloadPattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMin)).BeginInit();
            this.gbxAutoDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartDownload
            // 
            this.btnStartDownload.Location = new System.Drawing.Point(110, 440);
            this.btnStartDownload.Name = "btnStartDownload";
            this.btnStartDownload.Size = new System.Drawing.Size(100, 30);
            this.btnStartDownload.TabIndex = 8;
            this.btnStartDownload.Text = "集計開始";
            this.btnStartDownload.UseVisualStyleBackColor = true;
            this.btnStartDownload.Click += new System.EventHandler(this.btnStartDownload_Click);
            // 
            // btnAutoDownload
            // 
            this.btnAutoDownload.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoDownload.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_装置から自動集計;
            this.btnAutoDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAutoDownload.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnAutoDownload.FlatAppearance.BorderSize = 0;
            this.btnAutoDownload.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnAutoDownload.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnAutoDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoDownload.Location = new System.Drawing.Point(350, 8);
            this.btnAutoDownload.Name = "btnAutoDownload";
            this.btnAutoDownload.Size = new System.Drawing.Size(150, 35);
            this.btnAutoDownload.TabIndex = 2;
            this.btnAutoDownload.UseVisualStyleBackColor = false;
            // 
            // btnManualDownload
            // 
            this.btnManualDownload.BackColor = System.Drawing.SystemColors.Control;
            this.btnManualDownload.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_装置から手動集計02;
            this.btnManualDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnManualDownload.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnManualDownload.FlatAppearance.BorderSize = 0;
            this.btnManualDownload.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnManualDownload.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnManualDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnManualDownload.Location = new System.Drawing.Point(190, 8);
            this.btnManualDownload.Name = "btnManualDownload";
            this.btnManualDownload.Size = new System.Drawing.Size(150, 35);
            this.btnManualDownload.TabIndex = 1;
            this.btnManualDownload.UseVisualStyleBackColor = false;
            this.btnManualDownload.Click += new System.EventHandler(this.btnManualDownload_Click);
            this.btnManualDownload.MouseEnter += new System.EventHandler(this.btnManualDownload_MouseEnter);
            this.btnManualDownload.MouseLeave += new System.EventHandler(this.btnManualDownload_MouseLeave);
            // 
            // btnUsbDownload
            // 
            this.btnUsbDownload.BackColor = System.Drawing.SystemColors.Control;
            this.btnUsbDownload.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_USBから集計02;
            this.btnUsbDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUsbDownload.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnUsbDownload.FlatAppearance.BorderSize = 0;
            this.btnUsbDownload.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnUsbDownload.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnUsbDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsbDownload.Location = new System.Drawing.Point(30, 8);
            this.btnUsbDownload.Name = "btnUsbDownload";
            this.btnUsbDownload.Size = new System.Drawing.Size(150, 35);
            this.btnUsbDownload.TabIndex = 0;
            this.btnUsbDownload.UseVisualStyleBackColor = false;
            this.btnUsbDownload.Click += new System.EventHandler(this.btnUsbDownload_Click);
            this.btnUsbDownload.MouseEnter += new System.EventHandler(this.btnUsbDownload_MouseEnter);
            this.btnUsbDownload.MouseLeave += new System.EventHandler(this.btnUsbDownload_MouseLeave);
            // 
            // txbDestination
            // 
            this.txbDestination.Location = new System.Drawing.Point(30, 119);
            this.txbDestination.Name = "txbDestination";
            this.txbDestination.ReadOnly = true;
            this.txbDestination.Size = new System.Drawing.Size(361, 19);
            this.txbDestination.TabIndex = 4;
            this.txbDestination.Text = "C:\\FENTEBEX\\TS-500";
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDestination.Location = new System.Drawing.Point(32, 92);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(120, 13);
            this.lblDestination.TabIndex = 3;
            this.lblDestination.Text = "集計ファイルの保存先";
            // 
            // btnDestination
            // 
            this.btnDestination.Location = new System.Drawing.Point(400, 113);
            this.btnDestination.Name = "btnDestination";
            this.btnDestination.Size = new System.Drawing.Size(100, 30);
            this.btnDestination.TabIndex = 5;
            this.btnDestination.Text = "保存先の変更";
            this.btnDestination.UseVisualStyleBackColor = true;
            this.btnDestination.Click += new System.EventHandler(this.btnDestination_Click);
            // 
            // btnEndDownload
            // 
            this.btnEndDownload.Location = new System.Drawing.Point(216, 440);
            this.btnEndDownload.Name = "btnEndDownload";
            this.btnEndDownload.Size = new System.Drawing.Size(100, 30);
            this.btnEndDownload.TabIndex = 9;
            this.btnEndDownload.Text = "集計停止";
            this.btnEndDownload.UseVisualStyleBackColor = true;
            this.btnEndDownload.Click += new System.EventHandler(this.btnEndDownload_Click);
            // 
            // gbxDownlloadPattern
            // 
            this.gbxDownlloadPattern.Controls.Add(this.lblMin);
            this.gbxDownlloadPattern.Controls.Add(this.udMin);
            this.gbxDownlloadPattern.Controls.Add(this.dtpWeekTime);
            this.gbxDownlloadPattern.Controls.Add(this.cbxWeek);
            this.gbxDownlloadPattern.Controls.Add(this.dtpTime);
            this.gbxDownlloadPattern.Controls.Add(this.rdbWeek);
            this.gbxDownlloadPattern.Controls.Add(this.rdbDay);
            this.gbxDownlloadPattern.Controls.Add(this.rdbHour);
            this.gbxDownlloadPattern.Location = new System.Drawing.Point(32, 255);
            this.gbxDownlloadPattern.Name = "gbxDownlloadPattern";
            this.gbxDownlloadPattern.Size = new System.Drawing.Size(283, 179);
            this.gbxDownlloadPattern.TabIndex = 7;
            this.gbxDownlloadPattern.TabStop = false;
            this.gbxDownlloadPattern.Text = "集計時間";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(188, 34);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(17, 12);
            this.lblMin.TabIndex = 2;
            this.lblMin.Text = "分";
            // 
            // udMin
            // 
            this.udMin.BackColor = System.Drawing.SystemColors.Window;
            this.udMin.Location = new System.Drawing.Point(146, 30);
            this.udMin.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.udMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.udMin.Name = "udMin";
            this.udMin.Size = new System.Drawing.Size(39, 19);
            this.udMin.TabIndex = 1;
            this.udMin.ValueChanged += new System.EventHandler(this.udMin_ValueChanged);
            this.udMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.udMin_KeyDown);
            // 
            // dtpWeekTime
            // 
            this.dtpWeekTime.CustomFormat = "HH時mm分";
            this.dtpWeekTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpWeekTime.Location = new System.Drawing.Point(145, 134);
            this.dtpWeekTime.Name = "dtpWeekTime";
            this.dtpWeekTime.ShowUpDown = true;
            this.dtpWeekTime.Size = new System.Drawing.Size(75, 19);
            this.dtpWeekTime.TabIndex = 7;
            // 
            // cbxWeek
            // 
            this.cbxWeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxWeek.FormattingEnabled = true;
            this.cbxWeek.Items.AddRange(new object[] {
            "日曜日",
            "月曜日",
            "火曜日",
            "水曜日",
            "木曜日",
            "金曜日",
            "土曜日"});
            this.cbxWeek.Location = new System.Drawing.Point(146, 101);
            this.cbxWeek.Name = "cbxWeek";
            this.cbxWeek.Size = new System.Drawing.Size(61, 20);
            this.cbxWeek.TabIndex = 6;
            this.cbxWeek.Text = "日曜日";
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH時mm分";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(145, 66);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(75, 19);
            this.dtpTime.TabIndex = 4;
            // 
            // rdbWeek
            // 
            this.rdbWeek.AutoSize = true;
            this.rdbWeek.Location = new System.Drawing.Point(24, 103);
            this.rdbWeek.Name = "rdbWeek";
            this.rdbWeek.Size = new System.Drawing.Size(47, 16);
            this.rdbWeek.TabIndex = 5;
            this.rdbWeek.TabStop = true;
            this.rdbWeek.Text = "毎週";
            this.rdbWeek.UseVisualStyleBackColor = true;
            this.rdbWeek.CheckedChanged += new System.EventHandler(this.rdbWeek_CheckedChanged);
            // 
            // rdbDay
            // 
            this.rdbDay.AutoSize = true;
            this.rdbDay.Location = new System.Drawing.Point(24, 67);
            this.rdbDay.Name = "rdbDay";
            this.rdbDay.Size = new System.Drawing.Size(47, 16);
            this.rdbDay.TabIndex = 3;
            this.rdbDay.TabStop = true;
            this.rdbDay.Text = "毎日";
            this.rdbDay.UseVisualStyleBackColor = true;
            this.rdbDay.CheckedChanged += new System.EventHandler(this.rdbDay_CheckedChanged);
            // 
            // rdbHour
            // 
            this.rdbHour.AutoSize = true;
            this.rdbHour.Location = new System.Drawing.Point(24, 31);
            this.rdbHour.Name = "rdbHour";
            this.rdbHour.Size = new System.Drawing.Size(47, 16);
            this.rdbHour.TabIndex = 0;
            this.rdbHour.TabStop = true;
            this.rdbHour.Text = "毎時";
            this.rdbHour.UseVisualStyleBackColor = true;
            this.rdbHour.CheckedChanged += new System.EventHandler(this.rdbHour_CheckedChanged);
            // 
            // gbxAutoDownload
            // 
            this.gbxAutoDownload.Controls.Add(this.lblDownloadStatus);
            this.gbxAutoDownload.Location = new System.Drawing.Point(32, 166);
            this.gbxAutoDownload.Name = "gbxAutoDownload";
            this.gbxAutoDownload.Size = new System.Drawing.Size(283, 79);
            this.gbxAutoDownload.TabIndex = 6;
            this.gbxAutoDownload.TabStop = false;
            this.gbxAutoDownload.Text = "自動集計";
            // 
            // lblDownloadStatus
            // 
            this.lblDownloadStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblDownloadStatus.Font = new System.Drawing.Font("MS UI Gothic", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDownloadStatus.ForeColor = System.Drawing.Color.Black;
            this.lblDownloadStatus.Location = new System.Drawing.Point(26, 24);
            this.lblDownloadStatus.Name = "lblDownloadStatus";
            this.lblDownloadStatus.Size = new System.Drawing.Size(227, 41);
            this.lblDownloadStatus.TabIndex = 0;
            this.lblDownloadStatus.Text = "解除中";
            this.lblDownloadStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(652, 607);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 10;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // frmAutolDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(764, 649);
            this.Controls.Add(this.btnStartDownload);
            this.Controls.Add(this.btnAutoDownload);
            this.Controls.Add(this.btnManualDownload);
            this.Controls.Add(this.btnUsbDownload);
            this.Controls.Add(this.txbDestination);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.btnDestination);
            this.Controls.Add(this.btnEndDownload);
            this.Controls.Add(this.gbxDownlloadPattern);
            this.Controls.Add(this.gbxAutoDownload);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(780, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(780, 687);
            this.Name = "frmAutolDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "集計";
            this.Load += new System.EventHandler(this.frmAutolDownload_Load);
            this.gbxDownlloadPattern.ResumeLayout(false);
            this.gbxDownlloadPattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMin)).EndInit();
            this.gbxAutoDownload.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.GroupBox gbxAutoDownload;
        private System.Windows.Forms.GroupBox gbxDownlloadPattern;
        private System.Windows.Forms.DateTimePicker dtpWeekTime;
        private System.Windows.Forms.ComboBox cbxWeek;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.RadioButton rdbWeek;
        private System.Windows.Forms.RadioButton rdbDay;
        private System.Windows.Forms.RadioButton rdbHour;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.NumericUpDown udMin;
        private System.Windows.Forms.Label lblDownloadStatus;
        private System.Windows.Forms.Button btnEndDownload;
        private System.Windows.Forms.Button btnAutoDownload;
        private System.Windows.Forms.Button btnManualDownload;
        private System.Windows.Forms.Button btnUsbDownload;
        private System.Windows.Forms.TextBox txbDestination;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Button btnDestination;
        private System.Windows.Forms.Button btnStartDownload;
    }
}
