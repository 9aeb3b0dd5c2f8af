namespace TS_500PC
{
    partial class frmManualDownload
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManualDownload));
            this.btnAutoDownload = new System.Windows.Forms.Button();
            this.btnManualDownload = new System.Windows.Forms.Button();
            this.btnUsbDownload = new System.Windows.Forms.Button();
            this.txbDestination = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.btnDestination = new System.Windows.Forms.Button();
            this.btnCallDataDelete = new System.Windows.Forms.Button();
            this.chbSpecialDownload = new System.Windows.Forms.CheckBox();
            this.btnStartDownload = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.chbDownload = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnAutoDownload
            // 
            this.btnAutoDownload.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoDownload.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_装置から自動集計02;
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
            this.btnAutoDownload.Click += new System.EventHandler(this.btnAutoDownload_Click);
            this.btnAutoDownload.MouseEnter += new System.EventHandler(this.btnAutoDownload_MouseEnter);
            this.btnAutoDownload.MouseLeave += new System.EventHandler(this.btnAutoDownload_MouseLeave);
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
            this.btnUsbDownload.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_USBから集計;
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
            // btnCallDataDelete
            // 
            this.btnCallDataDelete.Location = new System.Drawing.Point(136, 231);
            this.btnCallDataDelete.Name = "btnCallDataDelete";
            this.btnCallDataDelete.Size = new System.Drawing.Size(100, 30);
            this.btnCallDataDelete.TabIndex = 9;
            this.btnCallDataDelete.Text = "集計データクリア";
            this.btnCallDataDelete.UseVisualStyleBackColor = true;
            this.btnCallDataDelete.Click += new System.EventHandler(this.btnCallDataDelete_Click);
            // 
            // chbSpecialDownload
            // 
            this.chbSpecialDownload.AutoSize = true;
            this.chbSpecialDownload.Location = new System.Drawing.Point(50, 194);
            this.chbSpecialDownload.Name = "chbSpecialDownload";
            this.chbSpecialDownload.Size = new System.Drawing.Size(72, 16);
            this.chbSpecialDownload.TabIndex = 7;
            this.chbSpecialDownload.Text = "臨時集計";
            this.chbSpecialDownload.UseVisualStyleBackColor = true;
            // 
            // btnStartDownload
            // 
            this.btnStartDownload.Location = new System.Drawing.Point(30, 231);
            this.btnStartDownload.Name = "btnStartDownload";
            this.btnStartDownload.Size = new System.Drawing.Size(100, 30);
            this.btnStartDownload.TabIndex = 8;
            this.btnStartDownload.Text = "集計開始";
            this.btnStartDownload.UseVisualStyleBackColor = true;
            this.btnStartDownload.Click += new System.EventHandler(this.btnStartDownload_Click);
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
            // chbDownload
            // 
            this.chbDownload.AutoSize = true;
            this.chbDownload.Location = new System.Drawing.Point(50, 158);
            this.chbDownload.Name = "chbDownload";
            this.chbDownload.Size = new System.Drawing.Size(72, 16);
            this.chbDownload.TabIndex = 6;
            this.chbDownload.Text = "定時集計";
            this.chbDownload.UseVisualStyleBackColor = true;
            // 
            // frmManualDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(774, 662);
            this.Controls.Add(this.btnAutoDownload);
            this.Controls.Add(this.btnManualDownload);
            this.Controls.Add(this.btnUsbDownload);
            this.Controls.Add(this.txbDestination);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.btnDestination);
            this.Controls.Add(this.btnCallDataDelete);
            this.Controls.Add(this.chbSpecialDownload);
            this.Controls.Add(this.btnStartDownload);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.chbDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(780, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(780, 687);
            this.Name = "frmManualDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "集計";
            this.Load += new System.EventHandler(this.frmManualDownload_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chbDownload;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnStartDownload;
        private System.Windows.Forms.CheckBox chbSpecialDownload;
        private System.Windows.Forms.Button btnCallDataDelete;
        private System.Windows.Forms.TextBox txbDestination;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Button btnDestination;
        private System.Windows.Forms.Button btnManualDownload;
        private System.Windows.Forms.Button btnUsbDownload;
        private System.Windows.Forms.Button btnAutoDownload;
    }
}
