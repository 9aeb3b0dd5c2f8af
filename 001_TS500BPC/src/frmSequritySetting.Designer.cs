namespace TS_500PC
{
    partial class frmSequritySetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSequritySetting));
			this.btnReg = new System.Windows.Forms.Button();
			this.btnVersion = new System.Windows.Forms.Button();
			this.btnSequritySet = new System.Windows.Forms.Button();
			this.btnMachineSet = new System.Windows.Forms.Button();
			this.btnReturn = new System.Windows.Forms.Button();
			this.lblPassExpirationMonth = new System.Windows.Forms.Label();
			this.gpbSequrity = new System.Windows.Forms.GroupBox();
			this.lblMasterPeriodBar = new System.Windows.Forms.Label();
			this.lblMasterStartDay = new System.Windows.Forms.Label();
			this.lblMasterPeriodDay = new System.Windows.Forms.Label();
			this.lblMasterPeriodDaydisp = new System.Windows.Forms.Label();
			this.rdbPassExpirationDay = new System.Windows.Forms.RadioButton();
			this.chbUser2 = new System.Windows.Forms.CheckBox();
			this.gpbUser2 = new System.Windows.Forms.GroupBox();
			this.chbUser2Auth12 = new System.Windows.Forms.CheckBox();
			this.chbUser2Auth13 = new System.Windows.Forms.CheckBox();
			this.lblUser2PeriodBar = new System.Windows.Forms.Label();
			this.lblUser2StartDay = new System.Windows.Forms.Label();
			this.chbUser2Auth4 = new System.Windows.Forms.CheckBox();
			this.lblUser2PeriodDay = new System.Windows.Forms.Label();
			this.lblUser2PeriodDaydisp = new System.Windows.Forms.Label();
			this.chbUser2Auth11 = new System.Windows.Forms.CheckBox();
			this.txbUser2Pass = new System.Windows.Forms.TextBox();
			this.lblUser2Pass = new System.Windows.Forms.Label();
			this.txbUser2PassCheck = new System.Windows.Forms.TextBox();
			this.lblUser2PassCheck = new System.Windows.Forms.Label();
			this.chbUser2Auth1 = new System.Windows.Forms.CheckBox();
			this.chbUser2Auth10 = new System.Windows.Forms.CheckBox();
			this.chbUser2Auth2 = new System.Windows.Forms.CheckBox();
			this.chbUser2Auth9 = new System.Windows.Forms.CheckBox();
			this.chbUser2Auth3 = new System.Windows.Forms.CheckBox();
			this.chbUser2Auth8 = new System.Windows.Forms.CheckBox();
			this.chbUser2Auth5 = new System.Windows.Forms.CheckBox();
			this.chbUser2Auth7 = new System.Windows.Forms.CheckBox();
			this.chbUser2Auth6 = new System.Windows.Forms.CheckBox();
			this.chbUser1 = new System.Windows.Forms.CheckBox();
			this.lblPassExpirationDay = new System.Windows.Forms.Label();
			this.upPassExpirationDay = new System.Windows.Forms.NumericUpDown();
			this.txbMasterPassCheck = new System.Windows.Forms.TextBox();
			this.txbMasterPass = new System.Windows.Forms.TextBox();
			this.lblMasterPassCheck = new System.Windows.Forms.Label();
			this.lblMasterPass = new System.Windows.Forms.Label();
			this.chbPassExpiration = new System.Windows.Forms.CheckBox();
			this.gpbUser1 = new System.Windows.Forms.GroupBox();
			this.chbUser1Auth12 = new System.Windows.Forms.CheckBox();
			this.chbUser1Auth13 = new System.Windows.Forms.CheckBox();
			this.lblUser1PeriodBar = new System.Windows.Forms.Label();
			this.lblUser1StartDay = new System.Windows.Forms.Label();
			this.chbUser1Auth4 = new System.Windows.Forms.CheckBox();
			this.lblUser1PeriodDay = new System.Windows.Forms.Label();
			this.lblUser1PeriodDaydisp = new System.Windows.Forms.Label();
			this.chbUser1Auth11 = new System.Windows.Forms.CheckBox();
			this.txbUser1Pass = new System.Windows.Forms.TextBox();
			this.lblUser1Pass = new System.Windows.Forms.Label();
			this.txbUser1PassCheck = new System.Windows.Forms.TextBox();
			this.lblUser1PassCheck = new System.Windows.Forms.Label();
			this.chbUser1Auth1 = new System.Windows.Forms.CheckBox();
			this.chbUser1Auth10 = new System.Windows.Forms.CheckBox();
			this.chbUser1Auth2 = new System.Windows.Forms.CheckBox();
			this.chbUser1Auth9 = new System.Windows.Forms.CheckBox();
			this.chbUser1Auth3 = new System.Windows.Forms.CheckBox();
			this.chbUser1Auth8 = new System.Windows.Forms.CheckBox();
			this.chbUser1Auth5 = new System.Windows.Forms.CheckBox();
			this.chbUser1Auth7 = new System.Windows.Forms.CheckBox();
			this.chbUser1Auth6 = new System.Windows.Forms.CheckBox();
			this.upPassExpirationMonth = new System.Windows.Forms.NumericUpDown();
			this.rdbPassExpirationMonth = new System.Windows.Forms.RadioButton();
			this.lblLogoffTime = new System.Windows.Forms.Label();
			this.chbPassUse = new System.Windows.Forms.CheckBox();
			this.upLogoffTime = new System.Windows.Forms.NumericUpDown();
			this.chbLogoffTime = new System.Windows.Forms.CheckBox();
			this.gpbSequrity.SuspendLayout();
			this.gpbUser2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.upPassExpirationDay)).BeginInit();
			this.gpbUser1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.upPassExpirationMonth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upLogoffTime)).BeginInit();
			this.SuspendLayout();
			// 
			// btnReg
			// 
			this.btnReg.Location = new System.Drawing.Point(524, 608);
			this.btnReg.Name = "btnReg";
			this.btnReg.Size = new System.Drawing.Size(100, 30);
			this.btnReg.TabIndex = 8;
			this.btnReg.Text = "登録";
			this.btnReg.UseVisualStyleBackColor = true;
			this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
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
			// btnSequritySet
			// 
			this.btnSequritySet.BackColor = System.Drawing.SystemColors.Control;
			this.btnSequritySet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_セキュリティ;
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
			// 
			// btnMachineSet
			// 
			this.btnMachineSet.BackColor = System.Drawing.SystemColors.Control;
			this.btnMachineSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_装置情報登録02;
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
			this.btnMachineSet.Click += new System.EventHandler(this.btnMachineSet_Click);
			this.btnMachineSet.MouseEnter += new System.EventHandler(this.btnMachineSet_MouseEnter);
			this.btnMachineSet.MouseLeave += new System.EventHandler(this.btnMachineSet_MouseLeave);
			// 
			// btnReturn
			// 
			this.btnReturn.Location = new System.Drawing.Point(630, 608);
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.Size = new System.Drawing.Size(100, 30);
			this.btnReturn.TabIndex = 9;
			this.btnReturn.Text = "閉じる";
			this.btnReturn.UseVisualStyleBackColor = true;
			this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
			// 
			// lblPassExpirationMonth
			// 
			this.lblPassExpirationMonth.AutoSize = true;
			this.lblPassExpirationMonth.Location = new System.Drawing.Point(653, 19);
			this.lblPassExpirationMonth.Name = "lblPassExpirationMonth";
			this.lblPassExpirationMonth.Size = new System.Drawing.Size(25, 12);
			this.lblPassExpirationMonth.TabIndex = 5;
			this.lblPassExpirationMonth.Text = "ヶ月";
			this.lblPassExpirationMonth.Visible = false;
			// 
			// gpbSequrity
			// 
			this.gpbSequrity.Controls.Add(this.lblMasterPeriodBar);
			this.gpbSequrity.Controls.Add(this.lblMasterStartDay);
			this.gpbSequrity.Controls.Add(this.lblMasterPeriodDay);
			this.gpbSequrity.Controls.Add(this.lblMasterPeriodDaydisp);
			this.gpbSequrity.Controls.Add(this.rdbPassExpirationDay);
			this.gpbSequrity.Controls.Add(this.chbUser2);
			this.gpbSequrity.Controls.Add(this.gpbUser2);
			this.gpbSequrity.Controls.Add(this.chbUser1);
			this.gpbSequrity.Controls.Add(this.lblPassExpirationDay);
			this.gpbSequrity.Controls.Add(this.upPassExpirationDay);
			this.gpbSequrity.Controls.Add(this.txbMasterPassCheck);
			this.gpbSequrity.Controls.Add(this.txbMasterPass);
			this.gpbSequrity.Controls.Add(this.lblMasterPassCheck);
			this.gpbSequrity.Controls.Add(this.lblMasterPass);
			this.gpbSequrity.Controls.Add(this.chbPassExpiration);
			this.gpbSequrity.Controls.Add(this.gpbUser1);
			this.gpbSequrity.Location = new System.Drawing.Point(33, 66);
			this.gpbSequrity.Name = "gpbSequrity";
			this.gpbSequrity.Size = new System.Drawing.Size(697, 535);
			this.gpbSequrity.TabIndex = 7;
			this.gpbSequrity.TabStop = false;
			// 
			// lblMasterPeriodBar
			// 
			this.lblMasterPeriodBar.AutoSize = true;
			this.lblMasterPeriodBar.Location = new System.Drawing.Point(397, 111);
			this.lblMasterPeriodBar.Name = "lblMasterPeriodBar";
			this.lblMasterPeriodBar.Size = new System.Drawing.Size(17, 12);
			this.lblMasterPeriodBar.TabIndex = 13;
			this.lblMasterPeriodBar.Text = "～";
			// 
			// lblMasterStartDay
			// 
			this.lblMasterStartDay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMasterStartDay.Location = new System.Drawing.Point(326, 109);
			this.lblMasterStartDay.Name = "lblMasterStartDay";
			this.lblMasterStartDay.Size = new System.Drawing.Size(67, 14);
			this.lblMasterStartDay.TabIndex = 12;
			this.lblMasterStartDay.Text = "2015/11/23";
			// 
			// lblMasterPeriodDay
			// 
			this.lblMasterPeriodDay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMasterPeriodDay.Location = new System.Drawing.Point(417, 109);
			this.lblMasterPeriodDay.Name = "lblMasterPeriodDay";
			this.lblMasterPeriodDay.Size = new System.Drawing.Size(67, 14);
			this.lblMasterPeriodDay.TabIndex = 14;
			this.lblMasterPeriodDay.Text = "2015/11/23";
			// 
			// lblMasterPeriodDaydisp
			// 
			this.lblMasterPeriodDaydisp.AutoSize = true;
			this.lblMasterPeriodDaydisp.Location = new System.Drawing.Point(111, 109);
			this.lblMasterPeriodDaydisp.Name = "lblMasterPeriodDaydisp";
			this.lblMasterPeriodDaydisp.Size = new System.Drawing.Size(53, 12);
			this.lblMasterPeriodDaydisp.TabIndex = 11;
			this.lblMasterPeriodDaydisp.Text = "有効期限";
			// 
			// rdbPassExpirationDay
			// 
			this.rdbPassExpirationDay.AutoSize = true;
			this.rdbPassExpirationDay.Location = new System.Drawing.Point(466, 26);
			this.rdbPassExpirationDay.Name = "rdbPassExpirationDay";
			this.rdbPassExpirationDay.Size = new System.Drawing.Size(59, 16);
			this.rdbPassExpirationDay.TabIndex = 4;
			this.rdbPassExpirationDay.TabStop = true;
			this.rdbPassExpirationDay.Text = "日指定";
			this.rdbPassExpirationDay.UseVisualStyleBackColor = true;
			this.rdbPassExpirationDay.Visible = false;
			this.rdbPassExpirationDay.CheckedChanged += new System.EventHandler(this.rdbPassExpirationDay_CheckedChanged);
			// 
			// chbUser2
			// 
			this.chbUser2.AutoSize = true;
			this.chbUser2.Location = new System.Drawing.Point(369, 144);
			this.chbUser2.Name = "chbUser2";
			this.chbUser2.Size = new System.Drawing.Size(70, 16);
			this.chbUser2.TabIndex = 17;
			this.chbUser2.Text = "ユーザー2";
			this.chbUser2.UseVisualStyleBackColor = true;
			this.chbUser2.CheckedChanged += new System.EventHandler(this.chbUser2_CheckedChanged);
			// 
			// gpbUser2
			// 
			this.gpbUser2.Controls.Add(this.chbUser2Auth12);
			this.gpbUser2.Controls.Add(this.chbUser2Auth13);
			this.gpbUser2.Controls.Add(this.lblUser2PeriodBar);
			this.gpbUser2.Controls.Add(this.lblUser2StartDay);
			this.gpbUser2.Controls.Add(this.chbUser2Auth4);
			this.gpbUser2.Controls.Add(this.lblUser2PeriodDay);
			this.gpbUser2.Controls.Add(this.lblUser2PeriodDaydisp);
			this.gpbUser2.Controls.Add(this.chbUser2Auth11);
			this.gpbUser2.Controls.Add(this.txbUser2Pass);
			this.gpbUser2.Controls.Add(this.lblUser2Pass);
			this.gpbUser2.Controls.Add(this.txbUser2PassCheck);
			this.gpbUser2.Controls.Add(this.lblUser2PassCheck);
			this.gpbUser2.Controls.Add(this.chbUser2Auth1);
			this.gpbUser2.Controls.Add(this.chbUser2Auth10);
			this.gpbUser2.Controls.Add(this.chbUser2Auth2);
			this.gpbUser2.Controls.Add(this.chbUser2Auth9);
			this.gpbUser2.Controls.Add(this.chbUser2Auth3);
			this.gpbUser2.Controls.Add(this.chbUser2Auth8);
			this.gpbUser2.Controls.Add(this.chbUser2Auth5);
			this.gpbUser2.Controls.Add(this.chbUser2Auth7);
			this.gpbUser2.Controls.Add(this.chbUser2Auth6);
			this.gpbUser2.Location = new System.Drawing.Point(359, 144);
			this.gpbUser2.Name = "gpbUser2";
			this.gpbUser2.Size = new System.Drawing.Size(320, 373);
			this.gpbUser2.TabIndex = 18;
			this.gpbUser2.TabStop = false;
			// 
			// chbUser2Auth12
			// 
			this.chbUser2Auth12.AutoSize = true;
			this.chbUser2Auth12.Location = new System.Drawing.Point(20, 370);
			this.chbUser2Auth12.Name = "chbUser2Auth12";
			this.chbUser2Auth12.Size = new System.Drawing.Size(96, 16);
			this.chbUser2Auth12.TabIndex = 22;
			this.chbUser2Auth12.Text = "防災案内取込";
			this.chbUser2Auth12.UseVisualStyleBackColor = true;
			// 
			// chbUser2Auth13
			// 
			this.chbUser2Auth13.AutoSize = true;
			this.chbUser2Auth13.Location = new System.Drawing.Point(20, 392);
			this.chbUser2Auth13.Name = "chbUser2Auth13";
			this.chbUser2Auth13.Size = new System.Drawing.Size(72, 16);
			this.chbUser2Auth13.TabIndex = 21;
			this.chbUser2Auth13.Text = "緊急案内";
			this.chbUser2Auth13.UseVisualStyleBackColor = true;
			// 
			// lblUser2PeriodBar
			// 
			this.lblUser2PeriodBar.AutoSize = true;
			this.lblUser2PeriodBar.Location = new System.Drawing.Point(189, 74);
			this.lblUser2PeriodBar.Name = "lblUser2PeriodBar";
			this.lblUser2PeriodBar.Size = new System.Drawing.Size(17, 12);
			this.lblUser2PeriodBar.TabIndex = 6;
			this.lblUser2PeriodBar.Text = "～";
			// 
			// lblUser2StartDay
			// 
			this.lblUser2StartDay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblUser2StartDay.Location = new System.Drawing.Point(118, 72);
			this.lblUser2StartDay.Name = "lblUser2StartDay";
			this.lblUser2StartDay.Size = new System.Drawing.Size(67, 14);
			this.lblUser2StartDay.TabIndex = 5;
			this.lblUser2StartDay.Text = "2015/11/23";
			// 
			// chbUser2Auth4
			// 
			this.chbUser2Auth4.AutoSize = true;
			this.chbUser2Auth4.Location = new System.Drawing.Point(20, 172);
			this.chbUser2Auth4.Name = "chbUser2Auth4";
			this.chbUser2Auth4.Size = new System.Drawing.Size(48, 16);
			this.chbUser2Auth4.TabIndex = 11;
			this.chbUser2Auth4.Text = "設定";
			this.chbUser2Auth4.UseVisualStyleBackColor = true;
			this.chbUser2Auth4.CheckedChanged += new System.EventHandler(this.chbUser2Auth4_CheckedChanged);
			// 
			// lblUser2PeriodDay
			// 
			this.lblUser2PeriodDay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblUser2PeriodDay.Location = new System.Drawing.Point(207, 72);
			this.lblUser2PeriodDay.Name = "lblUser2PeriodDay";
			this.lblUser2PeriodDay.Size = new System.Drawing.Size(67, 14);
			this.lblUser2PeriodDay.TabIndex = 7;
			this.lblUser2PeriodDay.Text = "2015/11/23";
			// 
			// lblUser2PeriodDaydisp
			// 
			this.lblUser2PeriodDaydisp.AutoSize = true;
			this.lblUser2PeriodDaydisp.Location = new System.Drawing.Point(20, 70);
			this.lblUser2PeriodDaydisp.Name = "lblUser2PeriodDaydisp";
			this.lblUser2PeriodDaydisp.Size = new System.Drawing.Size(53, 12);
			this.lblUser2PeriodDaydisp.TabIndex = 4;
			this.lblUser2PeriodDaydisp.Text = "有効期限";
			// 
			// chbUser2Auth11
			// 
			this.chbUser2Auth11.AutoSize = true;
			this.chbUser2Auth11.Location = new System.Drawing.Point(20, 347);
			this.chbUser2Auth11.Name = "chbUser2Auth11";
			this.chbUser2Auth11.Size = new System.Drawing.Size(63, 16);
			this.chbUser2Auth11.TabIndex = 18;
			this.chbUser2Auth11.Text = "PC設定";
			this.chbUser2Auth11.UseVisualStyleBackColor = true;
			this.chbUser2Auth11.CheckedChanged += new System.EventHandler(this.chbUser2Auth11_CheckedChanged);
			// 
			// txbUser2Pass
			// 
			this.txbUser2Pass.Location = new System.Drawing.Point(118, 18);
			this.txbUser2Pass.MaxLength = 20;
			this.txbUser2Pass.Name = "txbUser2Pass";
			this.txbUser2Pass.PasswordChar = '*';
			this.txbUser2Pass.ShortcutsEnabled = false;
			this.txbUser2Pass.Size = new System.Drawing.Size(156, 19);
			this.txbUser2Pass.TabIndex = 1;
			// 
			// lblUser2Pass
			// 
			this.lblUser2Pass.AutoSize = true;
			this.lblUser2Pass.Location = new System.Drawing.Point(20, 21);
			this.lblUser2Pass.Name = "lblUser2Pass";
			this.lblUser2Pass.Size = new System.Drawing.Size(52, 12);
			this.lblUser2Pass.TabIndex = 0;
			this.lblUser2Pass.Text = "パスワード";
			// 
			// txbUser2PassCheck
			// 
			this.txbUser2PassCheck.Location = new System.Drawing.Point(118, 44);
			this.txbUser2PassCheck.MaxLength = 20;
			this.txbUser2PassCheck.Name = "txbUser2PassCheck";
			this.txbUser2PassCheck.PasswordChar = '*';
			this.txbUser2PassCheck.ShortcutsEnabled = false;
			this.txbUser2PassCheck.Size = new System.Drawing.Size(156, 19);
			this.txbUser2PassCheck.TabIndex = 3;
			// 
			// lblUser2PassCheck
			// 
			this.lblUser2PassCheck.AutoSize = true;
			this.lblUser2PassCheck.Location = new System.Drawing.Point(20, 47);
			this.lblUser2PassCheck.Name = "lblUser2PassCheck";
			this.lblUser2PassCheck.Size = new System.Drawing.Size(86, 12);
			this.lblUser2PassCheck.TabIndex = 2;
			this.lblUser2PassCheck.Text = "パスワードの確認";
			// 
			// chbUser2Auth1
			// 
			this.chbUser2Auth1.AutoSize = true;
			this.chbUser2Auth1.Location = new System.Drawing.Point(20, 94);
			this.chbUser2Auth1.Name = "chbUser2Auth1";
			this.chbUser2Auth1.Size = new System.Drawing.Size(72, 16);
			this.chbUser2Auth1.TabIndex = 8;
			this.chbUser2Auth1.Text = "新規作成";
			this.chbUser2Auth1.UseVisualStyleBackColor = true;
			this.chbUser2Auth1.CheckedChanged += new System.EventHandler(this.chbUser2Auth1_CheckedChanged);
			// 
			// chbUser2Auth10
			// 
			this.chbUser2Auth10.AutoSize = true;
			this.chbUser2Auth10.Location = new System.Drawing.Point(20, 323);
			this.chbUser2Auth10.Name = "chbUser2Auth10";
			this.chbUser2Auth10.Size = new System.Drawing.Size(77, 16);
			this.chbUser2Auth10.TabIndex = 17;
			this.chbUser2Auth10.Text = "ログビューア";
			this.chbUser2Auth10.UseVisualStyleBackColor = true;
			// 
			// chbUser2Auth2
			// 
			this.chbUser2Auth2.AutoSize = true;
			this.chbUser2Auth2.Location = new System.Drawing.Point(20, 120);
			this.chbUser2Auth2.Name = "chbUser2Auth2";
			this.chbUser2Auth2.Size = new System.Drawing.Size(48, 16);
			this.chbUser2Auth2.TabIndex = 9;
			this.chbUser2Auth2.Text = "音声";
			this.chbUser2Auth2.UseVisualStyleBackColor = true;
			this.chbUser2Auth2.CheckedChanged += new System.EventHandler(this.chbUser2Auth2_CheckedChanged);
			// 
			// chbUser2Auth9
			// 
			this.chbUser2Auth9.AutoSize = true;
			this.chbUser2Auth9.Location = new System.Drawing.Point(20, 299);
			this.chbUser2Auth9.Name = "chbUser2Auth9";
			this.chbUser2Auth9.Size = new System.Drawing.Size(109, 16);
			this.chbUser2Auth9.TabIndex = 16;
			this.chbUser2Auth9.Text = "送出チャネル切替";
			this.chbUser2Auth9.UseVisualStyleBackColor = true;
			// 
			// chbUser2Auth3
			// 
			this.chbUser2Auth3.AutoSize = true;
			this.chbUser2Auth3.Location = new System.Drawing.Point(20, 146);
			this.chbUser2Auth3.Name = "chbUser2Auth3";
			this.chbUser2Auth3.Size = new System.Drawing.Size(80, 16);
			this.chbUser2Auth3.TabIndex = 10;
			this.chbUser2Auth3.Text = "スケジュール";
			this.chbUser2Auth3.UseVisualStyleBackColor = true;
			this.chbUser2Auth3.CheckedChanged += new System.EventHandler(this.chbUser2Auth3_CheckedChanged);
			// 
			// chbUser2Auth8
			// 
			this.chbUser2Auth8.AutoSize = true;
			this.chbUser2Auth8.Location = new System.Drawing.Point(20, 274);
			this.chbUser2Auth8.Name = "chbUser2Auth8";
			this.chbUser2Auth8.Size = new System.Drawing.Size(96, 16);
			this.chbUser2Auth8.TabIndex = 15;
			this.chbUser2Auth8.Text = "応答／タイマー";
			this.chbUser2Auth8.UseVisualStyleBackColor = true;
			// 
			// chbUser2Auth5
			// 
			this.chbUser2Auth5.AutoSize = true;
			this.chbUser2Auth5.Location = new System.Drawing.Point(20, 199);
			this.chbUser2Auth5.Name = "chbUser2Auth5";
			this.chbUser2Auth5.Size = new System.Drawing.Size(146, 16);
			this.chbUser2Auth5.TabIndex = 12;
			this.chbUser2Auth5.Text = "データ読込／ファイル管理";
			this.chbUser2Auth5.UseVisualStyleBackColor = true;
			// 
			// chbUser2Auth7
			// 
			this.chbUser2Auth7.AutoSize = true;
			this.chbUser2Auth7.Location = new System.Drawing.Point(20, 249);
			this.chbUser2Auth7.Name = "chbUser2Auth7";
			this.chbUser2Auth7.Size = new System.Drawing.Size(60, 16);
			this.chbUser2Auth7.TabIndex = 14;
			this.chbUser2Auth7.Text = "モニター";
			this.chbUser2Auth7.UseVisualStyleBackColor = true;
			// 
			// chbUser2Auth6
			// 
			this.chbUser2Auth6.AutoSize = true;
			this.chbUser2Auth6.Location = new System.Drawing.Point(20, 225);
			this.chbUser2Auth6.Name = "chbUser2Auth6";
			this.chbUser2Auth6.Size = new System.Drawing.Size(48, 16);
			this.chbUser2Auth6.TabIndex = 13;
			this.chbUser2Auth6.Text = "集計";
			this.chbUser2Auth6.UseVisualStyleBackColor = true;
			// 
			// chbUser1
			// 
			this.chbUser1.AutoSize = true;
			this.chbUser1.Location = new System.Drawing.Point(26, 144);
			this.chbUser1.Name = "chbUser1";
			this.chbUser1.Size = new System.Drawing.Size(70, 16);
			this.chbUser1.TabIndex = 15;
			this.chbUser1.Text = "ユーザー1";
			this.chbUser1.UseVisualStyleBackColor = true;
			this.chbUser1.CheckedChanged += new System.EventHandler(this.chbUser1_CheckedChanged);
			// 
			// lblPassExpirationDay
			// 
			this.lblPassExpirationDay.AutoSize = true;
			this.lblPassExpirationDay.Location = new System.Drawing.Point(377, 29);
			this.lblPassExpirationDay.Name = "lblPassExpirationDay";
			this.lblPassExpirationDay.Size = new System.Drawing.Size(17, 12);
			this.lblPassExpirationDay.TabIndex = 6;
			this.lblPassExpirationDay.Text = "日";
			// 
			// upPassExpirationDay
			// 
			this.upPassExpirationDay.BackColor = System.Drawing.SystemColors.Window;
			this.upPassExpirationDay.Location = new System.Drawing.Point(325, 26);
			this.upPassExpirationDay.Maximum = new decimal(new int[] {
            181,
            0,
            0,
            0});
			this.upPassExpirationDay.Name = "upPassExpirationDay";
			this.upPassExpirationDay.Size = new System.Drawing.Size(48, 19);
			this.upPassExpirationDay.TabIndex = 5;
			this.upPassExpirationDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.upPassExpirationDay.ValueChanged += new System.EventHandler(this.upPassExpirationDay_ValueChanged);
			this.upPassExpirationDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.upPassExpirationDay_KeyDown);
			// 
			// txbMasterPassCheck
			// 
			this.txbMasterPassCheck.Location = new System.Drawing.Point(325, 83);
			this.txbMasterPassCheck.MaxLength = 20;
			this.txbMasterPassCheck.Name = "txbMasterPassCheck";
			this.txbMasterPassCheck.PasswordChar = '*';
			this.txbMasterPassCheck.ShortcutsEnabled = false;
			this.txbMasterPassCheck.Size = new System.Drawing.Size(159, 19);
			this.txbMasterPassCheck.TabIndex = 10;
			// 
			// txbMasterPass
			// 
			this.txbMasterPass.Location = new System.Drawing.Point(325, 55);
			this.txbMasterPass.MaxLength = 20;
			this.txbMasterPass.Name = "txbMasterPass";
			this.txbMasterPass.PasswordChar = '*';
			this.txbMasterPass.ShortcutsEnabled = false;
			this.txbMasterPass.Size = new System.Drawing.Size(159, 19);
			this.txbMasterPass.TabIndex = 8;
			// 
			// lblMasterPassCheck
			// 
			this.lblMasterPassCheck.AutoSize = true;
			this.lblMasterPassCheck.Location = new System.Drawing.Point(111, 86);
			this.lblMasterPassCheck.Name = "lblMasterPassCheck";
			this.lblMasterPassCheck.Size = new System.Drawing.Size(86, 12);
			this.lblMasterPassCheck.TabIndex = 9;
			this.lblMasterPassCheck.Text = "パスワードの確認";
			// 
			// lblMasterPass
			// 
			this.lblMasterPass.AutoSize = true;
			this.lblMasterPass.Location = new System.Drawing.Point(111, 58);
			this.lblMasterPass.Name = "lblMasterPass";
			this.lblMasterPass.Size = new System.Drawing.Size(88, 12);
			this.lblMasterPass.TabIndex = 7;
			this.lblMasterPass.Text = "マスターパスワード";
			// 
			// chbPassExpiration
			// 
			this.chbPassExpiration.AutoSize = true;
			this.chbPassExpiration.Location = new System.Drawing.Point(111, 27);
			this.chbPassExpiration.Name = "chbPassExpiration";
			this.chbPassExpiration.Size = new System.Drawing.Size(168, 16);
			this.chbPassExpiration.TabIndex = 3;
			this.chbPassExpiration.Text = "パスワードに有効期限を設ける";
			this.chbPassExpiration.UseVisualStyleBackColor = true;
			this.chbPassExpiration.CheckedChanged += new System.EventHandler(this.chbPassExpiration_CheckedChanged);
			// 
			// gpbUser1
			// 
			this.gpbUser1.Controls.Add(this.chbUser1Auth12);
			this.gpbUser1.Controls.Add(this.chbUser1Auth13);
			this.gpbUser1.Controls.Add(this.lblUser1PeriodBar);
			this.gpbUser1.Controls.Add(this.lblUser1StartDay);
			this.gpbUser1.Controls.Add(this.chbUser1Auth4);
			this.gpbUser1.Controls.Add(this.lblUser1PeriodDay);
			this.gpbUser1.Controls.Add(this.lblUser1PeriodDaydisp);
			this.gpbUser1.Controls.Add(this.chbUser1Auth11);
			this.gpbUser1.Controls.Add(this.txbUser1Pass);
			this.gpbUser1.Controls.Add(this.lblUser1Pass);
			this.gpbUser1.Controls.Add(this.txbUser1PassCheck);
			this.gpbUser1.Controls.Add(this.lblUser1PassCheck);
			this.gpbUser1.Controls.Add(this.chbUser1Auth1);
			this.gpbUser1.Controls.Add(this.chbUser1Auth10);
			this.gpbUser1.Controls.Add(this.chbUser1Auth2);
			this.gpbUser1.Controls.Add(this.chbUser1Auth9);
			this.gpbUser1.Controls.Add(this.chbUser1Auth3);
			this.gpbUser1.Controls.Add(this.chbUser1Auth8);
			this.gpbUser1.Controls.Add(this.chbUser1Auth5);
			this.gpbUser1.Controls.Add(this.chbUser1Auth7);
			this.gpbUser1.Controls.Add(this.chbUser1Auth6);
			this.gpbUser1.Location = new System.Drawing.Point(17, 144);
			this.gpbUser1.Name = "gpbUser1";
			this.gpbUser1.Size = new System.Drawing.Size(320, 373);
			this.gpbUser1.TabIndex = 16;
			this.gpbUser1.TabStop = false;
			// 
			// chbUser1Auth12
			// 
			this.chbUser1Auth12.AutoSize = true;
			this.chbUser1Auth12.Location = new System.Drawing.Point(20, 370);
			this.chbUser1Auth12.Name = "chbUser1Auth12";
			this.chbUser1Auth12.Size = new System.Drawing.Size(96, 16);
			this.chbUser1Auth12.TabIndex = 20;
			this.chbUser1Auth12.Text = "防災案内取込";
			this.chbUser1Auth12.UseVisualStyleBackColor = true;
			// 
			// chbUser1Auth13
			// 
			this.chbUser1Auth13.AutoSize = true;
			this.chbUser1Auth13.Location = new System.Drawing.Point(20, 392);
			this.chbUser1Auth13.Name = "chbUser1Auth13";
			this.chbUser1Auth13.Size = new System.Drawing.Size(72, 16);
			this.chbUser1Auth13.TabIndex = 19;
			this.chbUser1Auth13.Text = "緊急案内";
			this.chbUser1Auth13.UseVisualStyleBackColor = true;
			// 
			// lblUser1PeriodBar
			// 
			this.lblUser1PeriodBar.AutoSize = true;
			this.lblUser1PeriodBar.Location = new System.Drawing.Point(189, 72);
			this.lblUser1PeriodBar.Name = "lblUser1PeriodBar";
			this.lblUser1PeriodBar.Size = new System.Drawing.Size(17, 12);
			this.lblUser1PeriodBar.TabIndex = 6;
			this.lblUser1PeriodBar.Text = "～";
			// 
			// lblUser1StartDay
			// 
			this.lblUser1StartDay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblUser1StartDay.Location = new System.Drawing.Point(118, 70);
			this.lblUser1StartDay.Name = "lblUser1StartDay";
			this.lblUser1StartDay.Size = new System.Drawing.Size(67, 14);
			this.lblUser1StartDay.TabIndex = 5;
			this.lblUser1StartDay.Text = "2015/11/23";
			// 
			// chbUser1Auth4
			// 
			this.chbUser1Auth4.AutoSize = true;
			this.chbUser1Auth4.Location = new System.Drawing.Point(20, 172);
			this.chbUser1Auth4.Name = "chbUser1Auth4";
			this.chbUser1Auth4.Size = new System.Drawing.Size(48, 16);
			this.chbUser1Auth4.TabIndex = 11;
			this.chbUser1Auth4.Text = "設定";
			this.chbUser1Auth4.UseVisualStyleBackColor = true;
			this.chbUser1Auth4.CheckedChanged += new System.EventHandler(this.chbUser1Auth4_CheckedChanged);
			// 
			// lblUser1PeriodDay
			// 
			this.lblUser1PeriodDay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblUser1PeriodDay.Location = new System.Drawing.Point(208, 70);
			this.lblUser1PeriodDay.Name = "lblUser1PeriodDay";
			this.lblUser1PeriodDay.Size = new System.Drawing.Size(67, 14);
			this.lblUser1PeriodDay.TabIndex = 7;
			this.lblUser1PeriodDay.Text = "2015/11/23";
			// 
			// lblUser1PeriodDaydisp
			// 
			this.lblUser1PeriodDaydisp.AutoSize = true;
			this.lblUser1PeriodDaydisp.Location = new System.Drawing.Point(20, 70);
			this.lblUser1PeriodDaydisp.Name = "lblUser1PeriodDaydisp";
			this.lblUser1PeriodDaydisp.Size = new System.Drawing.Size(53, 12);
			this.lblUser1PeriodDaydisp.TabIndex = 4;
			this.lblUser1PeriodDaydisp.Text = "有効期限";
			// 
			// chbUser1Auth11
			// 
			this.chbUser1Auth11.AutoSize = true;
			this.chbUser1Auth11.Location = new System.Drawing.Point(20, 347);
			this.chbUser1Auth11.Name = "chbUser1Auth11";
			this.chbUser1Auth11.Size = new System.Drawing.Size(63, 16);
			this.chbUser1Auth11.TabIndex = 18;
			this.chbUser1Auth11.Text = "PC設定";
			this.chbUser1Auth11.UseVisualStyleBackColor = true;
			this.chbUser1Auth11.CheckedChanged += new System.EventHandler(this.chbUser1Auth11_CheckedChanged);
			// 
			// txbUser1Pass
			// 
			this.txbUser1Pass.Location = new System.Drawing.Point(118, 18);
			this.txbUser1Pass.MaxLength = 20;
			this.txbUser1Pass.Name = "txbUser1Pass";
			this.txbUser1Pass.PasswordChar = '*';
			this.txbUser1Pass.ShortcutsEnabled = false;
			this.txbUser1Pass.Size = new System.Drawing.Size(157, 19);
			this.txbUser1Pass.TabIndex = 1;
			// 
			// lblUser1Pass
			// 
			this.lblUser1Pass.AutoSize = true;
			this.lblUser1Pass.Location = new System.Drawing.Point(20, 21);
			this.lblUser1Pass.Name = "lblUser1Pass";
			this.lblUser1Pass.Size = new System.Drawing.Size(52, 12);
			this.lblUser1Pass.TabIndex = 0;
			this.lblUser1Pass.Text = "パスワード";
			// 
			// txbUser1PassCheck
			// 
			this.txbUser1PassCheck.Location = new System.Drawing.Point(118, 44);
			this.txbUser1PassCheck.MaxLength = 20;
			this.txbUser1PassCheck.Name = "txbUser1PassCheck";
			this.txbUser1PassCheck.PasswordChar = '*';
			this.txbUser1PassCheck.ShortcutsEnabled = false;
			this.txbUser1PassCheck.Size = new System.Drawing.Size(157, 19);
			this.txbUser1PassCheck.TabIndex = 3;
			// 
			// lblUser1PassCheck
			// 
			this.lblUser1PassCheck.AutoSize = true;
			this.lblUser1PassCheck.Location = new System.Drawing.Point(20, 47);
			this.lblUser1PassCheck.Name = "lblUser1PassCheck";
			this.lblUser1PassCheck.Size = new System.Drawing.Size(86, 12);
			this.lblUser1PassCheck.TabIndex = 2;
			this.lblUser1PassCheck.Text = "パスワードの確認";
			// 
			// chbUser1Auth1
			// 
			this.chbUser1Auth1.AutoSize = true;
			this.chbUser1Auth1.Location = new System.Drawing.Point(20, 94);
			this.chbUser1Auth1.Name = "chbUser1Auth1";
			this.chbUser1Auth1.Size = new System.Drawing.Size(72, 16);
			this.chbUser1Auth1.TabIndex = 8;
			this.chbUser1Auth1.Text = "新規作成";
			this.chbUser1Auth1.UseVisualStyleBackColor = true;
			this.chbUser1Auth1.CheckedChanged += new System.EventHandler(this.chbUser1Auth1_CheckedChanged);
			// 
			// chbUser1Auth10
			// 
			this.chbUser1Auth10.AutoSize = true;
			this.chbUser1Auth10.Location = new System.Drawing.Point(20, 323);
			this.chbUser1Auth10.Name = "chbUser1Auth10";
			this.chbUser1Auth10.Size = new System.Drawing.Size(77, 16);
			this.chbUser1Auth10.TabIndex = 17;
			this.chbUser1Auth10.Text = "ログビューア";
			this.chbUser1Auth10.UseVisualStyleBackColor = true;
			// 
			// chbUser1Auth2
			// 
			this.chbUser1Auth2.AutoSize = true;
			this.chbUser1Auth2.Location = new System.Drawing.Point(20, 120);
			this.chbUser1Auth2.Name = "chbUser1Auth2";
			this.chbUser1Auth2.Size = new System.Drawing.Size(48, 16);
			this.chbUser1Auth2.TabIndex = 9;
			this.chbUser1Auth2.Text = "音声";
			this.chbUser1Auth2.UseVisualStyleBackColor = true;
			this.chbUser1Auth2.CheckedChanged += new System.EventHandler(this.chbUser1Auth2_CheckedChanged);
			// 
			// chbUser1Auth9
			// 
			this.chbUser1Auth9.AutoSize = true;
			this.chbUser1Auth9.Location = new System.Drawing.Point(20, 299);
			this.chbUser1Auth9.Name = "chbUser1Auth9";
			this.chbUser1Auth9.Size = new System.Drawing.Size(109, 16);
			this.chbUser1Auth9.TabIndex = 16;
			this.chbUser1Auth9.Text = "送出チャネル切替";
			this.chbUser1Auth9.UseVisualStyleBackColor = true;
			// 
			// chbUser1Auth3
			// 
			this.chbUser1Auth3.AutoSize = true;
			this.chbUser1Auth3.Location = new System.Drawing.Point(20, 146);
			this.chbUser1Auth3.Name = "chbUser1Auth3";
			this.chbUser1Auth3.Size = new System.Drawing.Size(80, 16);
			this.chbUser1Auth3.TabIndex = 10;
			this.chbUser1Auth3.Text = "スケジュール";
			this.chbUser1Auth3.UseVisualStyleBackColor = true;
			this.chbUser1Auth3.CheckedChanged += new System.EventHandler(this.chbUser1Auth3_CheckedChanged);
			// 
			// chbUser1Auth8
			// 
			this.chbUser1Auth8.AutoSize = true;
			this.chbUser1Auth8.Location = new System.Drawing.Point(20, 274);
			this.chbUser1Auth8.Name = "chbUser1Auth8";
			this.chbUser1Auth8.Size = new System.Drawing.Size(96, 16);
			this.chbUser1Auth8.TabIndex = 15;
			this.chbUser1Auth8.Text = "応答／タイマー";
			this.chbUser1Auth8.UseVisualStyleBackColor = true;
			// 
			// chbUser1Auth5
			// 
			this.chbUser1Auth5.AutoSize = true;
			this.chbUser1Auth5.Location = new System.Drawing.Point(20, 199);
			this.chbUser1Auth5.Name = "chbUser1Auth5";
			this.chbUser1Auth5.Size = new System.Drawing.Size(146, 16);
			this.chbUser1Auth5.TabIndex = 12;
			this.chbUser1Auth5.Text = "データ読込／ファイル管理";
			this.chbUser1Auth5.UseVisualStyleBackColor = true;
			// 
			// chbUser1Auth7
			// 
			this.chbUser1Auth7.AutoSize = true;
			this.chbUser1Auth7.Location = new System.Drawing.Point(20, 250);
			this.chbUser1Auth7.Name = "chbUser1Auth7";
			this.chbUser1Auth7.Size = new System.Drawing.Size(60, 16);
			this.chbUser1Auth7.TabIndex = 14;
			this.chbUser1Auth7.Text = "モニター";
			this.chbUser1Auth7.UseVisualStyleBackColor = true;
			// 
			// chbUser1Auth6
			// 
			this.chbUser1Auth6.AutoSize = true;
			this.chbUser1Auth6.Location = new System.Drawing.Point(20, 225);
			this.chbUser1Auth6.Name = "chbUser1Auth6";
			this.chbUser1Auth6.Size = new System.Drawing.Size(48, 16);
			this.chbUser1Auth6.TabIndex = 13;
			this.chbUser1Auth6.Text = "集計";
			this.chbUser1Auth6.UseVisualStyleBackColor = true;
			// 
			// upPassExpirationMonth
			// 
			this.upPassExpirationMonth.BackColor = System.Drawing.SystemColors.Window;
			this.upPassExpirationMonth.Location = new System.Drawing.Point(601, 17);
			this.upPassExpirationMonth.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
			this.upPassExpirationMonth.Name = "upPassExpirationMonth";
			this.upPassExpirationMonth.ReadOnly = true;
			this.upPassExpirationMonth.Size = new System.Drawing.Size(48, 19);
			this.upPassExpirationMonth.TabIndex = 4;
			this.upPassExpirationMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.upPassExpirationMonth.Visible = false;
			this.upPassExpirationMonth.ValueChanged += new System.EventHandler(this.upPassExpirationMonth_ValueChanged);
			// 
			// rdbPassExpirationMonth
			// 
			this.rdbPassExpirationMonth.AutoSize = true;
			this.rdbPassExpirationMonth.Location = new System.Drawing.Point(524, 19);
			this.rdbPassExpirationMonth.Name = "rdbPassExpirationMonth";
			this.rdbPassExpirationMonth.Size = new System.Drawing.Size(59, 16);
			this.rdbPassExpirationMonth.TabIndex = 3;
			this.rdbPassExpirationMonth.TabStop = true;
			this.rdbPassExpirationMonth.Text = "月指定";
			this.rdbPassExpirationMonth.UseVisualStyleBackColor = true;
			this.rdbPassExpirationMonth.Visible = false;
			this.rdbPassExpirationMonth.CheckedChanged += new System.EventHandler(this.rdbPassExpirationMonth_CheckedChanged);
			// 
			// lblLogoffTime
			// 
			this.lblLogoffTime.AutoSize = true;
			this.lblLogoffTime.Location = new System.Drawing.Point(734, 46);
			this.lblLogoffTime.Name = "lblLogoffTime";
			this.lblLogoffTime.Size = new System.Drawing.Size(17, 12);
			this.lblLogoffTime.TabIndex = 2;
			this.lblLogoffTime.Text = "分";
			this.lblLogoffTime.Visible = false;
			// 
			// chbPassUse
			// 
			this.chbPassUse.AutoSize = true;
			this.chbPassUse.Location = new System.Drawing.Point(27, 51);
			this.chbPassUse.Name = "chbPassUse";
			this.chbPassUse.Size = new System.Drawing.Size(147, 16);
			this.chbPassUse.TabIndex = 6;
			this.chbPassUse.Text = "パスワード機能を使用する";
			this.chbPassUse.UseVisualStyleBackColor = true;
			this.chbPassUse.CheckedChanged += new System.EventHandler(this.chbPassUse_CheckedChanged);
			// 
			// upLogoffTime
			// 
			this.upLogoffTime.BackColor = System.Drawing.SystemColors.Window;
			this.upLogoffTime.Location = new System.Drawing.Point(682, 43);
			this.upLogoffTime.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.upLogoffTime.Name = "upLogoffTime";
			this.upLogoffTime.Size = new System.Drawing.Size(48, 19);
			this.upLogoffTime.TabIndex = 1;
			this.upLogoffTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.upLogoffTime.Visible = false;
			this.upLogoffTime.ValueChanged += new System.EventHandler(this.upLogoffTime_ValueChanged);
			// 
			// chbLogoffTime
			// 
			this.chbLogoffTime.AutoSize = true;
			this.chbLogoffTime.Location = new System.Drawing.Point(524, 44);
			this.chbLogoffTime.Name = "chbLogoffTime";
			this.chbLogoffTime.Size = new System.Drawing.Size(135, 16);
			this.chbLogoffTime.TabIndex = 0;
			this.chbLogoffTime.Text = "無操作時にログオフする";
			this.chbLogoffTime.UseVisualStyleBackColor = true;
			this.chbLogoffTime.Visible = false;
			this.chbLogoffTime.CheckedChanged += new System.EventHandler(this.chbLogoffTime_CheckedChanged);
			// 
			// frmSequritySetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(764, 649);
			this.Controls.Add(this.btnReg);
			this.Controls.Add(this.btnVersion);
			this.Controls.Add(this.btnSequritySet);
			this.Controls.Add(this.btnMachineSet);
			this.Controls.Add(this.btnReturn);
			this.Controls.Add(this.lblPassExpirationMonth);
			this.Controls.Add(this.gpbSequrity);
			this.Controls.Add(this.upPassExpirationMonth);
			this.Controls.Add(this.rdbPassExpirationMonth);
			this.Controls.Add(this.lblLogoffTime);
			this.Controls.Add(this.chbPassUse);
			this.Controls.Add(this.upLogoffTime);
			this.Controls.Add(this.chbLogoffTime);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(780, 687);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(780, 687);
			this.Name = "frmSequritySetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PC設定";
			this.Load += new System.EventHandler(this.frmSecuritySetting_Load);
			this.gpbSequrity.ResumeLayout(false);
			this.gpbSequrity.PerformLayout();
			this.gpbUser2.ResumeLayout(false);
			this.gpbUser2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.upPassExpirationDay)).EndInit();
			this.gpbUser1.ResumeLayout(false);
			this.gpbUser1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.upPassExpirationMonth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upLogoffTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chbUser1Auth1;
        private System.Windows.Forms.CheckBox chbUser1Auth2;
        private System.Windows.Forms.CheckBox chbUser1Auth3;
        private System.Windows.Forms.CheckBox chbUser1Auth5;
        private System.Windows.Forms.CheckBox chbUser1Auth6;
        private System.Windows.Forms.CheckBox chbUser1Auth7;
        private System.Windows.Forms.CheckBox chbUser1Auth8;
        private System.Windows.Forms.CheckBox chbUser1Auth9;
        private System.Windows.Forms.CheckBox chbUser1Auth10;
        private System.Windows.Forms.GroupBox gpbSequrity;
        private System.Windows.Forms.Label lblPassExpirationDay;
        private System.Windows.Forms.Label lblLogoffTime;
        private System.Windows.Forms.NumericUpDown upLogoffTime;
        private System.Windows.Forms.NumericUpDown upPassExpirationDay;
        private System.Windows.Forms.TextBox txbMasterPassCheck;
        private System.Windows.Forms.TextBox txbMasterPass;
        private System.Windows.Forms.Label lblMasterPassCheck;
        private System.Windows.Forms.Label lblMasterPass;
        private System.Windows.Forms.CheckBox chbPassExpiration;
        private System.Windows.Forms.CheckBox chbLogoffTime;
        private System.Windows.Forms.CheckBox chbPassUse;
        private System.Windows.Forms.GroupBox gpbUser1;
        private System.Windows.Forms.CheckBox chbUser1;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.GroupBox gpbUser2;
        private System.Windows.Forms.TextBox txbUser2Pass;
        private System.Windows.Forms.Label lblUser2Pass;
        private System.Windows.Forms.TextBox txbUser2PassCheck;
        private System.Windows.Forms.Label lblUser2PassCheck;
        private System.Windows.Forms.CheckBox chbUser2;
        private System.Windows.Forms.CheckBox chbUser2Auth1;
        private System.Windows.Forms.CheckBox chbUser2Auth10;
        private System.Windows.Forms.CheckBox chbUser2Auth2;
        private System.Windows.Forms.CheckBox chbUser2Auth9;
        private System.Windows.Forms.CheckBox chbUser2Auth3;
        private System.Windows.Forms.CheckBox chbUser2Auth8;
        private System.Windows.Forms.CheckBox chbUser2Auth5;
        private System.Windows.Forms.CheckBox chbUser2Auth7;
        private System.Windows.Forms.CheckBox chbUser2Auth6;
        private System.Windows.Forms.TextBox txbUser1Pass;
        private System.Windows.Forms.Label lblUser1Pass;
        private System.Windows.Forms.TextBox txbUser1PassCheck;
        private System.Windows.Forms.Label lblUser1PassCheck;
        private System.Windows.Forms.Label lblPassExpirationMonth;
        private System.Windows.Forms.NumericUpDown upPassExpirationMonth;
        private System.Windows.Forms.RadioButton rdbPassExpirationMonth;
        private System.Windows.Forms.RadioButton rdbPassExpirationDay;
        private System.Windows.Forms.Button btnSequritySet;
        private System.Windows.Forms.Button btnMachineSet;
        private System.Windows.Forms.Button btnVersion;
        private System.Windows.Forms.CheckBox chbUser2Auth11;
        private System.Windows.Forms.CheckBox chbUser1Auth11;
        private System.Windows.Forms.Label lblUser1PeriodDaydisp;
        private System.Windows.Forms.Label lblUser1PeriodDay;
        private System.Windows.Forms.Label lblUser2PeriodDay;
        private System.Windows.Forms.Label lblUser2PeriodDaydisp;
        private System.Windows.Forms.Label lblMasterPeriodDay;
        private System.Windows.Forms.Label lblMasterPeriodDaydisp;
        private System.Windows.Forms.CheckBox chbUser1Auth4;
        private System.Windows.Forms.CheckBox chbUser2Auth4;
        private System.Windows.Forms.Label lblMasterPeriodBar;
        private System.Windows.Forms.Label lblMasterStartDay;
        private System.Windows.Forms.Label lblUser2PeriodBar;
        private System.Windows.Forms.Label lblUser2StartDay;
        private System.Windows.Forms.Label lblUser1PeriodBar;
        private System.Windows.Forms.Label lblUser1StartDay;
        private System.Windows.Forms.Button btnReg;
		private System.Windows.Forms.CheckBox chbUser1Auth12;
		private System.Windows.Forms.CheckBox chbUser1Auth13;
		private System.Windows.Forms.CheckBox chbUser2Auth12;
		private System.Windows.Forms.CheckBox chbUser2Auth13;
	}
}
