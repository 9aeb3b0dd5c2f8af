using TS_500PC.Controls;

namespace TS_500PC
{
    /// <summary>
    /// 設定画面2のクラス
    /// </summary>
    public partial class frmMachineSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMachineSetting));
            this.tbxMachineName = new System.Windows.Forms.TextBox();
            this.lblMachineName = new System.Windows.Forms.Label();
            this.lblIpAdr = new System.Windows.Forms.Label();
            this.lblActionMode = new System.Windows.Forms.Label();
            this.gpbMachineSet = new System.Windows.Forms.GroupBox();
            this.lblDataName = new System.Windows.Forms.Label();
            this.tbxDataName = new System.Windows.Forms.TextBox();
            this.pnlIpState = new System.Windows.Forms.Panel();
            this.lblIpState = new System.Windows.Forms.Label();
            this.txbPortNo = new System.Windows.Forms.TextBox();
            this.btnConnectTest = new System.Windows.Forms.Button();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.iptxbIpAdr = new TS_500PC.Controls.UCIPTextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.cbxActionMode = new System.Windows.Forms.ComboBox();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnSequritySet = new System.Windows.Forms.Button();
            this.btnMachineSet = new System.Windows.Forms.Button();
            this.btnVersion = new System.Windows.Forms.Button();
            this.chbSettingUse = new System.Windows.Forms.CheckBox();
            this.btnService = new System.Windows.Forms.Button();
            this.gpbMachineSet.SuspendLayout();
            this.pnlIpState.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxMachineName
            // 
            this.tbxMachineName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbxMachineName.Location = new System.Drawing.Point(117, 29);
            this.tbxMachineName.MaxLength = 10;
            this.tbxMachineName.Name = "tbxMachineName";
            this.tbxMachineName.Size = new System.Drawing.Size(163, 19);
            this.tbxMachineName.TabIndex = 1;
            // 
            // lblMachineName
            // 
            this.lblMachineName.AutoSize = true;
            this.lblMachineName.Location = new System.Drawing.Point(31, 32);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Size = new System.Drawing.Size(41, 12);
            this.lblMachineName.TabIndex = 0;
            this.lblMachineName.Text = "装置名";
            // 
            // lblIpAdr
            // 
            this.lblIpAdr.AutoSize = true;
            this.lblIpAdr.Location = new System.Drawing.Point(31, 109);
            this.lblIpAdr.Name = "lblIpAdr";
            this.lblIpAdr.Size = new System.Drawing.Size(51, 12);
            this.lblIpAdr.TabIndex = 4;
            this.lblIpAdr.Text = "IPアドレス";
            // 
            // lblActionMode
            // 
            this.lblActionMode.AutoSize = true;
            this.lblActionMode.Location = new System.Drawing.Point(31, 183);
            this.lblActionMode.Name = "lblActionMode";
            this.lblActionMode.Size = new System.Drawing.Size(57, 12);
            this.lblActionMode.TabIndex = 10;
            this.lblActionMode.Text = "動作モード";
            this.lblActionMode.Visible = false;
            // 
            // gpbMachineSet
            // 
            this.gpbMachineSet.Controls.Add(this.lblDataName);
            this.gpbMachineSet.Controls.Add(this.tbxDataName);
            this.gpbMachineSet.Controls.Add(this.pnlIpState);
            this.gpbMachineSet.Controls.Add(this.txbPortNo);
            this.gpbMachineSet.Controls.Add(this.btnConnectTest);
            this.gpbMachineSet.Controls.Add(this.lblPortNo);
            this.gpbMachineSet.Controls.Add(this.iptxbIpAdr);
            this.gpbMachineSet.Controls.Add(this.btnOk);
            this.gpbMachineSet.Controls.Add(this.cbxActionMode);
            this.gpbMachineSet.Controls.Add(this.tbxMachineName);
            this.gpbMachineSet.Controls.Add(this.lblMachineName);
            this.gpbMachineSet.Controls.Add(this.lblActionMode);
            this.gpbMachineSet.Controls.Add(this.lblIpAdr);
            this.gpbMachineSet.Location = new System.Drawing.Point(29, 61);
            this.gpbMachineSet.Name = "gpbMachineSet";
            this.gpbMachineSet.Size = new System.Drawing.Size(480, 250);
            this.gpbMachineSet.TabIndex = 3;
            this.gpbMachineSet.TabStop = false;
            // 
            // lblDataName
            // 
            this.lblDataName.AutoSize = true;
            this.lblDataName.Location = new System.Drawing.Point(31, 69);
            this.lblDataName.Name = "lblDataName";
            this.lblDataName.Size = new System.Drawing.Size(45, 12);
            this.lblDataName.TabIndex = 2;
            this.lblDataName.Text = "データ名";
            // 
            // tbxDataName
            // 
            this.tbxDataName.Location = new System.Drawing.Point(117, 66);
            this.tbxDataName.MaxLength = 10;
            this.tbxDataName.Name = "tbxDataName";
            this.tbxDataName.Size = new System.Drawing.Size(163, 19);
            this.tbxDataName.TabIndex = 3;
            // 
            // pnlIpState
            // 
            this.pnlIpState.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlIpState.Controls.Add(this.lblIpState);
            this.pnlIpState.Location = new System.Drawing.Point(286, 104);
            this.pnlIpState.Name = "pnlIpState";
            this.pnlIpState.Size = new System.Drawing.Size(66, 19);
            this.pnlIpState.TabIndex = 6;
            // 
            // lblIpState
            // 
            this.lblIpState.AutoSize = true;
            this.lblIpState.Location = new System.Drawing.Point(18, 4);
            this.lblIpState.Name = "lblIpState";
            this.lblIpState.Size = new System.Drawing.Size(0, 12);
            this.lblIpState.TabIndex = 0;
            // 
            // txbPortNo
            // 
            this.txbPortNo.Location = new System.Drawing.Point(118, 145);
            this.txbPortNo.MaxLength = 5;
            this.txbPortNo.Name = "txbPortNo";
            this.txbPortNo.Size = new System.Drawing.Size(49, 19);
            this.txbPortNo.TabIndex = 9;
            this.txbPortNo.Text = "50000";
            this.txbPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbPortNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbPortNo_KeyPress);
            // 
            // btnConnectTest
            // 
            this.btnConnectTest.Location = new System.Drawing.Point(363, 99);
            this.btnConnectTest.Name = "btnConnectTest";
            this.btnConnectTest.Size = new System.Drawing.Size(100, 30);
            this.btnConnectTest.TabIndex = 7;
            this.btnConnectTest.Text = "LAN接続テスト";
            this.btnConnectTest.UseVisualStyleBackColor = true;
            this.btnConnectTest.Click += new System.EventHandler(this.btnConnectTest_Click);
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new System.Drawing.Point(31, 144);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(57, 12);
            this.lblPortNo.TabIndex = 8;
            this.lblPortNo.Text = "ポート番号";
            // 
            // iptxbIpAdr
            // 
            this.iptxbIpAdr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.iptxbIpAdr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iptxbIpAdr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.iptxbIpAdr.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.iptxbIpAdr.Location = new System.Drawing.Point(118, 105);
            this.iptxbIpAdr.Name = "iptxbIpAdr";
            this.iptxbIpAdr.Size = new System.Drawing.Size(150, 18);
            this.iptxbIpAdr.TabIndex = 5;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(363, 202);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "登録";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cbxActionMode
            // 
            this.cbxActionMode.AutoCompleteCustomSource.AddRange(new string[] {
            "通常",
            "外部音源"});
            this.cbxActionMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxActionMode.FormattingEnabled = true;
            this.cbxActionMode.Items.AddRange(new object[] {
            "基本",
            "外部音源"});
            this.cbxActionMode.Location = new System.Drawing.Point(118, 180);
            this.cbxActionMode.Name = "cbxActionMode";
            this.cbxActionMode.Size = new System.Drawing.Size(87, 20);
            this.cbxActionMode.TabIndex = 11;
            this.cbxActionMode.Text = "通常";
            this.cbxActionMode.Visible = false;
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(652, 607);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 6;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnSequritySet
            // 
            this.btnSequritySet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSequritySet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_セキュリティ02;
            this.btnSequritySet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSequritySet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnSequritySet.FlatAppearance.BorderSize = 0;
            this.btnSequritySet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnSequritySet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnSequritySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSequritySet.Location = new System.Drawing.Point(190, 8);
            this.btnSequritySet.Name = "btnSequritySet";
            this.btnSequritySet.Size = new System.Drawing.Size(150, 35);
            this.btnSequritySet.TabIndex = 1;
            this.btnSequritySet.UseVisualStyleBackColor = false;
            this.btnSequritySet.Click += new System.EventHandler(this.btnSequritySet_Click);
            this.btnSequritySet.MouseEnter += new System.EventHandler(this.btnSequritySet_MouseEnter);
            this.btnSequritySet.MouseLeave += new System.EventHandler(this.btnSequritySet_MouseLeave);
            // 
            // btnMachineSet
            // 
            this.btnMachineSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnMachineSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_装置情報登録;
            this.btnMachineSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMachineSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnMachineSet.FlatAppearance.BorderSize = 0;
            this.btnMachineSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnMachineSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnMachineSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMachineSet.Location = new System.Drawing.Point(30, 8);
            this.btnMachineSet.Name = "btnMachineSet";
            this.btnMachineSet.Size = new System.Drawing.Size(150, 35);
            this.btnMachineSet.TabIndex = 0;
            this.btnMachineSet.UseVisualStyleBackColor = false;
            // 
            // btnVersion
            // 
            this.btnVersion.Location = new System.Drawing.Point(354, 12);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(100, 30);
            this.btnVersion.TabIndex = 2;
            this.btnVersion.Text = "バージョン情報";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // chbSettingUse
            // 
            this.chbSettingUse.AutoSize = true;
            this.chbSettingUse.Location = new System.Drawing.Point(29, 328);
            this.chbSettingUse.Name = "chbSettingUse";
            this.chbSettingUse.Size = new System.Drawing.Size(300, 16);
            this.chbSettingUse.TabIndex = 4;
            this.chbSettingUse.Text = "次回アプリケーション起動時に作成途中のデータを使用する";
            this.chbSettingUse.UseVisualStyleBackColor = true;
            // 
            // btnService
            // 
            this.btnService.Location = new System.Drawing.Point(546, 607);
            this.btnService.Name = "btnService";
            this.btnService.Size = new System.Drawing.Size(100, 30);
            this.btnService.TabIndex = 5;
            this.btnService.Text = "サービス";
            this.btnService.UseVisualStyleBackColor = true;
            this.btnService.Click += new System.EventHandler(this.btnService_Click);
            // 
            // frmMachineSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(764, 649);
            this.Controls.Add(this.chbSettingUse);
            this.Controls.Add(this.btnService);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.btnSequritySet);
            this.Controls.Add(this.btnMachineSet);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.gpbMachineSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(780, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(780, 687);
            this.Name = "frmMachineSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PC設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMachineSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmMachineSetting_Load);
            this.gpbMachineSet.ResumeLayout(false);
            this.gpbMachineSet.PerformLayout();
            this.pnlIpState.ResumeLayout(false);
            this.pnlIpState.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbxMachineName;                        //装置名入力用テキストボックス
        private System.Windows.Forms.Label lblMachineName;                          //装置名ラベル
        private System.Windows.Forms.Label lblIpAdr;                                //IPアドレスラベル
        private System.Windows.Forms.Label lblActionMode;                           //動作モードラベル
        private System.Windows.Forms.GroupBox gpbMachineSet;                        //設定用グループボックス
        private System.Windows.Forms.ComboBox cbxActionMode;                        //動作モード入力用テキストボックス(コンボボックス)
        private System.Windows.Forms.Button btnOk;                                  //登録ボタン
        private System.Windows.Forms.Button btnReturn;                              //戻るボタン
        private System.Windows.Forms.Button btnConnectTest;                         //LAN接続テストボタン
        private System.Windows.Forms.Label lblPortNo;                               //ポート番号ラベル
        private UCIPTextBox iptxbIpAdr;                                             //IPアドレス入力用テキストボックス
        private System.Windows.Forms.TextBox txbPortNo;                             //ポート番号入力用テキストボックス
        private System.Windows.Forms.Button btnSequritySet;                         //セキュリティ設定ボタン
        private System.Windows.Forms.Button btnMachineSet;                          //機器設定ボタン
        private System.Windows.Forms.Button btnVersion;                             //バージョン情報ボタン
        private System.Windows.Forms.CheckBox chbSettingUse;                        //PC設定を使用にチェック
        private System.Windows.Forms.Button btnService;                             //サービスボタン
        private System.Windows.Forms.Panel pnlIpState;
        private System.Windows.Forms.Label lblIpState;
        private System.Windows.Forms.Label lblDataName;                             //データ名ラベル
        private System.Windows.Forms.TextBox tbxDataName;                           //データ名入力用テキストボックス
    }
}
