namespace TS_500PC
{
    partial class frmLineAdVSet
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLineAdVSet));
            this.btnReg = new System.Windows.Forms.Button();
            this.pnlDialActiveGuard = new System.Windows.Forms.Panel();
            this.rdbDialActiveGuardFalse = new System.Windows.Forms.RadioButton();
            this.rdbDialActiveGuardTrue = new System.Windows.Forms.RadioButton();
            this.lblDialActiveGuard = new System.Windows.Forms.Label();
            this.gpbHideSetDisconnectCheck = new System.Windows.Forms.GroupBox();
            this.pnlBusyToneCheck = new System.Windows.Forms.Panel();
            this.rdbBusyToneCheckFlase = new System.Windows.Forms.RadioButton();
            this.rdbBusyToneCheckTrue = new System.Windows.Forms.RadioButton();
            this.lblBusyToneCheck = new System.Windows.Forms.Label();
            this.pnlReverseCheck = new System.Windows.Forms.Panel();
            this.rdbReverseCheckFalse = new System.Windows.Forms.RadioButton();
            this.rdbReverseCheckTrue = new System.Windows.Forms.RadioButton();
            this.lblReverseCheck = new System.Windows.Forms.Label();
            this.grpHideParaTel = new System.Windows.Forms.GroupBox();
            this.pnlParaTelDeley = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lblParaTelDeley = new System.Windows.Forms.Label();
            this.cbxParaTelDeley = new System.Windows.Forms.ComboBox();
            this.pnlParaTel = new System.Windows.Forms.Panel();
            this.rdbParaTelFalse = new System.Windows.Forms.RadioButton();
            this.rdbParaTelTrue = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.grpHideSet = new System.Windows.Forms.GroupBox();
            this.pnlLineLevel = new System.Windows.Forms.Panel();
            this.cbxLineLevel = new System.Windows.Forms.ComboBox();
            this.lblLineLevel = new System.Windows.Forms.Label();
            this.pnlTalkEndDeley = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTalkEndDeley = new System.Windows.Forms.Label();
            this.cbxTalkEndDeley = new System.Windows.Forms.ComboBox();
            this.gbxCpc = new System.Windows.Forms.GroupBox();
            this.pnlCpcTime = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCpcTime = new System.Windows.Forms.Label();
            this.cbxCpcTime = new System.Windows.Forms.ComboBox();
            this.pnlCpc = new System.Windows.Forms.Panel();
            this.rdbCpcFalse = new System.Windows.Forms.RadioButton();
            this.rdbCpcTrue = new System.Windows.Forms.RadioButton();
            this.lblCpc = new System.Windows.Forms.Label();
            this.grpHideBusy = new System.Windows.Forms.GroupBox();
            this.pnlBusyEchoCancel = new System.Windows.Forms.Panel();
            this.rdbBusyEchoCancelFalse = new System.Windows.Forms.RadioButton();
            this.rdbBusyEchoCancelTrue = new System.Windows.Forms.RadioButton();
            this.lblBusyEchoCancel = new System.Windows.Forms.Label();
            this.pnlBusyOffDeley = new System.Windows.Forms.Panel();
            this.upBusyOffDeleyMs = new System.Windows.Forms.Label();
            this.upBusyOffDeley = new System.Windows.Forms.NumericUpDown();
            this.lblBusyOffDeley = new System.Windows.Forms.Label();
            this.pnlBusyOnDeley = new System.Windows.Forms.Panel();
            this.lblBusyOnDeleyMs = new System.Windows.Forms.Label();
            this.udBellOnDeley = new System.Windows.Forms.NumericUpDown();
            this.lblBusyOnDeley = new System.Windows.Forms.Label();
            this.pnlMessageDeley = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxMessageDeley = new System.Windows.Forms.ComboBox();
            this.lblMessageDeley = new System.Windows.Forms.Label();
            this.grpBusy = new System.Windows.Forms.GroupBox();
            this.pnlBusyDetectFreq = new System.Windows.Forms.Panel();
            this.lblBusyDetectFreqMs = new System.Windows.Forms.Label();
            this.upBusyDetectFreq = new System.Windows.Forms.NumericUpDown();
            this.lblBusyDetectFreq = new System.Windows.Forms.Label();
            this.pnlBusyJudgCount = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxBusyJudgCount = new System.Windows.Forms.ComboBox();
            this.lblBusyJudgCount = new System.Windows.Forms.Label();
            this.pnlBusyDetectMethod = new System.Windows.Forms.Panel();
            this.cbxBusyDetectMethod = new System.Windows.Forms.ComboBox();
            this.lblBusyDetectMethod = new System.Windows.Forms.Label();
            this.grpBellDetect = new System.Windows.Forms.GroupBox();
            this.pnlBellNoFixTime = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxBellNoFixTime = new System.Windows.Forms.ComboBox();
            this.lblBellNoFixTime = new System.Windows.Forms.Label();
            this.pnlBellOffTime = new System.Windows.Forms.Panel();
            this.cbxBellOffTime = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBellOffTime = new System.Windows.Forms.Label();
            this.pnlBellOnTime = new System.Windows.Forms.Panel();
            this.cbxBellOnTime = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBellOnTime = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.pnlDialActiveGuard.SuspendLayout();
            this.gpbHideSetDisconnectCheck.SuspendLayout();
            this.pnlBusyToneCheck.SuspendLayout();
            this.pnlReverseCheck.SuspendLayout();
            this.grpHideParaTel.SuspendLayout();
            this.pnlParaTelDeley.SuspendLayout();
            this.pnlParaTel.SuspendLayout();
            this.grpHideSet.SuspendLayout();
            this.pnlLineLevel.SuspendLayout();
            this.pnlTalkEndDeley.SuspendLayout();
            this.gbxCpc.SuspendLayout();
            this.pnlCpcTime.SuspendLayout();
            this.pnlCpc.SuspendLayout();
            this.grpHideBusy.SuspendLayout();
            this.pnlBusyEchoCancel.SuspendLayout();
            this.pnlBusyOffDeley.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upBusyOffDeley)).BeginInit();
            this.pnlBusyOnDeley.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBellOnDeley)).BeginInit();
            this.pnlMessageDeley.SuspendLayout();
            this.grpBusy.SuspendLayout();
            this.pnlBusyDetectFreq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upBusyDetectFreq)).BeginInit();
            this.pnlBusyJudgCount.SuspendLayout();
            this.pnlBusyDetectMethod.SuspendLayout();
            this.grpBellDetect.SuspendLayout();
            this.pnlBellNoFixTime.SuspendLayout();
            this.pnlBellOffTime.SuspendLayout();
            this.pnlBellOnTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(474, 570);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(100, 30);
            this.btnReg.TabIndex = 7;
            this.btnReg.Text = "登録";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // pnlDialActiveGuard
            // 
            this.pnlDialActiveGuard.Controls.Add(this.rdbDialActiveGuardFalse);
            this.pnlDialActiveGuard.Controls.Add(this.rdbDialActiveGuardTrue);
            this.pnlDialActiveGuard.Controls.Add(this.lblDialActiveGuard);
            this.pnlDialActiveGuard.Location = new System.Drawing.Point(377, 290);
            this.pnlDialActiveGuard.Name = "pnlDialActiveGuard";
            this.pnlDialActiveGuard.Size = new System.Drawing.Size(256, 35);
            this.pnlDialActiveGuard.TabIndex = 5;
            // 
            // rdbDialActiveGuardFalse
            // 
            this.rdbDialActiveGuardFalse.AutoSize = true;
            this.rdbDialActiveGuardFalse.Location = new System.Drawing.Point(188, 10);
            this.rdbDialActiveGuardFalse.Name = "rdbDialActiveGuardFalse";
            this.rdbDialActiveGuardFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbDialActiveGuardFalse.TabIndex = 2;
            this.rdbDialActiveGuardFalse.Text = "しない";
            this.rdbDialActiveGuardFalse.UseVisualStyleBackColor = true;
            // 
            // rdbDialActiveGuardTrue
            // 
            this.rdbDialActiveGuardTrue.AutoSize = true;
            this.rdbDialActiveGuardTrue.Location = new System.Drawing.Point(103, 10);
            this.rdbDialActiveGuardTrue.Name = "rdbDialActiveGuardTrue";
            this.rdbDialActiveGuardTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbDialActiveGuardTrue.TabIndex = 1;
            this.rdbDialActiveGuardTrue.Text = "する";
            this.rdbDialActiveGuardTrue.UseVisualStyleBackColor = true;
            // 
            // lblDialActiveGuard
            // 
            this.lblDialActiveGuard.AutoSize = true;
            this.lblDialActiveGuard.Location = new System.Drawing.Point(4, 12);
            this.lblDialActiveGuard.Name = "lblDialActiveGuard";
            this.lblDialActiveGuard.Size = new System.Drawing.Size(91, 12);
            this.lblDialActiveGuard.TabIndex = 0;
            this.lblDialActiveGuard.Text = "ダイヤル起動防止";
            // 
            // gpbHideSetDisconnectCheck
            // 
            this.gpbHideSetDisconnectCheck.Controls.Add(this.pnlBusyToneCheck);
            this.gpbHideSetDisconnectCheck.Controls.Add(this.pnlReverseCheck);
            this.gpbHideSetDisconnectCheck.Location = new System.Drawing.Point(361, 175);
            this.gpbHideSetDisconnectCheck.Name = "gpbHideSetDisconnectCheck";
            this.gpbHideSetDisconnectCheck.Size = new System.Drawing.Size(306, 109);
            this.gpbHideSetDisconnectCheck.TabIndex = 4;
            this.gpbHideSetDisconnectCheck.TabStop = false;
            this.gpbHideSetDisconnectCheck.Text = "相手切断検出";
            // 
            // pnlBusyToneCheck
            // 
            this.pnlBusyToneCheck.Controls.Add(this.rdbBusyToneCheckFlase);
            this.pnlBusyToneCheck.Controls.Add(this.rdbBusyToneCheckTrue);
            this.pnlBusyToneCheck.Controls.Add(this.lblBusyToneCheck);
            this.pnlBusyToneCheck.Location = new System.Drawing.Point(16, 65);
            this.pnlBusyToneCheck.Name = "pnlBusyToneCheck";
            this.pnlBusyToneCheck.Size = new System.Drawing.Size(256, 35);
            this.pnlBusyToneCheck.TabIndex = 1;
            // 
            // rdbBusyToneCheckFlase
            // 
            this.rdbBusyToneCheckFlase.AutoSize = true;
            this.rdbBusyToneCheckFlase.Location = new System.Drawing.Point(188, 10);
            this.rdbBusyToneCheckFlase.Name = "rdbBusyToneCheckFlase";
            this.rdbBusyToneCheckFlase.Size = new System.Drawing.Size(52, 16);
            this.rdbBusyToneCheckFlase.TabIndex = 2;
            this.rdbBusyToneCheckFlase.Text = "しない";
            this.rdbBusyToneCheckFlase.UseVisualStyleBackColor = true;
            // 
            // rdbBusyToneCheckTrue
            // 
            this.rdbBusyToneCheckTrue.AutoSize = true;
            this.rdbBusyToneCheckTrue.Location = new System.Drawing.Point(103, 10);
            this.rdbBusyToneCheckTrue.Name = "rdbBusyToneCheckTrue";
            this.rdbBusyToneCheckTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbBusyToneCheckTrue.TabIndex = 1;
            this.rdbBusyToneCheckTrue.Text = "する";
            this.rdbBusyToneCheckTrue.UseVisualStyleBackColor = true;
            // 
            // lblBusyToneCheck
            // 
            this.lblBusyToneCheck.AutoSize = true;
            this.lblBusyToneCheck.Location = new System.Drawing.Point(4, 12);
            this.lblBusyToneCheck.Name = "lblBusyToneCheck";
            this.lblBusyToneCheck.Size = new System.Drawing.Size(65, 12);
            this.lblBusyToneCheck.TabIndex = 0;
            this.lblBusyToneCheck.Text = "話中音検出";
            // 
            // pnlReverseCheck
            // 
            this.pnlReverseCheck.Controls.Add(this.rdbReverseCheckFalse);
            this.pnlReverseCheck.Controls.Add(this.rdbReverseCheckTrue);
            this.pnlReverseCheck.Controls.Add(this.lblReverseCheck);
            this.pnlReverseCheck.Location = new System.Drawing.Point(16, 21);
            this.pnlReverseCheck.Name = "pnlReverseCheck";
            this.pnlReverseCheck.Size = new System.Drawing.Size(256, 35);
            this.pnlReverseCheck.TabIndex = 0;
            // 
            // rdbReverseCheckFalse
            // 
            this.rdbReverseCheckFalse.AutoSize = true;
            this.rdbReverseCheckFalse.Location = new System.Drawing.Point(188, 10);
            this.rdbReverseCheckFalse.Name = "rdbReverseCheckFalse";
            this.rdbReverseCheckFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbReverseCheckFalse.TabIndex = 2;
            this.rdbReverseCheckFalse.Text = "しない";
            this.rdbReverseCheckFalse.UseVisualStyleBackColor = true;
            // 
            // rdbReverseCheckTrue
            // 
            this.rdbReverseCheckTrue.AutoSize = true;
            this.rdbReverseCheckTrue.Location = new System.Drawing.Point(103, 10);
            this.rdbReverseCheckTrue.Name = "rdbReverseCheckTrue";
            this.rdbReverseCheckTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbReverseCheckTrue.TabIndex = 1;
            this.rdbReverseCheckTrue.Text = "する";
            this.rdbReverseCheckTrue.UseVisualStyleBackColor = true;
            // 
            // lblReverseCheck
            // 
            this.lblReverseCheck.AutoSize = true;
            this.lblReverseCheck.Location = new System.Drawing.Point(4, 12);
            this.lblReverseCheck.Name = "lblReverseCheck";
            this.lblReverseCheck.Size = new System.Drawing.Size(65, 12);
            this.lblReverseCheck.TabIndex = 0;
            this.lblReverseCheck.Text = "リバース検出";
            // 
            // grpHideParaTel
            // 
            this.grpHideParaTel.Controls.Add(this.pnlParaTelDeley);
            this.grpHideParaTel.Controls.Add(this.pnlParaTel);
            this.grpHideParaTel.Location = new System.Drawing.Point(36, 175);
            this.grpHideParaTel.Name = "grpHideParaTel";
            this.grpHideParaTel.Size = new System.Drawing.Size(306, 109);
            this.grpHideParaTel.TabIndex = 2;
            this.grpHideParaTel.TabStop = false;
            this.grpHideParaTel.Text = "並列電話機";
            // 
            // pnlParaTelDeley
            // 
            this.pnlParaTelDeley.Controls.Add(this.label7);
            this.pnlParaTelDeley.Controls.Add(this.lblParaTelDeley);
            this.pnlParaTelDeley.Controls.Add(this.cbxParaTelDeley);
            this.pnlParaTelDeley.Location = new System.Drawing.Point(16, 65);
            this.pnlParaTelDeley.Name = "pnlParaTelDeley";
            this.pnlParaTelDeley.Size = new System.Drawing.Size(256, 35);
            this.pnlParaTelDeley.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(177, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "秒";
            // 
            // lblParaTelDeley
            // 
            this.lblParaTelDeley.AutoSize = true;
            this.lblParaTelDeley.Location = new System.Drawing.Point(4, 12);
            this.lblParaTelDeley.Name = "lblParaTelDeley";
            this.lblParaTelDeley.Size = new System.Drawing.Size(64, 12);
            this.lblParaTelDeley.TabIndex = 0;
            this.lblParaTelDeley.Text = "検出ディレイ";
            // 
            // cbxParaTelDeley
            // 
            this.cbxParaTelDeley.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxParaTelDeley.FormattingEnabled = true;
            this.cbxParaTelDeley.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cbxParaTelDeley.Location = new System.Drawing.Point(119, 9);
            this.cbxParaTelDeley.Name = "cbxParaTelDeley";
            this.cbxParaTelDeley.Size = new System.Drawing.Size(52, 20);
            this.cbxParaTelDeley.TabIndex = 1;
            this.cbxParaTelDeley.Text = "1";
            // 
            // pnlParaTel
            // 
            this.pnlParaTel.Controls.Add(this.rdbParaTelFalse);
            this.pnlParaTel.Controls.Add(this.rdbParaTelTrue);
            this.pnlParaTel.Controls.Add(this.label3);
            this.pnlParaTel.Location = new System.Drawing.Point(16, 21);
            this.pnlParaTel.Name = "pnlParaTel";
            this.pnlParaTel.Size = new System.Drawing.Size(256, 35);
            this.pnlParaTel.TabIndex = 0;
            // 
            // rdbParaTelFalse
            // 
            this.rdbParaTelFalse.AutoSize = true;
            this.rdbParaTelFalse.Location = new System.Drawing.Point(177, 10);
            this.rdbParaTelFalse.Name = "rdbParaTelFalse";
            this.rdbParaTelFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbParaTelFalse.TabIndex = 2;
            this.rdbParaTelFalse.Text = "しない";
            this.rdbParaTelFalse.UseVisualStyleBackColor = true;
            // 
            // rdbParaTelTrue
            // 
            this.rdbParaTelTrue.AutoSize = true;
            this.rdbParaTelTrue.Location = new System.Drawing.Point(119, 10);
            this.rdbParaTelTrue.Name = "rdbParaTelTrue";
            this.rdbParaTelTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbParaTelTrue.TabIndex = 1;
            this.rdbParaTelTrue.Text = "する";
            this.rdbParaTelTrue.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "検出";
            // 
            // grpHideSet
            // 
            this.grpHideSet.Controls.Add(this.pnlLineLevel);
            this.grpHideSet.Controls.Add(this.pnlTalkEndDeley);
            this.grpHideSet.Controls.Add(this.gbxCpc);
            this.grpHideSet.Controls.Add(this.grpHideBusy);
            this.grpHideSet.Location = new System.Drawing.Point(25, 335);
            this.grpHideSet.Name = "grpHideSet";
            this.grpHideSet.Size = new System.Drawing.Size(655, 229);
            this.grpHideSet.TabIndex = 6;
            this.grpHideSet.TabStop = false;
            this.grpHideSet.Text = "サービスモード設定";
            // 
            // pnlLineLevel
            // 
            this.pnlLineLevel.Controls.Add(this.cbxLineLevel);
            this.pnlLineLevel.Controls.Add(this.lblLineLevel);
            this.pnlLineLevel.Location = new System.Drawing.Point(358, 181);
            this.pnlLineLevel.Name = "pnlLineLevel";
            this.pnlLineLevel.Size = new System.Drawing.Size(256, 35);
            this.pnlLineLevel.TabIndex = 3;
            // 
            // cbxLineLevel
            // 
            this.cbxLineLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxLineLevel.FormattingEnabled = true;
            this.cbxLineLevel.Items.AddRange(new object[] {
            "標準",
            "大",
            "最大"});
            this.cbxLineLevel.Location = new System.Drawing.Point(97, 9);
            this.cbxLineLevel.Name = "cbxLineLevel";
            this.cbxLineLevel.Size = new System.Drawing.Size(82, 20);
            this.cbxLineLevel.TabIndex = 1;
            this.cbxLineLevel.Text = "標準";
            // 
            // lblLineLevel
            // 
            this.lblLineLevel.AutoSize = true;
            this.lblLineLevel.Location = new System.Drawing.Point(4, 12);
            this.lblLineLevel.Name = "lblLineLevel";
            this.lblLineLevel.Size = new System.Drawing.Size(82, 12);
            this.lblLineLevel.TabIndex = 0;
            this.lblLineLevel.Text = "回線送出レベル";
            // 
            // pnlTalkEndDeley
            // 
            this.pnlTalkEndDeley.Controls.Add(this.label9);
            this.pnlTalkEndDeley.Controls.Add(this.lblTalkEndDeley);
            this.pnlTalkEndDeley.Controls.Add(this.cbxTalkEndDeley);
            this.pnlTalkEndDeley.Location = new System.Drawing.Point(27, 181);
            this.pnlTalkEndDeley.Name = "pnlTalkEndDeley";
            this.pnlTalkEndDeley.Size = new System.Drawing.Size(256, 35);
            this.pnlTalkEndDeley.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(175, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "秒";
            // 
            // lblTalkEndDeley
            // 
            this.lblTalkEndDeley.AutoSize = true;
            this.lblTalkEndDeley.Location = new System.Drawing.Point(4, 12);
            this.lblTalkEndDeley.Name = "lblTalkEndDeley";
            this.lblTalkEndDeley.Size = new System.Drawing.Size(88, 12);
            this.lblTalkEndDeley.TabIndex = 0;
            this.lblTalkEndDeley.Text = "終話検出ディレイ";
            // 
            // cbxTalkEndDeley
            // 
            this.cbxTalkEndDeley.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTalkEndDeley.FormattingEnabled = true;
            this.cbxTalkEndDeley.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cbxTalkEndDeley.Location = new System.Drawing.Point(119, 9);
            this.cbxTalkEndDeley.Name = "cbxTalkEndDeley";
            this.cbxTalkEndDeley.Size = new System.Drawing.Size(52, 20);
            this.cbxTalkEndDeley.TabIndex = 1;
            this.cbxTalkEndDeley.Text = "1";
            // 
            // gbxCpc
            // 
            this.gbxCpc.Controls.Add(this.pnlCpcTime);
            this.gbxCpc.Controls.Add(this.pnlCpc);
            this.gbxCpc.Location = new System.Drawing.Point(336, 18);
            this.gbxCpc.Name = "gbxCpc";
            this.gbxCpc.Size = new System.Drawing.Size(306, 116);
            this.gbxCpc.TabIndex = 2;
            this.gbxCpc.TabStop = false;
            this.gbxCpc.Text = "CPC検出";
            // 
            // pnlCpcTime
            // 
            this.pnlCpcTime.Controls.Add(this.label4);
            this.pnlCpcTime.Controls.Add(this.lblCpcTime);
            this.pnlCpcTime.Controls.Add(this.cbxCpcTime);
            this.pnlCpcTime.Location = new System.Drawing.Point(22, 66);
            this.pnlCpcTime.Name = "pnlCpcTime";
            this.pnlCpcTime.Size = new System.Drawing.Size(256, 35);
            this.pnlCpcTime.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(159, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "ms";
            // 
            // lblCpcTime
            // 
            this.lblCpcTime.AutoSize = true;
            this.lblCpcTime.Location = new System.Drawing.Point(4, 12);
            this.lblCpcTime.Name = "lblCpcTime";
            this.lblCpcTime.Size = new System.Drawing.Size(76, 12);
            this.lblCpcTime.TabIndex = 0;
            this.lblCpcTime.Text = "CPC検出時間";
            // 
            // cbxCpcTime
            // 
            this.cbxCpcTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxCpcTime.FormattingEnabled = true;
            this.cbxCpcTime.Items.AddRange(new object[] {
            "6",
            "600"});
            this.cbxCpcTime.Location = new System.Drawing.Point(96, 8);
            this.cbxCpcTime.Name = "cbxCpcTime";
            this.cbxCpcTime.Size = new System.Drawing.Size(52, 20);
            this.cbxCpcTime.TabIndex = 1;
            this.cbxCpcTime.Text = "600";
            // 
            // pnlCpc
            // 
            this.pnlCpc.Controls.Add(this.rdbCpcFalse);
            this.pnlCpc.Controls.Add(this.rdbCpcTrue);
            this.pnlCpc.Controls.Add(this.lblCpc);
            this.pnlCpc.Location = new System.Drawing.Point(22, 21);
            this.pnlCpc.Name = "pnlCpc";
            this.pnlCpc.Size = new System.Drawing.Size(256, 35);
            this.pnlCpc.TabIndex = 0;
            // 
            // rdbCpcFalse
            // 
            this.rdbCpcFalse.AutoSize = true;
            this.rdbCpcFalse.Location = new System.Drawing.Point(182, 10);
            this.rdbCpcFalse.Name = "rdbCpcFalse";
            this.rdbCpcFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbCpcFalse.TabIndex = 2;
            this.rdbCpcFalse.Text = "しない";
            this.rdbCpcFalse.UseVisualStyleBackColor = true;
            // 
            // rdbCpcTrue
            // 
            this.rdbCpcTrue.AutoSize = true;
            this.rdbCpcTrue.Location = new System.Drawing.Point(97, 10);
            this.rdbCpcTrue.Name = "rdbCpcTrue";
            this.rdbCpcTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbCpcTrue.TabIndex = 1;
            this.rdbCpcTrue.Text = "する";
            this.rdbCpcTrue.UseVisualStyleBackColor = true;
            // 
            // lblCpc
            // 
            this.lblCpc.AutoSize = true;
            this.lblCpc.Location = new System.Drawing.Point(4, 12);
            this.lblCpc.Name = "lblCpc";
            this.lblCpc.Size = new System.Drawing.Size(52, 12);
            this.lblCpc.TabIndex = 0;
            this.lblCpc.Text = "CPC検出";
            // 
            // grpHideBusy
            // 
            this.grpHideBusy.Controls.Add(this.pnlBusyEchoCancel);
            this.grpHideBusy.Controls.Add(this.pnlBusyOffDeley);
            this.grpHideBusy.Controls.Add(this.pnlBusyOnDeley);
            this.grpHideBusy.Location = new System.Drawing.Point(11, 18);
            this.grpHideBusy.Name = "grpHideBusy";
            this.grpHideBusy.Size = new System.Drawing.Size(306, 157);
            this.grpHideBusy.TabIndex = 0;
            this.grpHideBusy.TabStop = false;
            this.grpHideBusy.Text = "話中音";
            // 
            // pnlBusyEchoCancel
            // 
            this.pnlBusyEchoCancel.Controls.Add(this.rdbBusyEchoCancelFalse);
            this.pnlBusyEchoCancel.Controls.Add(this.rdbBusyEchoCancelTrue);
            this.pnlBusyEchoCancel.Controls.Add(this.lblBusyEchoCancel);
            this.pnlBusyEchoCancel.Location = new System.Drawing.Point(16, 110);
            this.pnlBusyEchoCancel.Name = "pnlBusyEchoCancel";
            this.pnlBusyEchoCancel.Size = new System.Drawing.Size(256, 35);
            this.pnlBusyEchoCancel.TabIndex = 2;
            // 
            // rdbBusyEchoCancelFalse
            // 
            this.rdbBusyEchoCancelFalse.AutoSize = true;
            this.rdbBusyEchoCancelFalse.Location = new System.Drawing.Point(177, 10);
            this.rdbBusyEchoCancelFalse.Name = "rdbBusyEchoCancelFalse";
            this.rdbBusyEchoCancelFalse.Size = new System.Drawing.Size(47, 16);
            this.rdbBusyEchoCancelFalse.TabIndex = 2;
            this.rdbBusyEchoCancelFalse.Text = "無効";
            this.rdbBusyEchoCancelFalse.UseVisualStyleBackColor = true;
            // 
            // rdbBusyEchoCancelTrue
            // 
            this.rdbBusyEchoCancelTrue.AutoSize = true;
            this.rdbBusyEchoCancelTrue.Location = new System.Drawing.Point(119, 10);
            this.rdbBusyEchoCancelTrue.Name = "rdbBusyEchoCancelTrue";
            this.rdbBusyEchoCancelTrue.Size = new System.Drawing.Size(47, 16);
            this.rdbBusyEchoCancelTrue.TabIndex = 1;
            this.rdbBusyEchoCancelTrue.Text = "有効";
            this.rdbBusyEchoCancelTrue.UseVisualStyleBackColor = true;
            // 
            // lblBusyEchoCancel
            // 
            this.lblBusyEchoCancel.AutoSize = true;
            this.lblBusyEchoCancel.Location = new System.Drawing.Point(4, 12);
            this.lblBusyEchoCancel.Name = "lblBusyEchoCancel";
            this.lblBusyEchoCancel.Size = new System.Drawing.Size(77, 12);
            this.lblBusyEchoCancel.TabIndex = 0;
            this.lblBusyEchoCancel.Text = "エコーキャンセラ";
            // 
            // pnlBusyOffDeley
            // 
            this.pnlBusyOffDeley.Controls.Add(this.upBusyOffDeleyMs);
            this.pnlBusyOffDeley.Controls.Add(this.upBusyOffDeley);
            this.pnlBusyOffDeley.Controls.Add(this.lblBusyOffDeley);
            this.pnlBusyOffDeley.Location = new System.Drawing.Point(16, 65);
            this.pnlBusyOffDeley.Name = "pnlBusyOffDeley";
            this.pnlBusyOffDeley.Size = new System.Drawing.Size(256, 35);
            this.pnlBusyOffDeley.TabIndex = 1;
            // 
            // upBusyOffDeleyMs
            // 
            this.upBusyOffDeleyMs.AutoSize = true;
            this.upBusyOffDeleyMs.Location = new System.Drawing.Point(177, 12);
            this.upBusyOffDeleyMs.Name = "upBusyOffDeleyMs";
            this.upBusyOffDeleyMs.Size = new System.Drawing.Size(20, 12);
            this.upBusyOffDeleyMs.TabIndex = 2;
            this.upBusyOffDeleyMs.Text = "ms";
            // 
            // upBusyOffDeley
            // 
            this.upBusyOffDeley.BackColor = System.Drawing.SystemColors.Window;
            this.upBusyOffDeley.Location = new System.Drawing.Point(119, 10);
            this.upBusyOffDeley.Maximum = new decimal(new int[] {
            201,
            0,
            0,
            0});
            this.upBusyOffDeley.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.upBusyOffDeley.Name = "upBusyOffDeley";
            this.upBusyOffDeley.Size = new System.Drawing.Size(52, 19);
            this.upBusyOffDeley.TabIndex = 1;
            this.upBusyOffDeley.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.upBusyOffDeley.ValueChanged += new System.EventHandler(this.upBusyOffDeley_ValueChanged);
            this.upBusyOffDeley.KeyDown += new System.Windows.Forms.KeyEventHandler(this.upBusyOffDeley_KeyDown);
            // 
            // lblBusyOffDeley
            // 
            this.lblBusyOffDeley.AutoSize = true;
            this.lblBusyOffDeley.Location = new System.Drawing.Point(4, 12);
            this.lblBusyOffDeley.Name = "lblBusyOffDeley";
            this.lblBusyOffDeley.Size = new System.Drawing.Size(62, 12);
            this.lblBusyOffDeley.TabIndex = 0;
            this.lblBusyOffDeley.Text = "OFFディレイ";
            // 
            // pnlBusyOnDeley
            // 
            this.pnlBusyOnDeley.Controls.Add(this.lblBusyOnDeleyMs);
            this.pnlBusyOnDeley.Controls.Add(this.udBellOnDeley);
            this.pnlBusyOnDeley.Controls.Add(this.lblBusyOnDeley);
            this.pnlBusyOnDeley.Location = new System.Drawing.Point(16, 21);
            this.pnlBusyOnDeley.Name = "pnlBusyOnDeley";
            this.pnlBusyOnDeley.Size = new System.Drawing.Size(256, 35);
            this.pnlBusyOnDeley.TabIndex = 0;
            // 
            // lblBusyOnDeleyMs
            // 
            this.lblBusyOnDeleyMs.AutoSize = true;
            this.lblBusyOnDeleyMs.Location = new System.Drawing.Point(177, 12);
            this.lblBusyOnDeleyMs.Name = "lblBusyOnDeleyMs";
            this.lblBusyOnDeleyMs.Size = new System.Drawing.Size(20, 12);
            this.lblBusyOnDeleyMs.TabIndex = 2;
            this.lblBusyOnDeleyMs.Text = "ms";
            // 
            // udBellOnDeley
            // 
            this.udBellOnDeley.BackColor = System.Drawing.SystemColors.Window;
            this.udBellOnDeley.Location = new System.Drawing.Point(119, 10);
            this.udBellOnDeley.Maximum = new decimal(new int[] {
            201,
            0,
            0,
            0});
            this.udBellOnDeley.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udBellOnDeley.Name = "udBellOnDeley";
            this.udBellOnDeley.Size = new System.Drawing.Size(52, 19);
            this.udBellOnDeley.TabIndex = 1;
            this.udBellOnDeley.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.udBellOnDeley.ValueChanged += new System.EventHandler(this.udBellOnDeley_ValueChanged);
            this.udBellOnDeley.KeyDown += new System.Windows.Forms.KeyEventHandler(this.udBellOnDeley_KeyDown);
            // 
            // lblBusyOnDeley
            // 
            this.lblBusyOnDeley.AutoSize = true;
            this.lblBusyOnDeley.Location = new System.Drawing.Point(4, 12);
            this.lblBusyOnDeley.Name = "lblBusyOnDeley";
            this.lblBusyOnDeley.Size = new System.Drawing.Size(56, 12);
            this.lblBusyOnDeley.TabIndex = 0;
            this.lblBusyOnDeley.Text = "ONディレイ";
            // 
            // pnlMessageDeley
            // 
            this.pnlMessageDeley.Controls.Add(this.label8);
            this.pnlMessageDeley.Controls.Add(this.cbxMessageDeley);
            this.pnlMessageDeley.Controls.Add(this.lblMessageDeley);
            this.pnlMessageDeley.Location = new System.Drawing.Point(52, 290);
            this.pnlMessageDeley.Name = "pnlMessageDeley";
            this.pnlMessageDeley.Size = new System.Drawing.Size(256, 35);
            this.pnlMessageDeley.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(175, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "秒";
            // 
            // cbxMessageDeley
            // 
            this.cbxMessageDeley.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxMessageDeley.FormattingEnabled = true;
            this.cbxMessageDeley.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbxMessageDeley.Location = new System.Drawing.Point(119, 9);
            this.cbxMessageDeley.Name = "cbxMessageDeley";
            this.cbxMessageDeley.Size = new System.Drawing.Size(52, 20);
            this.cbxMessageDeley.TabIndex = 1;
            this.cbxMessageDeley.Text = "1";
            // 
            // lblMessageDeley
            // 
            this.lblMessageDeley.AutoSize = true;
            this.lblMessageDeley.Location = new System.Drawing.Point(4, 12);
            this.lblMessageDeley.Name = "lblMessageDeley";
            this.lblMessageDeley.Size = new System.Drawing.Size(109, 12);
            this.lblMessageDeley.TabIndex = 0;
            this.lblMessageDeley.Text = "メッセージ送出ディレイ";
            // 
            // grpBusy
            // 
            this.grpBusy.Controls.Add(this.pnlBusyDetectFreq);
            this.grpBusy.Controls.Add(this.pnlBusyJudgCount);
            this.grpBusy.Controls.Add(this.pnlBusyDetectMethod);
            this.grpBusy.Location = new System.Drawing.Point(361, 12);
            this.grpBusy.Name = "grpBusy";
            this.grpBusy.Size = new System.Drawing.Size(306, 157);
            this.grpBusy.TabIndex = 1;
            this.grpBusy.TabStop = false;
            this.grpBusy.Text = "話中音";
            // 
            // pnlBusyDetectFreq
            // 
            this.pnlBusyDetectFreq.Controls.Add(this.lblBusyDetectFreqMs);
            this.pnlBusyDetectFreq.Controls.Add(this.upBusyDetectFreq);
            this.pnlBusyDetectFreq.Controls.Add(this.lblBusyDetectFreq);
            this.pnlBusyDetectFreq.Location = new System.Drawing.Point(16, 110);
            this.pnlBusyDetectFreq.Name = "pnlBusyDetectFreq";
            this.pnlBusyDetectFreq.Size = new System.Drawing.Size(256, 35);
            this.pnlBusyDetectFreq.TabIndex = 2;
            // 
            // lblBusyDetectFreqMs
            // 
            this.lblBusyDetectFreqMs.AutoSize = true;
            this.lblBusyDetectFreqMs.Location = new System.Drawing.Point(158, 13);
            this.lblBusyDetectFreqMs.Name = "lblBusyDetectFreqMs";
            this.lblBusyDetectFreqMs.Size = new System.Drawing.Size(18, 12);
            this.lblBusyDetectFreqMs.TabIndex = 2;
            this.lblBusyDetectFreqMs.Text = "Hz";
            // 
            // upBusyDetectFreq
            // 
            this.upBusyDetectFreq.BackColor = System.Drawing.SystemColors.Window;
            this.upBusyDetectFreq.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upBusyDetectFreq.Location = new System.Drawing.Point(102, 10);
            this.upBusyDetectFreq.Maximum = new decimal(new int[] {
            601,
            0,
            0,
            0});
            this.upBusyDetectFreq.Minimum = new decimal(new int[] {
            299,
            0,
            0,
            0});
            this.upBusyDetectFreq.Name = "upBusyDetectFreq";
            this.upBusyDetectFreq.Size = new System.Drawing.Size(52, 19);
            this.upBusyDetectFreq.TabIndex = 1;
            this.upBusyDetectFreq.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.upBusyDetectFreq.ValueChanged += new System.EventHandler(this.upBusyDetectFreq_ValueChanged);
            this.upBusyDetectFreq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.upBusyDetectFreq_KeyDown);
            // 
            // lblBusyDetectFreq
            // 
            this.lblBusyDetectFreq.AutoSize = true;
            this.lblBusyDetectFreq.Location = new System.Drawing.Point(4, 12);
            this.lblBusyDetectFreq.Name = "lblBusyDetectFreq";
            this.lblBusyDetectFreq.Size = new System.Drawing.Size(65, 12);
            this.lblBusyDetectFreq.TabIndex = 0;
            this.lblBusyDetectFreq.Text = "検出周波数";
            // 
            // pnlBusyJudgCount
            // 
            this.pnlBusyJudgCount.Controls.Add(this.label5);
            this.pnlBusyJudgCount.Controls.Add(this.cbxBusyJudgCount);
            this.pnlBusyJudgCount.Controls.Add(this.lblBusyJudgCount);
            this.pnlBusyJudgCount.Location = new System.Drawing.Point(16, 65);
            this.pnlBusyJudgCount.Name = "pnlBusyJudgCount";
            this.pnlBusyJudgCount.Size = new System.Drawing.Size(256, 35);
            this.pnlBusyJudgCount.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(157, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "回";
            // 
            // cbxBusyJudgCount
            // 
            this.cbxBusyJudgCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBusyJudgCount.FormattingEnabled = true;
            this.cbxBusyJudgCount.Items.AddRange(new object[] {
            "2",
            "4",
            "8"});
            this.cbxBusyJudgCount.Location = new System.Drawing.Point(103, 9);
            this.cbxBusyJudgCount.Name = "cbxBusyJudgCount";
            this.cbxBusyJudgCount.Size = new System.Drawing.Size(51, 20);
            this.cbxBusyJudgCount.TabIndex = 1;
            this.cbxBusyJudgCount.Text = "4";
            // 
            // lblBusyJudgCount
            // 
            this.lblBusyJudgCount.AutoSize = true;
            this.lblBusyJudgCount.Location = new System.Drawing.Point(4, 12);
            this.lblBusyJudgCount.Name = "lblBusyJudgCount";
            this.lblBusyJudgCount.Size = new System.Drawing.Size(53, 12);
            this.lblBusyJudgCount.TabIndex = 0;
            this.lblBusyJudgCount.Text = "判定回数";
            // 
            // pnlBusyDetectMethod
            // 
            this.pnlBusyDetectMethod.Controls.Add(this.cbxBusyDetectMethod);
            this.pnlBusyDetectMethod.Controls.Add(this.lblBusyDetectMethod);
            this.pnlBusyDetectMethod.Location = new System.Drawing.Point(16, 21);
            this.pnlBusyDetectMethod.Name = "pnlBusyDetectMethod";
            this.pnlBusyDetectMethod.Size = new System.Drawing.Size(256, 35);
            this.pnlBusyDetectMethod.TabIndex = 0;
            // 
            // cbxBusyDetectMethod
            // 
            this.cbxBusyDetectMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBusyDetectMethod.FormattingEnabled = true;
            this.cbxBusyDetectMethod.Items.AddRange(new object[] {
            "1秒周期",
            "周期性"});
            this.cbxBusyDetectMethod.Location = new System.Drawing.Point(103, 9);
            this.cbxBusyDetectMethod.Name = "cbxBusyDetectMethod";
            this.cbxBusyDetectMethod.Size = new System.Drawing.Size(82, 20);
            this.cbxBusyDetectMethod.TabIndex = 1;
            this.cbxBusyDetectMethod.Text = "1秒周期";
            // 
            // lblBusyDetectMethod
            // 
            this.lblBusyDetectMethod.AutoSize = true;
            this.lblBusyDetectMethod.Location = new System.Drawing.Point(4, 12);
            this.lblBusyDetectMethod.Name = "lblBusyDetectMethod";
            this.lblBusyDetectMethod.Size = new System.Drawing.Size(89, 12);
            this.lblBusyDetectMethod.TabIndex = 0;
            this.lblBusyDetectMethod.Text = "周期性検出方法";
            // 
            // grpBellDetect
            // 
            this.grpBellDetect.Controls.Add(this.pnlBellNoFixTime);
            this.grpBellDetect.Controls.Add(this.pnlBellOffTime);
            this.grpBellDetect.Controls.Add(this.pnlBellOnTime);
            this.grpBellDetect.Location = new System.Drawing.Point(36, 12);
            this.grpBellDetect.Name = "grpBellDetect";
            this.grpBellDetect.Size = new System.Drawing.Size(306, 157);
            this.grpBellDetect.TabIndex = 0;
            this.grpBellDetect.TabStop = false;
            this.grpBellDetect.Text = "ベル検出";
            // 
            // pnlBellNoFixTime
            // 
            this.pnlBellNoFixTime.Controls.Add(this.label6);
            this.pnlBellNoFixTime.Controls.Add(this.cbxBellNoFixTime);
            this.pnlBellNoFixTime.Controls.Add(this.lblBellNoFixTime);
            this.pnlBellNoFixTime.Location = new System.Drawing.Point(16, 110);
            this.pnlBellNoFixTime.Name = "pnlBellNoFixTime";
            this.pnlBellNoFixTime.Size = new System.Drawing.Size(256, 35);
            this.pnlBellNoFixTime.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(175, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "秒";
            // 
            // cbxBellNoFixTime
            // 
            this.cbxBellNoFixTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBellNoFixTime.FormattingEnabled = true;
            this.cbxBellNoFixTime.Items.AddRange(new object[] {
            "2.5",
            "3.0",
            "3.5",
            "4.0"});
            this.cbxBellNoFixTime.Location = new System.Drawing.Point(119, 9);
            this.cbxBellNoFixTime.Name = "cbxBellNoFixTime";
            this.cbxBellNoFixTime.Size = new System.Drawing.Size(52, 20);
            this.cbxBellNoFixTime.TabIndex = 1;
            this.cbxBellNoFixTime.Text = "3.0";
            // 
            // lblBellNoFixTime
            // 
            this.lblBellNoFixTime.AutoSize = true;
            this.lblBellNoFixTime.Location = new System.Drawing.Point(4, 12);
            this.lblBellNoFixTime.Name = "lblBellNoFixTime";
            this.lblBellNoFixTime.Size = new System.Drawing.Size(94, 12);
            this.lblBellNoFixTime.TabIndex = 0;
            this.lblBellNoFixTime.Text = "ベル無し確定時間";
            // 
            // pnlBellOffTime
            // 
            this.pnlBellOffTime.Controls.Add(this.cbxBellOffTime);
            this.pnlBellOffTime.Controls.Add(this.label2);
            this.pnlBellOffTime.Controls.Add(this.lblBellOffTime);
            this.pnlBellOffTime.Location = new System.Drawing.Point(16, 65);
            this.pnlBellOffTime.Name = "pnlBellOffTime";
            this.pnlBellOffTime.Size = new System.Drawing.Size(256, 35);
            this.pnlBellOffTime.TabIndex = 1;
            // 
            // cbxBellOffTime
            // 
            this.cbxBellOffTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBellOffTime.FormattingEnabled = true;
            this.cbxBellOffTime.Items.AddRange(new object[] {
            "100",
            "300",
            "500",
            "700"});
            this.cbxBellOffTime.Location = new System.Drawing.Point(119, 9);
            this.cbxBellOffTime.Name = "cbxBellOffTime";
            this.cbxBellOffTime.Size = new System.Drawing.Size(52, 20);
            this.cbxBellOffTime.TabIndex = 1;
            this.cbxBellOffTime.Text = "700";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(177, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "ms";
            // 
            // lblBellOffTime
            // 
            this.lblBellOffTime.AutoSize = true;
            this.lblBellOffTime.Location = new System.Drawing.Point(4, 12);
            this.lblBellOffTime.Name = "lblBellOffTime";
            this.lblBellOffTime.Size = new System.Drawing.Size(71, 12);
            this.lblBellOffTime.TabIndex = 0;
            this.lblBellOffTime.Text = "ベルOFF時間";
            // 
            // pnlBellOnTime
            // 
            this.pnlBellOnTime.Controls.Add(this.cbxBellOnTime);
            this.pnlBellOnTime.Controls.Add(this.label1);
            this.pnlBellOnTime.Controls.Add(this.lblBellOnTime);
            this.pnlBellOnTime.Location = new System.Drawing.Point(16, 21);
            this.pnlBellOnTime.Name = "pnlBellOnTime";
            this.pnlBellOnTime.Size = new System.Drawing.Size(256, 35);
            this.pnlBellOnTime.TabIndex = 0;
            // 
            // cbxBellOnTime
            // 
            this.cbxBellOnTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBellOnTime.FormattingEnabled = true;
            this.cbxBellOnTime.Items.AddRange(new object[] {
            "100",
            "300",
            "500",
            "700"});
            this.cbxBellOnTime.Location = new System.Drawing.Point(119, 9);
            this.cbxBellOnTime.Name = "cbxBellOnTime";
            this.cbxBellOnTime.Size = new System.Drawing.Size(52, 20);
            this.cbxBellOnTime.TabIndex = 1;
            this.cbxBellOnTime.Text = "100";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(177, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "ms";
            // 
            // lblBellOnTime
            // 
            this.lblBellOnTime.AutoSize = true;
            this.lblBellOnTime.Location = new System.Drawing.Point(4, 12);
            this.lblBellOnTime.Name = "lblBellOnTime";
            this.lblBellOnTime.Size = new System.Drawing.Size(65, 12);
            this.lblBellOnTime.TabIndex = 0;
            this.lblBellOnTime.Text = "ベルON時間";
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(580, 570);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 8;
            this.btnReturn.Text = "閉じる";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // frmLineAdVSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 612);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.pnlDialActiveGuard);
            this.Controls.Add(this.gpbHideSetDisconnectCheck);
            this.Controls.Add(this.grpHideParaTel);
            this.Controls.Add(this.grpHideSet);
            this.Controls.Add(this.pnlMessageDeley);
            this.Controls.Add(this.grpBusy);
            this.Controls.Add(this.grpBellDetect);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLineAdVSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "回線詳細設定";
            this.Load += new System.EventHandler(this.frmLineAdVSet_Load);
            this.pnlDialActiveGuard.ResumeLayout(false);
            this.pnlDialActiveGuard.PerformLayout();
            this.gpbHideSetDisconnectCheck.ResumeLayout(false);
            this.pnlBusyToneCheck.ResumeLayout(false);
            this.pnlBusyToneCheck.PerformLayout();
            this.pnlReverseCheck.ResumeLayout(false);
            this.pnlReverseCheck.PerformLayout();
            this.grpHideParaTel.ResumeLayout(false);
            this.pnlParaTelDeley.ResumeLayout(false);
            this.pnlParaTelDeley.PerformLayout();
            this.pnlParaTel.ResumeLayout(false);
            this.pnlParaTel.PerformLayout();
            this.grpHideSet.ResumeLayout(false);
            this.pnlLineLevel.ResumeLayout(false);
            this.pnlLineLevel.PerformLayout();
            this.pnlTalkEndDeley.ResumeLayout(false);
            this.pnlTalkEndDeley.PerformLayout();
            this.gbxCpc.ResumeLayout(false);
            this.pnlCpcTime.ResumeLayout(false);
            this.pnlCpcTime.PerformLayout();
            this.pnlCpc.ResumeLayout(false);
            this.pnlCpc.PerformLayout();
            this.grpHideBusy.ResumeLayout(false);
            this.pnlBusyEchoCancel.ResumeLayout(false);
            this.pnlBusyEchoCancel.PerformLayout();
            this.pnlBusyOffDeley.ResumeLayout(false);
            this.pnlBusyOffDeley.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upBusyOffDeley)).EndInit();
            this.pnlBusyOnDeley.ResumeLayout(false);
            this.pnlBusyOnDeley.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBellOnDeley)).EndInit();
            this.pnlMessageDeley.ResumeLayout(false);
            this.pnlMessageDeley.PerformLayout();
            this.grpBusy.ResumeLayout(false);
            this.pnlBusyDetectFreq.ResumeLayout(false);
            this.pnlBusyDetectFreq.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upBusyDetectFreq)).EndInit();
            this.pnlBusyJudgCount.ResumeLayout(false);
            this.pnlBusyJudgCount.PerformLayout();
            this.pnlBusyDetectMethod.ResumeLayout(false);
            this.pnlBusyDetectMethod.PerformLayout();
            this.grpBellDetect.ResumeLayout(false);
            this.pnlBellNoFixTime.ResumeLayout(false);
            this.pnlBellNoFixTime.PerformLayout();
            this.pnlBellOffTime.ResumeLayout(false);
            this.pnlBellOffTime.PerformLayout();
            this.pnlBellOnTime.ResumeLayout(false);
            this.pnlBellOnTime.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gpbHideSetDisconnectCheck;
        private System.Windows.Forms.Panel pnlBusyToneCheck;
        private System.Windows.Forms.RadioButton rdbBusyToneCheckFlase;
        private System.Windows.Forms.RadioButton rdbBusyToneCheckTrue;
        private System.Windows.Forms.Label lblBusyToneCheck;
        private System.Windows.Forms.Panel pnlReverseCheck;
        private System.Windows.Forms.RadioButton rdbReverseCheckFalse;
        private System.Windows.Forms.RadioButton rdbReverseCheckTrue;
        private System.Windows.Forms.Label lblReverseCheck;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Panel pnlLineLevel;
        private System.Windows.Forms.Label lblLineLevel;
        private System.Windows.Forms.ComboBox cbxLineLevel;
        private System.Windows.Forms.ComboBox cbxParaTelDeley;
        private System.Windows.Forms.GroupBox grpHideParaTel;
        private System.Windows.Forms.Panel pnlParaTelDeley;
        private System.Windows.Forms.Label lblParaTelDeley;
        private System.Windows.Forms.Panel pnlParaTel;
        private System.Windows.Forms.RadioButton rdbParaTelFalse;
        private System.Windows.Forms.RadioButton rdbParaTelTrue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxTalkEndDeley;
        private System.Windows.Forms.Label lblTalkEndDeley;
        private System.Windows.Forms.Panel pnlTalkEndDeley;
        private System.Windows.Forms.Panel pnlCpc;
        private System.Windows.Forms.Label lblCpc;
        private System.Windows.Forms.ComboBox cbxCpcTime;
        private System.Windows.Forms.GroupBox grpHideBusy;
        private System.Windows.Forms.Panel pnlBusyEchoCancel;
        private System.Windows.Forms.RadioButton rdbBusyEchoCancelFalse;
        private System.Windows.Forms.RadioButton rdbBusyEchoCancelTrue;
        private System.Windows.Forms.Label lblBusyEchoCancel;
        private System.Windows.Forms.Panel pnlBusyOffDeley;
        private System.Windows.Forms.Label lblBusyOffDeley;
        private System.Windows.Forms.Panel pnlBusyOnDeley;
        private System.Windows.Forms.Label lblBusyOnDeley;
        private System.Windows.Forms.NumericUpDown upBusyOffDeley;
        private System.Windows.Forms.NumericUpDown udBellOnDeley;
        private System.Windows.Forms.Label upBusyOffDeleyMs;
        private System.Windows.Forms.Label lblBusyOnDeleyMs;
        private System.Windows.Forms.GroupBox grpBellDetect;
        private System.Windows.Forms.Panel pnlBellNoFixTime;
        private System.Windows.Forms.ComboBox cbxBellNoFixTime;
        private System.Windows.Forms.Label lblBellNoFixTime;
        private System.Windows.Forms.Panel pnlBellOffTime;
        private System.Windows.Forms.Label lblBellOffTime;
        private System.Windows.Forms.Panel pnlBellOnTime;
        private System.Windows.Forms.Label lblBellOnTime;
        private System.Windows.Forms.GroupBox grpBusy;
        private System.Windows.Forms.Panel pnlBusyDetectFreq;
        private System.Windows.Forms.NumericUpDown upBusyDetectFreq;
        private System.Windows.Forms.Label lblBusyDetectFreq;
        private System.Windows.Forms.Panel pnlBusyJudgCount;
        private System.Windows.Forms.ComboBox cbxBusyJudgCount;
        private System.Windows.Forms.Label lblBusyJudgCount;
        private System.Windows.Forms.Panel pnlBusyDetectMethod;
        private System.Windows.Forms.ComboBox cbxBusyDetectMethod;
        private System.Windows.Forms.Label lblBusyDetectMethod;
        private System.Windows.Forms.Label lblBusyDetectFreqMs;
        private System.Windows.Forms.Panel pnlMessageDeley;
        private System.Windows.Forms.Label lblMessageDeley;
        private System.Windows.Forms.ComboBox cbxMessageDeley;
        private System.Windows.Forms.GroupBox grpHideSet;
        private System.Windows.Forms.GroupBox gbxCpc;
        private System.Windows.Forms.Panel pnlCpcTime;
        private System.Windows.Forms.Label lblCpcTime;
        private System.Windows.Forms.RadioButton rdbCpcFalse;
        private System.Windows.Forms.RadioButton rdbCpcTrue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlDialActiveGuard;
        private System.Windows.Forms.Label lblDialActiveGuard;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.RadioButton rdbDialActiveGuardFalse;
        private System.Windows.Forms.RadioButton rdbDialActiveGuardTrue;
        private System.Windows.Forms.ComboBox cbxBellOffTime;
        private System.Windows.Forms.ComboBox cbxBellOnTime;
    }
}
