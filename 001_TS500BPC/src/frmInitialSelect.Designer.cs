using System;
using TS_500PC.Properties;
namespace TS_500PC
{
    partial class frmInitialSelect
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInitialSelect));
            this.tbxMachineName = new System.Windows.Forms.TextBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.gpbMachineName = new System.Windows.Forms.GroupBox();
            this.gbxMode = new System.Windows.Forms.GroupBox();
            this.rdbExtSound = new System.Windows.Forms.RadioButton();
            this.rdbNormal = new System.Windows.Forms.RadioButton();
            this.gbxSchedule = new System.Windows.Forms.GroupBox();
            this.rdbScheduleFalse = new System.Windows.Forms.RadioButton();
            this.rdbScheduleTrue = new System.Windows.Forms.RadioButton();
            this.gbxIpAdr = new System.Windows.Forms.GroupBox();
            this.txbPortNo = new System.Windows.Forms.TextBox();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.iptxbIpAdr = new TS_500PC.Controls.UCIPTextBox();
            this.pnlIpState = new System.Windows.Forms.Panel();
            this.lblIpState = new System.Windows.Forms.Label();
            this.btnConnectTest = new System.Windows.Forms.Button();
            this.lblIpAdr = new System.Windows.Forms.Label();
            this.btnInitSet = new System.Windows.Forms.Button();
            this.gpbDataName = new System.Windows.Forms.GroupBox();
            this.tbxDataName = new System.Windows.Forms.TextBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblOperation = new System.Windows.Forms.Label();
            this.gpbMachineName.SuspendLayout();
            this.gbxMode.SuspendLayout();
            this.gbxSchedule.SuspendLayout();
            this.gbxIpAdr.SuspendLayout();
            this.pnlIpState.SuspendLayout();
            this.gpbDataName.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxMachineName
            // 
            this.tbxMachineName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbxMachineName.Location = new System.Drawing.Point(21, 32);
            this.tbxMachineName.MaxLength = 10;
            this.tbxMachineName.Name = "tbxMachineName";
            this.tbxMachineName.Size = new System.Drawing.Size(177, 19);
            this.tbxMachineName.TabIndex = 0;
            this.tbxMachineName.Text = "TS-500PC";
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(658, 607);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 30);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(12, 607);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 6;
            this.btnReturn.Text = "戻る";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // gpbMachineName
            // 
            this.gpbMachineName.Controls.Add(this.tbxMachineName);
            this.gpbMachineName.Location = new System.Drawing.Point(27, 54);
            this.gpbMachineName.Name = "gpbMachineName";
            this.gpbMachineName.Size = new System.Drawing.Size(382, 71);
            this.gpbMachineName.TabIndex = 1;
            this.gpbMachineName.TabStop = false;
            this.gpbMachineName.Text = "装置名";
            // 
            // gbxMode
            // 
            this.gbxMode.Controls.Add(this.rdbExtSound);
            this.gbxMode.Controls.Add(this.rdbNormal);
            this.gbxMode.Location = new System.Drawing.Point(27, 344);
            this.gbxMode.Name = "gbxMode";
            this.gbxMode.Size = new System.Drawing.Size(382, 67);
            this.gbxMode.TabIndex = 4;
            this.gbxMode.TabStop = false;
            this.gbxMode.Text = "動作モード選択";
            // 
            // rdbExtSound
            // 
            this.rdbExtSound.AutoSize = true;
            this.rdbExtSound.Location = new System.Drawing.Point(146, 32);
            this.rdbExtSound.Name = "rdbExtSound";
            this.rdbExtSound.Size = new System.Drawing.Size(99, 16);
            this.rdbExtSound.TabIndex = 1;
            this.rdbExtSound.Text = "外部音源モード";
            this.rdbExtSound.UseVisualStyleBackColor = true;
            // 
            // rdbNormal
            // 
            this.rdbNormal.AutoSize = true;
            this.rdbNormal.Location = new System.Drawing.Point(47, 32);
            this.rdbNormal.Name = "rdbNormal";
            this.rdbNormal.Size = new System.Drawing.Size(75, 16);
            this.rdbNormal.TabIndex = 0;
            this.rdbNormal.Text = "基本モード";
            this.rdbNormal.UseVisualStyleBackColor = true;
            this.rdbNormal.CheckedChanged += new System.EventHandler(this.rdbNormal_CheckedChanged);
            // 
            // gbxSchedule
            // 
            this.gbxSchedule.Controls.Add(this.rdbScheduleFalse);
            this.gbxSchedule.Controls.Add(this.rdbScheduleTrue);
            this.gbxSchedule.Location = new System.Drawing.Point(30, 417);
            this.gbxSchedule.Name = "gbxSchedule";
            this.gbxSchedule.Size = new System.Drawing.Size(382, 75);
            this.gbxSchedule.TabIndex = 5;
            this.gbxSchedule.TabStop = false;
            this.gbxSchedule.Text = "運用方法選択";
            // 
            // rdbScheduleFalse
            // 
            this.rdbScheduleFalse.AutoSize = true;
            this.rdbScheduleFalse.Location = new System.Drawing.Point(146, 31);
            this.rdbScheduleFalse.Name = "rdbScheduleFalse";
            this.rdbScheduleFalse.Size = new System.Drawing.Size(92, 16);
            this.rdbScheduleFalse.TabIndex = 1;
            this.rdbScheduleFalse.Text = "マニュアル運用";
            this.rdbScheduleFalse.UseVisualStyleBackColor = true;
            // 
            // rdbScheduleTrue
            // 
            this.rdbScheduleTrue.AutoSize = true;
            this.rdbScheduleTrue.Location = new System.Drawing.Point(47, 31);
            this.rdbScheduleTrue.Name = "rdbScheduleTrue";
            this.rdbScheduleTrue.Size = new System.Drawing.Size(83, 16);
            this.rdbScheduleTrue.TabIndex = 0;
            this.rdbScheduleTrue.Text = "タイマー運用";
            this.rdbScheduleTrue.UseVisualStyleBackColor = true;
            // 
            // gbxIpAdr
            // 
            this.gbxIpAdr.Controls.Add(this.txbPortNo);
            this.gbxIpAdr.Controls.Add(this.lblPortNo);
            this.gbxIpAdr.Controls.Add(this.iptxbIpAdr);
            this.gbxIpAdr.Controls.Add(this.pnlIpState);
            this.gbxIpAdr.Controls.Add(this.btnConnectTest);
            this.gbxIpAdr.Controls.Add(this.lblIpAdr);
            this.gbxIpAdr.Location = new System.Drawing.Point(27, 206);
            this.gbxIpAdr.Name = "gbxIpAdr";
            this.gbxIpAdr.Size = new System.Drawing.Size(382, 132);
            this.gbxIpAdr.TabIndex = 3;
            this.gbxIpAdr.TabStop = false;
            this.gbxIpAdr.Text = "接続先";
            // 
            // txbPortNo
            // 
            this.txbPortNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txbPortNo.Location = new System.Drawing.Point(23, 94);
            this.txbPortNo.MaxLength = 5;
            this.txbPortNo.Name = "txbPortNo";
            this.txbPortNo.Size = new System.Drawing.Size(49, 19);
            this.txbPortNo.TabIndex = 5;
            this.txbPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPortNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbPortNo_KeyPress);
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new System.Drawing.Point(21, 79);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(57, 12);
            this.lblPortNo.TabIndex = 4;
            this.lblPortNo.Text = "ポート番号";
            // 
            // iptxbIpAdr
            // 
            this.iptxbIpAdr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.iptxbIpAdr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iptxbIpAdr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.iptxbIpAdr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.iptxbIpAdr.Location = new System.Drawing.Point(21, 40);
            this.iptxbIpAdr.Name = "iptxbIpAdr";
            this.iptxbIpAdr.Size = new System.Drawing.Size(150, 18);
            this.iptxbIpAdr.TabIndex = 1;
            // 
            // pnlIpState
            // 
            this.pnlIpState.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlIpState.Controls.Add(this.lblIpState);
            this.pnlIpState.Location = new System.Drawing.Point(204, 38);
            this.pnlIpState.Name = "pnlIpState";
            this.pnlIpState.Size = new System.Drawing.Size(66, 19);
            this.pnlIpState.TabIndex = 2;
            // 
            // lblIpState
            // 
            this.lblIpState.AutoSize = true;
            this.lblIpState.Location = new System.Drawing.Point(18, 4);
            this.lblIpState.Name = "lblIpState";
            this.lblIpState.Size = new System.Drawing.Size(0, 12);
            this.lblIpState.TabIndex = 0;
            // 
            // btnConnectTest
            // 
            this.btnConnectTest.Location = new System.Drawing.Point(276, 36);
            this.btnConnectTest.Name = "btnConnectTest";
            this.btnConnectTest.Size = new System.Drawing.Size(100, 25);
            this.btnConnectTest.TabIndex = 3;
            this.btnConnectTest.Text = "LAN接続テスト";
            this.btnConnectTest.UseVisualStyleBackColor = true;
            this.btnConnectTest.Click += new System.EventHandler(this.btnConnectTest_Click);
            // 
            // lblIpAdr
            // 
            this.lblIpAdr.AutoSize = true;
            this.lblIpAdr.Location = new System.Drawing.Point(21, 23);
            this.lblIpAdr.Name = "lblIpAdr";
            this.lblIpAdr.Size = new System.Drawing.Size(51, 12);
            this.lblIpAdr.TabIndex = 0;
            this.lblIpAdr.Text = "IPアドレス";
            // 
            // btnInitSet
            // 
            this.btnInitSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_初期設定;
            this.btnInitSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInitSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.FlatAppearance.BorderSize = 0;
            this.btnInitSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInitSet.Location = new System.Drawing.Point(30, 8);
            this.btnInitSet.Name = "btnInitSet";
            this.btnInitSet.Size = new System.Drawing.Size(150, 35);
            this.btnInitSet.TabIndex = 0;
            this.btnInitSet.UseVisualStyleBackColor = false;
            // 
            // gpbDataName
            // 
            this.gpbDataName.Controls.Add(this.tbxDataName);
            this.gpbDataName.Location = new System.Drawing.Point(27, 129);
            this.gpbDataName.Name = "gpbDataName";
            this.gpbDataName.Size = new System.Drawing.Size(382, 71);
            this.gpbDataName.TabIndex = 2;
            this.gpbDataName.TabStop = false;
            this.gpbDataName.Text = "データ名";
            // 
            // tbxDataName
            // 
            this.tbxDataName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbxDataName.Location = new System.Drawing.Point(21, 32);
            this.tbxDataName.MaxLength = 10;
            this.tbxDataName.Name = "tbxDataName";
            this.tbxDataName.Size = new System.Drawing.Size(177, 19);
            this.tbxDataName.TabIndex = 0;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(431, 355);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(292, 96);
            this.lblMode.TabIndex = 8;
            this.lblMode.Text = "【動作モード選択】\r\n\r\n・基本モード\r\n　　ベル着信があると、あらかじめ録音してあるメッセージを、\r\n　　送出します。\r\n・外部音源モード\r\n　　ベル着信があると、接続している外部音源からのメッセージ\r\n\u3000（実況放送や有線放送など）を送出します。";
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = true;
            this.lblOperation.Location = new System.Drawing.Point(431, 463);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(290, 96);
            this.lblOperation.TabIndex = 9;
            this.lblOperation.Text = "【運用方法選択】\r\n\r\n・タイマー運用\r\n　　メッセージチャネルの切替や、応答動作のセット/停止が自\r\n　　動的に行えます。\r\n・マニュアル運用\r\n　　メッセージチャネルの切替や、応答動作のセット/停止を手\r\n　　動で操作します。";
            // 
            // frmInitialSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.lblOperation);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.gpbDataName);
            this.Controls.Add(this.btnInitSet);
            this.Controls.Add(this.gbxIpAdr);
            this.Controls.Add(this.gbxSchedule);
            this.Controls.Add(this.gbxMode);
            this.Controls.Add(this.gpbMachineName);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(786, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmInitialSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInitialSelect_FormClosing);
            this.Load += new System.EventHandler(this.frmInitialSelect_Load);
            this.gpbMachineName.ResumeLayout(false);
            this.gpbMachineName.PerformLayout();
            this.gbxMode.ResumeLayout(false);
            this.gbxMode.PerformLayout();
            this.gbxSchedule.ResumeLayout(false);
            this.gbxSchedule.PerformLayout();
            this.gbxIpAdr.ResumeLayout(false);
            this.gbxIpAdr.PerformLayout();
            this.pnlIpState.ResumeLayout(false);
            this.pnlIpState.PerformLayout();
            this.gpbDataName.ResumeLayout(false);
            this.gpbDataName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        #region 画面変数宣言
        /// <summary>
        /// 常設定による遷移の有無フラグ
        /// </summary>
        private Boolean _FromInitSet;
        /// <summary>
        /// 初期設定操作フラグ
        /// </summary>
        private Boolean _SetInit;
        #endregion
        
        #region ビューコンポーネント

        private System.Windows.Forms.TextBox tbxMachineName;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.GroupBox gpbMachineName;
        private System.Windows.Forms.GroupBox gbxMode;
        private System.Windows.Forms.RadioButton rdbExtSound;
        private System.Windows.Forms.RadioButton rdbNormal;
        private System.Windows.Forms.GroupBox gbxSchedule;
        private System.Windows.Forms.RadioButton rdbScheduleFalse;
        private System.Windows.Forms.RadioButton rdbScheduleTrue;
        private System.Windows.Forms.GroupBox gbxIpAdr;
        private System.Windows.Forms.Button btnConnectTest;
        private System.Windows.Forms.Panel pnlIpState;
        private System.Windows.Forms.Label lblIpState;
        private Controls.UCIPTextBox iptxbIpAdr;
        private System.Windows.Forms.Label lblPortNo;
        private System.Windows.Forms.Label lblIpAdr;
        private System.Windows.Forms.TextBox txbPortNo;
        private System.Windows.Forms.Button btnInitSet;
        private System.Windows.Forms.GroupBox gpbDataName;
        private System.Windows.Forms.TextBox tbxDataName;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblOperation;

        #endregion
    }
}
