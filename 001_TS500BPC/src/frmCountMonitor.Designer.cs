namespace TS_500PC
{
    partial class frmCountMonitor
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCountMonitor));
            this.btnAllClear = new System.Windows.Forms.Button();
            this.lblBack1 = new System.Windows.Forms.Label();
            this.MonitorPeriod = new System.Windows.Forms.Label();
            this.lblMonitorPeriodLabel = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnCountMonitor = new System.Windows.Forms.Button();
            this.btnLineMonitor = new System.Windows.Forms.Button();
            this.lblGroupSelect = new System.Windows.Forms.Label();
            this.cbxGroup = new System.Windows.Forms.ComboBox();
            this.lblBack5 = new System.Windows.Forms.Label();
            this.lblBack7 = new System.Windows.Forms.Label();
            this.lblBack2 = new System.Windows.Forms.Label();
            this.lblBack6 = new System.Windows.Forms.Label();
            this.lblBack8 = new System.Windows.Forms.Label();
            this.lblAllCallCountDisp = new System.Windows.Forms.Label();
            this.lblAllBusyTimeDisp = new System.Windows.Forms.Label();
            this.lblBusyCountDisp = new System.Windows.Forms.Label();
            this.lblAllCallCount = new System.Windows.Forms.Label();
            this.lblAllBusyTime = new System.Windows.Forms.Label();
            this.lblBusyCount = new System.Windows.Forms.Label();
            this.lblGroupCallCount = new System.Windows.Forms.Label();
            this.lblGroupCallCountDisp = new System.Windows.Forms.Label();
            this.lblBack3 = new System.Windows.Forms.Label();
            this.lblBack4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnAllClear
            // 
            this.btnAllClear.Location = new System.Drawing.Point(589, 529);
            this.btnAllClear.Name = "btnAllClear";
            this.btnAllClear.Size = new System.Drawing.Size(100, 30);
            this.btnAllClear.TabIndex = 19;
            this.btnAllClear.Text = "全件数クリア";
            this.btnAllClear.UseVisualStyleBackColor = true;
            this.btnAllClear.Click += new System.EventHandler(this.btnAllClear_Click);
            // 
            // lblBack1
            // 
            this.lblBack1.BackColor = System.Drawing.Color.White;
            this.lblBack1.Location = new System.Drawing.Point(69, 200);
            this.lblBack1.Name = "lblBack1";
            this.lblBack1.Size = new System.Drawing.Size(620, 57);
            this.lblBack1.TabIndex = 6;
            // 
            // MonitorPeriod
            // 
            this.MonitorPeriod.Location = new System.Drawing.Point(184, 126);
            this.MonitorPeriod.Name = "MonitorPeriod";
            this.MonitorPeriod.Size = new System.Drawing.Size(356, 30);
            this.MonitorPeriod.TabIndex = 5;
            this.MonitorPeriod.Text = "　　　　　　　　　　　　　　　　　　　　　～　";
            this.MonitorPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonitorPeriodLabel
            // 
            this.lblMonitorPeriodLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonitorPeriodLabel.Location = new System.Drawing.Point(71, 122);
            this.lblMonitorPeriodLabel.Name = "lblMonitorPeriodLabel";
            this.lblMonitorPeriodLabel.Size = new System.Drawing.Size(618, 37);
            this.lblMonitorPeriodLabel.TabIndex = 4;
            this.lblMonitorPeriodLabel.Text = "　モニター期間";
            this.lblMonitorPeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(652, 607);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 20;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnCountMonitor
            // 
            this.btnCountMonitor.BackColor = System.Drawing.SystemColors.Control;
            this.btnCountMonitor.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_件数モニタ;
            this.btnCountMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCountMonitor.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCountMonitor.FlatAppearance.BorderSize = 0;
            this.btnCountMonitor.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnCountMonitor.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnCountMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCountMonitor.Location = new System.Drawing.Point(190, 8);
            this.btnCountMonitor.Name = "btnCountMonitor";
            this.btnCountMonitor.Size = new System.Drawing.Size(150, 35);
            this.btnCountMonitor.TabIndex = 1;
            this.btnCountMonitor.UseVisualStyleBackColor = false;
            // 
            // btnLineMonitor
            // 
            this.btnLineMonitor.BackColor = System.Drawing.SystemColors.Control;
            this.btnLineMonitor.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_回線モニタ02;
            this.btnLineMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLineMonitor.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnLineMonitor.FlatAppearance.BorderSize = 0;
            this.btnLineMonitor.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnLineMonitor.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnLineMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineMonitor.Location = new System.Drawing.Point(30, 8);
            this.btnLineMonitor.Name = "btnLineMonitor";
            this.btnLineMonitor.Size = new System.Drawing.Size(150, 35);
            this.btnLineMonitor.TabIndex = 0;
            this.btnLineMonitor.UseVisualStyleBackColor = false;
            this.btnLineMonitor.Click += new System.EventHandler(this.btnLineMonitor_Click);
            this.btnLineMonitor.MouseEnter += new System.EventHandler(this.btnLineMonitor_MouseEnter);
            this.btnLineMonitor.MouseLeave += new System.EventHandler(this.btnLineMonitor_MouseLeave);
            // 
            // lblGroupSelect
            // 
            this.lblGroupSelect.AutoSize = true;
            this.lblGroupSelect.Location = new System.Drawing.Point(69, 85);
            this.lblGroupSelect.Name = "lblGroupSelect";
            this.lblGroupSelect.Size = new System.Drawing.Size(67, 12);
            this.lblGroupSelect.TabIndex = 2;
            this.lblGroupSelect.Text = "グループ選択";
            // 
            // cbxGroup
            // 
            this.cbxGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxGroup.FormattingEnabled = true;            
            this.cbxGroup.Location = new System.Drawing.Point(186, 82);
            this.cbxGroup.Name = "cbxGroup";
            this.cbxGroup.Size = new System.Drawing.Size(201, 20);
            this.cbxGroup.TabIndex = 3;
            this.cbxGroup.SelectedIndexChanged += new System.EventHandler(this.cbxGroup_SelectedIndexChanged);
            // 
            // lblBack5
            // 
            this.lblBack5.BackColor = System.Drawing.Color.White;
            this.lblBack5.Location = new System.Drawing.Point(69, 356);
            this.lblBack5.Name = "lblBack5";
            this.lblBack5.Size = new System.Drawing.Size(620, 57);
            this.lblBack5.TabIndex = 11;
            // 
            // lblBack7
            // 
            this.lblBack7.BackColor = System.Drawing.Color.White;
            this.lblBack7.Location = new System.Drawing.Point(69, 432);
            this.lblBack7.Name = "lblBack7";
            this.lblBack7.Size = new System.Drawing.Size(620, 57);
            this.lblBack7.TabIndex = 15;
            // 
            // lblBack2
            // 
            this.lblBack2.BackColor = System.Drawing.Color.DarkGray;
            this.lblBack2.Location = new System.Drawing.Point(69, 257);
            this.lblBack2.Name = "lblBack2";
            this.lblBack2.Size = new System.Drawing.Size(620, 19);
            this.lblBack2.TabIndex = 7;
            // 
            // lblBack6
            // 
            this.lblBack6.BackColor = System.Drawing.Color.DarkGray;
            this.lblBack6.Location = new System.Drawing.Point(69, 413);
            this.lblBack6.Name = "lblBack6";
            this.lblBack6.Size = new System.Drawing.Size(620, 19);
            this.lblBack6.TabIndex = 14;
            // 
            // lblBack8
            // 
            this.lblBack8.BackColor = System.Drawing.Color.DarkGray;
            this.lblBack8.Location = new System.Drawing.Point(69, 489);
            this.lblBack8.Name = "lblBack8";
            this.lblBack8.Size = new System.Drawing.Size(620, 19);
            this.lblBack8.TabIndex = 18;
            // 
            // lblAllCallCountDisp
            // 
            this.lblAllCallCountDisp.AutoSize = true;
            this.lblAllCallCountDisp.BackColor = System.Drawing.Color.White;
            this.lblAllCallCountDisp.Font = new System.Drawing.Font("ＭＳ ゴシック", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAllCallCountDisp.Location = new System.Drawing.Point(84, 217);
            this.lblAllCallCountDisp.Name = "lblAllCallCountDisp";
            this.lblAllCallCountDisp.Size = new System.Drawing.Size(157, 27);
            this.lblAllCallCountDisp.TabIndex = 7;
            this.lblAllCallCountDisp.Text = "総着信件数";
            this.lblAllCallCountDisp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAllBusyTimeDisp
            // 
            this.lblAllBusyTimeDisp.AutoSize = true;
            this.lblAllBusyTimeDisp.BackColor = System.Drawing.Color.White;
            this.lblAllBusyTimeDisp.Font = new System.Drawing.Font("ＭＳ ゴシック", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAllBusyTimeDisp.Location = new System.Drawing.Point(84, 369);
            this.lblAllBusyTimeDisp.Name = "lblAllBusyTimeDisp";
            this.lblAllBusyTimeDisp.Size = new System.Drawing.Size(215, 27);
            this.lblAllBusyTimeDisp.TabIndex = 12;
            this.lblAllBusyTimeDisp.Text = "全回線話中時間";
            this.lblAllBusyTimeDisp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBusyCountDisp
            // 
            this.lblBusyCountDisp.AutoSize = true;
            this.lblBusyCountDisp.BackColor = System.Drawing.Color.White;
            this.lblBusyCountDisp.Font = new System.Drawing.Font("ＭＳ ゴシック", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBusyCountDisp.Location = new System.Drawing.Point(84, 446);
            this.lblBusyCountDisp.Name = "lblBusyCountDisp";
            this.lblBusyCountDisp.Size = new System.Drawing.Size(215, 27);
            this.lblBusyCountDisp.TabIndex = 16;
            this.lblBusyCountDisp.Text = "全回線話中回数";
            this.lblBusyCountDisp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAllCallCount
            // 
            this.lblAllCallCount.AutoSize = true;
            this.lblAllCallCount.BackColor = System.Drawing.Color.White;
            this.lblAllCallCount.Font = new System.Drawing.Font("ＭＳ ゴシック", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAllCallCount.Location = new System.Drawing.Point(471, 217);
            this.lblAllCallCount.MaximumSize = new System.Drawing.Size(200, 27);
            this.lblAllCallCount.MinimumSize = new System.Drawing.Size(200, 27);
            this.lblAllCallCount.Name = "lblAllCallCount";
            this.lblAllCallCount.Size = new System.Drawing.Size(200, 27);
            this.lblAllCallCount.TabIndex = 9;
            this.lblAllCallCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAllBusyTime
            // 
            this.lblAllBusyTime.AutoSize = true;
            this.lblAllBusyTime.BackColor = System.Drawing.Color.White;
            this.lblAllBusyTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAllBusyTime.Location = new System.Drawing.Point(371, 369);
            this.lblAllBusyTime.MaximumSize = new System.Drawing.Size(300, 27);
            this.lblAllBusyTime.MinimumSize = new System.Drawing.Size(300, 27);
            this.lblAllBusyTime.Name = "lblAllBusyTime";
            this.lblAllBusyTime.Size = new System.Drawing.Size(300, 27);
            this.lblAllBusyTime.TabIndex = 13;
            this.lblAllBusyTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBusyCount
            // 
            this.lblBusyCount.AutoSize = true;
            this.lblBusyCount.BackColor = System.Drawing.Color.White;
            this.lblBusyCount.Font = new System.Drawing.Font("ＭＳ ゴシック", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBusyCount.Location = new System.Drawing.Point(471, 446);
            this.lblBusyCount.MaximumSize = new System.Drawing.Size(200, 27);
            this.lblBusyCount.MinimumSize = new System.Drawing.Size(200, 27);
            this.lblBusyCount.Name = "lblBusyCount";
            this.lblBusyCount.Size = new System.Drawing.Size(200, 27);
            this.lblBusyCount.TabIndex = 17;
            this.lblBusyCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroupCallCount
            // 
            this.lblGroupCallCount.AutoSize = true;
            this.lblGroupCallCount.BackColor = System.Drawing.Color.White;
            this.lblGroupCallCount.Font = new System.Drawing.Font("ＭＳ ゴシック", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroupCallCount.Location = new System.Drawing.Point(471, 290);
            this.lblGroupCallCount.MaximumSize = new System.Drawing.Size(200, 27);
            this.lblGroupCallCount.MinimumSize = new System.Drawing.Size(200, 27);
            this.lblGroupCallCount.Name = "lblGroupCallCount";
            this.lblGroupCallCount.Size = new System.Drawing.Size(200, 27);
            this.lblGroupCallCount.TabIndex = 9;
            this.lblGroupCallCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroupCallCountDisp
            // 
            this.lblGroupCallCountDisp.AutoSize = true;
            this.lblGroupCallCountDisp.BackColor = System.Drawing.Color.White;
            this.lblGroupCallCountDisp.Font = new System.Drawing.Font("ＭＳ ゴシック", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroupCallCountDisp.Location = new System.Drawing.Point(84, 290);
            this.lblGroupCallCountDisp.Name = "lblGroupCallCountDisp";
            this.lblGroupCallCountDisp.Size = new System.Drawing.Size(244, 27);
            this.lblGroupCallCountDisp.TabIndex = 9;
            this.lblGroupCallCountDisp.Text = "グループ着信件数";
            this.lblGroupCallCountDisp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBack3
            // 
            this.lblBack3.BackColor = System.Drawing.Color.White;
            this.lblBack3.Location = new System.Drawing.Point(69, 277);
            this.lblBack3.Name = "lblBack3";
            this.lblBack3.Size = new System.Drawing.Size(620, 57);
            this.lblBack3.TabIndex = 8;
            // 
            // lblBack4
            // 
            this.lblBack4.BackColor = System.Drawing.Color.DarkGray;
            this.lblBack4.Location = new System.Drawing.Point(69, 335);
            this.lblBack4.Name = "lblBack4";
            this.lblBack4.Size = new System.Drawing.Size(620, 19);
            this.lblBack4.TabIndex = 10;
            // 
            // frmCountMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(764, 649);
            this.Controls.Add(this.lblBack4);
            this.Controls.Add(this.lblGroupCallCount);
            this.Controls.Add(this.lblGroupCallCountDisp);
            this.Controls.Add(this.lblBack3);
            this.Controls.Add(this.lblBusyCount);
            this.Controls.Add(this.lblAllBusyTime);
            this.Controls.Add(this.lblAllCallCount);
            this.Controls.Add(this.lblBusyCountDisp);
            this.Controls.Add(this.lblAllBusyTimeDisp);
            this.Controls.Add(this.lblAllCallCountDisp);
            this.Controls.Add(this.lblBack8);
            this.Controls.Add(this.lblBack6);
            this.Controls.Add(this.lblBack2);
            this.Controls.Add(this.lblBack7);
            this.Controls.Add(this.lblBack5);
            this.Controls.Add(this.cbxGroup);
            this.Controls.Add(this.lblGroupSelect);
            this.Controls.Add(this.btnCountMonitor);
            this.Controls.Add(this.btnLineMonitor);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnAllClear);
            this.Controls.Add(this.lblBack1);
            this.Controls.Add(this.MonitorPeriod);
            this.Controls.Add(this.lblMonitorPeriodLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(780, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(780, 687);
            this.Name = "frmCountMonitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "モニター";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCountMonitor_FormClosing);
            this.Load += new System.EventHandler(this.frmCountMonitor_Load);
            this.Shown += new System.EventHandler(this.frmCountMonitor_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnAllClear;
        private System.Windows.Forms.Label lblBack1;
        private System.Windows.Forms.Label MonitorPeriod;
        private System.Windows.Forms.Label lblMonitorPeriodLabel;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnCountMonitor;
        private System.Windows.Forms.Button btnLineMonitor;
        private System.Windows.Forms.Label lblGroupSelect;
        private System.Windows.Forms.ComboBox cbxGroup;
        private System.Windows.Forms.Label lblBack5;
        private System.Windows.Forms.Label lblBack7;
        private System.Windows.Forms.Label lblBack2;
        private System.Windows.Forms.Label lblBack6;
        private System.Windows.Forms.Label lblBack8;
        private System.Windows.Forms.Label lblAllCallCountDisp;
        private System.Windows.Forms.Label lblAllBusyTimeDisp;
        private System.Windows.Forms.Label lblBusyCountDisp;
        private System.Windows.Forms.Label lblAllCallCount;
        private System.Windows.Forms.Label lblAllBusyTime;
        private System.Windows.Forms.Label lblBusyCount;
        private System.Windows.Forms.Label lblGroupCallCount;
        private System.Windows.Forms.Label lblGroupCallCountDisp;
        private System.Windows.Forms.Label lblBack3;
        private System.Windows.Forms.Label lblBack4;

    }
}
