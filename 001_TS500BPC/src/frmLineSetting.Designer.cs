namespace TS_500PC
{
    partial class frmLineSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dgvLineList;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.GroupBox gpbLineGroup;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnAdvanceSet;
        private System.Windows.Forms.Button btnSetLineGroup;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.CheckBox chbAllSelect;
        private System.Windows.Forms.Label lblLineNo;
        private System.Windows.Forms.GroupBox gpbGroupUse;
        private System.Windows.Forms.RadioButton rdbGroupUseFalse;
        private System.Windows.Forms.RadioButton rdbGroupUseTrue;
        private System.Windows.Forms.Button btnLineSet;
        private System.Windows.Forms.Button btnInitSet;
        private System.Windows.Forms.GroupBox gpbLine;
        private System.Windows.Forms.ComboBox cbxDisconnectCheck;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown udBellCount;
        private System.Windows.Forms.Label lblLineType;
        private System.Windows.Forms.ComboBox cbxLineType;
        private System.Windows.Forms.ComboBox cbxLine;
        private System.Windows.Forms.Label lblDisconnectCheck;
        private System.Windows.Forms.Label lblBellCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.Label lblGroupNum;
        private System.Windows.Forms.ComboBox cbxGroup;
        private System.Windows.Forms.TextBox tbxGroupName;
        private System.Windows.Forms.Label lblGuideChannel;
        private System.Windows.Forms.ComboBox cbxGuideChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineId;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineType;
        private System.Windows.Forms.DataGridViewTextBoxColumn BellNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisconnectCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn BellOnTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn BellOffTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn BellNoFixTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn DialActiveGuard;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaTel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParaTelDeley;
        private System.Windows.Forms.DataGridViewTextBoxColumn MessageDeley;
        private System.Windows.Forms.DataGridViewTextBoxColumn BusyDetectMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn BusyJudgCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn BusyDetectFrequency;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReverseCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn BusyToneCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn TalkEndDeley;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cpc;
        private System.Windows.Forms.DataGridViewTextBoxColumn CpcTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn BusyOnDeley;
        private System.Windows.Forms.DataGridViewTextBoxColumn BusyOffDeley;
        private System.Windows.Forms.DataGridViewTextBoxColumn BusyEchoCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineLevel;
        private System.Windows.Forms.Button btnBosaiSet;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLineSetting));
            this.dgvLineList = new System.Windows.Forms.DataGridView();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.gpbLineGroup = new System.Windows.Forms.GroupBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.lblGroupNum = new System.Windows.Forms.Label();
            this.cbxGroup = new System.Windows.Forms.ComboBox();
            this.tbxGroupName = new System.Windows.Forms.TextBox();
            this.lblGuideChannel = new System.Windows.Forms.Label();
            this.cbxGuideChannel = new System.Windows.Forms.ComboBox();
            this.gpbLine = new System.Windows.Forms.GroupBox();
            this.cbxDisconnectCheck = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnAdvanceSet = new System.Windows.Forms.Button();
            this.udBellCount = new System.Windows.Forms.NumericUpDown();
            this.lblLineType = new System.Windows.Forms.Label();
            this.cbxLineType = new System.Windows.Forms.ComboBox();
            this.cbxLine = new System.Windows.Forms.ComboBox();
            this.lblDisconnectCheck = new System.Windows.Forms.Label();
            this.lblBellCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnSetLineGroup = new System.Windows.Forms.Button();
            this.chbAllSelect = new System.Windows.Forms.CheckBox();
            this.gpbGroupUse = new System.Windows.Forms.GroupBox();
            this.rdbGroupUseFalse = new System.Windows.Forms.RadioButton();
            this.rdbGroupUseTrue = new System.Windows.Forms.RadioButton();
            this.btnLineSet = new System.Windows.Forms.Button();
            this.btnInitSet = new System.Windows.Forms.Button();
            this.btnBosaiSet = new System.Windows.Forms.Button();
            this.LineId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BellNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DisconnectCheck = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BellOnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BellOffTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BellNoFixTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DialActiveGuard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaTel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParaTelDeley = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageDeley = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BusyDetectMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BusyJudgCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BusyDetectFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReverseCheck = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BusyToneCheck = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TalkEndDeley = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cpc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CpcTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BusyOnDeley = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BusyOffDeley = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BusyEchoCancel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineList)).BeginInit();
            this.gpbLineGroup.SuspendLayout();
            this.gpbLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBellCount)).BeginInit();
            this.gpbGroupUse.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvLineList
            // 
            this.dgvLineList.AllowUserToAddRows = false;
            this.dgvLineList.AllowUserToDeleteRows = false;
            this.dgvLineList.AllowUserToResizeColumns = false;
            this.dgvLineList.AllowUserToResizeRows = false;
            this.dgvLineList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLineList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineId,
            this.LineUse,
            this.GroupId,
            this.ClmMsg,
            this.LineType,
            this.BellNum,
            this.DisconnectCheck,
            this.BellOnTime,
            this.BellOffTime,
            this.BellNoFixTime,
            this.DialActiveGuard,
            this.ParaTel,
            this.ParaTelDeley,
            this.MessageDeley,
            this.BusyDetectMethod,
            this.BusyJudgCount,
            this.BusyDetectFrequency,
            this.ReverseCheck,
            this.BusyToneCheck,
            this.TalkEndDeley,
            this.Cpc,
            this.CpcTime,
            this.BusyOnDeley,
            this.BusyOffDeley,
            this.BusyEchoCancel,
            this.LineLevel});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLineList.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLineList.Location = new System.Drawing.Point(36, 84);
            this.dgvLineList.Name = "dgvLineList";
            this.dgvLineList.ReadOnly = true;
            this.dgvLineList.RowHeadersVisible = false;
            this.dgvLineList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvLineList.RowTemplate.Height = 21;
            this.dgvLineList.RowTemplate.ReadOnly = true;
            this.dgvLineList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLineList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLineList.Size = new System.Drawing.Size(700, 210);
            this.dgvLineList.StandardTab = true;
            this.dgvLineList.TabIndex = 4;
            this.dgvLineList.SelectionChanged += new System.EventHandler(this.dgvLineList_SelectionChanged);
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
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(658, 607);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 30);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // gpbLineGroup
            // 
            this.gpbLineGroup.Controls.Add(this.lblGroupName);
            this.gpbLineGroup.Controls.Add(this.lblGroupNum);
            this.gpbLineGroup.Controls.Add(this.cbxGroup);
            this.gpbLineGroup.Controls.Add(this.tbxGroupName);
            this.gpbLineGroup.Controls.Add(this.lblGuideChannel);
            this.gpbLineGroup.Controls.Add(this.cbxGuideChannel);
            this.gpbLineGroup.Controls.Add(this.gpbLine);
            this.gpbLineGroup.Controls.Add(this.btnRegist);
            this.gpbLineGroup.Location = new System.Drawing.Point(36, 304);
            this.gpbLineGroup.Name = "gpbLineGroup";
            this.gpbLineGroup.Size = new System.Drawing.Size(701, 265);
            this.gpbLineGroup.TabIndex = 5;
            this.gpbLineGroup.TabStop = false;
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new System.Drawing.Point(360, 81);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(55, 12);
            this.lblGroupName.TabIndex = 3;
            this.lblGroupName.Text = "グループ名";
            this.lblGroupName.Visible = false;
            // 
            // lblGroupNum
            // 
            this.lblGroupNum.AutoSize = true;
            this.lblGroupNum.Location = new System.Drawing.Point(360, 43);
            this.lblGroupNum.Name = "lblGroupNum";
            this.lblGroupNum.Size = new System.Drawing.Size(67, 12);
            this.lblGroupNum.TabIndex = 1;
            this.lblGroupNum.Text = "グループ番号";
            this.lblGroupNum.Visible = false;
            // 
            // cbxGroup
            // 
            this.cbxGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxGroup.FormattingEnabled = true;
            this.cbxGroup.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbxGroup.Location = new System.Drawing.Point(442, 39);
            this.cbxGroup.Name = "cbxGroup";
            this.cbxGroup.Size = new System.Drawing.Size(44, 20);
            this.cbxGroup.TabIndex = 2;
            this.cbxGroup.Text = "1";
            this.cbxGroup.Visible = false;
            this.cbxGroup.SelectedIndexChanged += new System.EventHandler(this.cbxGroup_SelectedIndexChanged);
            // 
            // tbxGroupName
            // 
            this.tbxGroupName.Location = new System.Drawing.Point(442, 78);
            this.tbxGroupName.MaxLength = 10;
            this.tbxGroupName.Name = "tbxGroupName";
            this.tbxGroupName.Size = new System.Drawing.Size(195, 19);
            this.tbxGroupName.TabIndex = 4;
            this.tbxGroupName.Text = "グループ１";
            this.tbxGroupName.Visible = false;
            // 
            // lblGuideChannel
            // 
            this.lblGuideChannel.AutoSize = true;
            this.lblGuideChannel.Location = new System.Drawing.Point(360, 119);
            this.lblGuideChannel.Name = "lblGuideChannel";
            this.lblGuideChannel.Size = new System.Drawing.Size(74, 12);
            this.lblGuideChannel.TabIndex = 5;
            this.lblGuideChannel.Text = "案内メッセージ";
            // 
            // cbxGuideChannel
            // 
            this.cbxGuideChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxGuideChannel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxGuideChannel.FormattingEnabled = true;
            this.cbxGuideChannel.Location = new System.Drawing.Point(442, 116);
            this.cbxGuideChannel.Name = "cbxGuideChannel";
            this.cbxGuideChannel.Size = new System.Drawing.Size(195, 20);
            this.cbxGuideChannel.TabIndex = 6;
            this.cbxGuideChannel.Text = "1:案内メッセージ１";
            // 
            // gpbLine
            // 
            this.gpbLine.Controls.Add(this.cbxDisconnectCheck);
            this.gpbLine.Controls.Add(this.label10);
            this.gpbLine.Controls.Add(this.lblLineNo);
            this.gpbLine.Controls.Add(this.btnReset);
            this.gpbLine.Controls.Add(this.btnAdvanceSet);
            this.gpbLine.Controls.Add(this.udBellCount);
            this.gpbLine.Controls.Add(this.lblLineType);
            this.gpbLine.Controls.Add(this.cbxLineType);
            this.gpbLine.Controls.Add(this.cbxLine);
            this.gpbLine.Controls.Add(this.lblDisconnectCheck);
            this.gpbLine.Controls.Add(this.lblBellCount);
            this.gpbLine.Controls.Add(this.label3);
            this.gpbLine.Controls.Add(this.lblLine);
            this.gpbLine.Location = new System.Drawing.Point(16, 18);
            this.gpbLine.Name = "gpbLine";
            this.gpbLine.Size = new System.Drawing.Size(318, 223);
            this.gpbLine.TabIndex = 0;
            this.gpbLine.TabStop = false;
            // 
            // cbxDisconnectCheck
            // 
            this.cbxDisconnectCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDisconnectCheck.FormattingEnabled = true;
            this.cbxDisconnectCheck.Items.AddRange(new object[] {
            "しない",
            "する"});
            this.cbxDisconnectCheck.Location = new System.Drawing.Point(167, 138);
            this.cbxDisconnectCheck.Name = "cbxDisconnectCheck";
            this.cbxDisconnectCheck.Size = new System.Drawing.Size(82, 20);
            this.cbxDisconnectCheck.TabIndex = 10;
            this.cbxDisconnectCheck.Text = "しない";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(222, 103);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 7;
            this.label10.Text = "回";
            // 
            // lblLineNo
            // 
            this.lblLineNo.AutoSize = true;
            this.lblLineNo.Location = new System.Drawing.Point(10, 0);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(37, 12);
            this.lblLineNo.TabIndex = 0;
            this.lblLineNo.Text = "回線１";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(97, 180);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 30);
            this.btnReset.TabIndex = 11;
            this.btnReset.Text = "初期化";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnAdvanceSet
            // 
            this.btnAdvanceSet.Location = new System.Drawing.Point(203, 180);
            this.btnAdvanceSet.Name = "btnAdvanceSet";
            this.btnAdvanceSet.Size = new System.Drawing.Size(100, 30);
            this.btnAdvanceSet.TabIndex = 12;
            this.btnAdvanceSet.Text = "詳細設定";
            this.btnAdvanceSet.UseVisualStyleBackColor = true;
            this.btnAdvanceSet.Click += new System.EventHandler(this.btnAdvanceSet_Click);
            // 
            // udBellCount
            // 
            this.udBellCount.BackColor = System.Drawing.SystemColors.Window;
            this.udBellCount.Location = new System.Drawing.Point(167, 99);
            this.udBellCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udBellCount.Name = "udBellCount";
            this.udBellCount.Size = new System.Drawing.Size(52, 19);
            this.udBellCount.TabIndex = 6;
            this.udBellCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udBellCount.ValueChanged += new System.EventHandler(this.udBellCount_ValueChanged);
            this.udBellCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.udBellCount_KeyDown);
            // 
            // lblLineType
            // 
            this.lblLineType.AutoSize = true;
            this.lblLineType.Location = new System.Drawing.Point(35, 63);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(53, 12);
            this.lblLineType.TabIndex = 3;
            this.lblLineType.Text = "回線種別";
            // 
            // cbxLineType
            // 
            this.cbxLineType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxLineType.FormattingEnabled = true;
            this.cbxLineType.Items.AddRange(new object[] {
            "通常",
            "ナンバーディスプレイ"});
            this.cbxLineType.Location = new System.Drawing.Point(167, 59);
            this.cbxLineType.Name = "cbxLineType";
            this.cbxLineType.Size = new System.Drawing.Size(121, 20);
            this.cbxLineType.TabIndex = 4;
            this.cbxLineType.Text = "通常";
            // 
            // cbxLine
            // 
            this.cbxLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxLine.FormattingEnabled = true;
            this.cbxLine.Items.AddRange(new object[] {
            "使用しない",
            "使用する"});
            this.cbxLine.Location = new System.Drawing.Point(167, 22);
            this.cbxLine.Name = "cbxLine";
            this.cbxLine.Size = new System.Drawing.Size(82, 20);
            this.cbxLine.TabIndex = 2;
            this.cbxLine.Text = "使用する";
            this.cbxLine.SelectedIndexChanged += new System.EventHandler(this.cbxLine_SelectedIndexChanged);
            // 
            // lblDisconnectCheck
            // 
            this.lblDisconnectCheck.AutoSize = true;
            this.lblDisconnectCheck.Location = new System.Drawing.Point(35, 141);
            this.lblDisconnectCheck.Name = "lblDisconnectCheck";
            this.lblDisconnectCheck.Size = new System.Drawing.Size(112, 12);
            this.lblDisconnectCheck.TabIndex = 9;
            this.lblDisconnectCheck.Text = "回線抜けアラーム出力";
            // 
            // lblBellCount
            // 
            this.lblBellCount.AutoSize = true;
            this.lblBellCount.Location = new System.Drawing.Point(35, 102);
            this.lblBellCount.Name = "lblBellCount";
            this.lblBellCount.Size = new System.Drawing.Size(73, 12);
            this.lblBellCount.TabIndex = 5;
            this.lblBellCount.Text = "着信ベル回数";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(-13, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 8;
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            this.lblLine.Location = new System.Drawing.Point(35, 26);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(29, 12);
            this.lblLine.TabIndex = 1;
            this.lblLine.Text = "回線";
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(572, 218);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(100, 30);
            this.btnRegist.TabIndex = 7;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnSetLineGroup
            // 
            this.btnSetLineGroup.Location = new System.Drawing.Point(518, 607);
            this.btnSetLineGroup.Name = "btnSetLineGroup";
            this.btnSetLineGroup.Size = new System.Drawing.Size(134, 30);
            this.btnSetLineGroup.TabIndex = 8;
            this.btnSetLineGroup.Text = "回線グループ確認";
            this.btnSetLineGroup.UseVisualStyleBackColor = true;
            this.btnSetLineGroup.Visible = false;
            this.btnSetLineGroup.Click += new System.EventHandler(this.btnSetLineGroup_Click);
            // 
            // chbAllSelect
            // 
            this.chbAllSelect.AutoSize = true;
            this.chbAllSelect.Location = new System.Drawing.Point(36, 62);
            this.chbAllSelect.Name = "chbAllSelect";
            this.chbAllSelect.Size = new System.Drawing.Size(60, 16);
            this.chbAllSelect.TabIndex = 3;
            this.chbAllSelect.Text = "全選択";
            this.chbAllSelect.UseVisualStyleBackColor = true;
            this.chbAllSelect.CheckedChanged += new System.EventHandler(this.chbAllSelect_CheckedChanged);
            // 
            // gpbGroupUse
            // 
            this.gpbGroupUse.Controls.Add(this.rdbGroupUseFalse);
            this.gpbGroupUse.Controls.Add(this.rdbGroupUseTrue);
            this.gpbGroupUse.Location = new System.Drawing.Point(142, 588);
            this.gpbGroupUse.Name = "gpbGroupUse";
            this.gpbGroupUse.Size = new System.Drawing.Size(228, 49);
            this.gpbGroupUse.TabIndex = 7;
            this.gpbGroupUse.TabStop = false;
            this.gpbGroupUse.Text = "複数グループの使用";
            // 
            // rdbGroupUseFalse
            // 
            this.rdbGroupUseFalse.AutoSize = true;
            this.rdbGroupUseFalse.Location = new System.Drawing.Point(146, 18);
            this.rdbGroupUseFalse.Name = "rdbGroupUseFalse";
            this.rdbGroupUseFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbGroupUseFalse.TabIndex = 1;
            this.rdbGroupUseFalse.Text = "しない";
            this.rdbGroupUseFalse.UseVisualStyleBackColor = true;
            this.rdbGroupUseFalse.CheckedChanged += new System.EventHandler(this.rdbGroupUseFalse_CheckedChanged);
            // 
            // rdbGroupUseTrue
            // 
            this.rdbGroupUseTrue.AutoSize = true;
            this.rdbGroupUseTrue.Location = new System.Drawing.Point(47, 18);
            this.rdbGroupUseTrue.Name = "rdbGroupUseTrue";
            this.rdbGroupUseTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbGroupUseTrue.TabIndex = 0;
            this.rdbGroupUseTrue.Text = "する";
            this.rdbGroupUseTrue.UseVisualStyleBackColor = true;
            this.rdbGroupUseTrue.CheckedChanged += new System.EventHandler(this.rdbGroupUseTrue_CheckedChanged);
            // 
            // btnLineSet
            // 
            this.btnLineSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_回線設定;
            this.btnLineSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLineSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.BorderSize = 0;
            this.btnLineSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineSet.Location = new System.Drawing.Point(190, 8);
            this.btnLineSet.Name = "btnLineSet";
            this.btnLineSet.Size = new System.Drawing.Size(150, 35);
            this.btnLineSet.TabIndex = 2;
            this.btnLineSet.TabStop = false;
            this.btnLineSet.UseVisualStyleBackColor = false;
            // 
            // btnInitSet
            // 
            this.btnInitSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500上部タブ_初期設定02;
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
            this.btnInitSet.Click += new System.EventHandler(this.btnInitSet_Click);
            this.btnInitSet.MouseEnter += new System.EventHandler(this.btnInitSet_MouseEnter);
            this.btnInitSet.MouseLeave += new System.EventHandler(this.btnInitSet_MouseLeave);
            // 
            // btnBosaiSet
            // 
            this.btnBosaiSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnBosaiSet.BackgroundImage = global::TS_500PC.Properties.Resources.TS500B上部タブ_防災設定02;
            this.btnBosaiSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBosaiSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnBosaiSet.FlatAppearance.BorderSize = 0;
            this.btnBosaiSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnBosaiSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnBosaiSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBosaiSet.Location = new System.Drawing.Point(190, 8);
            this.btnBosaiSet.Name = "btnBosaiSet";
            this.btnBosaiSet.Size = new System.Drawing.Size(150, 35);
            this.btnBosaiSet.TabIndex = 1;
            this.btnBosaiSet.UseVisualStyleBackColor = false;
            this.btnBosaiSet.Click += new System.EventHandler(this.btnBosaiSet_Click);
            this.btnBosaiSet.MouseEnter += new System.EventHandler(this.btnBosaiSet_MouseEnter);
            this.btnBosaiSet.MouseLeave += new System.EventHandler(this.btnBosaiSet_MouseLeave);
            // 
            // LineId
            // 
            this.LineId.HeaderText = "回線番号";
            this.LineId.MinimumWidth = 70;
            this.LineId.Name = "LineId";
            this.LineId.ReadOnly = true;
            this.LineId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LineId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LineId.Width = 70;
            // 
            // LineUse
            // 
            this.LineUse.HeaderText = "回線使用";
            this.LineUse.MinimumWidth = 70;
            this.LineUse.Name = "LineUse";
            this.LineUse.ReadOnly = true;
            this.LineUse.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LineUse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LineUse.Width = 70;
            // 
            // GroupId
            // 
            this.GroupId.HeaderText = "グループ番号：グループ名";
            this.GroupId.MinimumWidth = 195;
            this.GroupId.Name = "GroupId";
            this.GroupId.ReadOnly = true;
            this.GroupId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.GroupId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GroupId.Width = 195;
            // 
            // ClmMsg
            // 
            this.ClmMsg.HeaderText = "案内メッセージ";
            this.ClmMsg.MinimumWidth = 180;
            this.ClmMsg.Name = "ClmMsg";
            this.ClmMsg.ReadOnly = true;
            this.ClmMsg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmMsg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmMsg.Width = 180;
            // 
            // LineType
            // 
            this.LineType.HeaderText = "回線種別";
            this.LineType.MinimumWidth = 140;
            this.LineType.Name = "LineType";
            this.LineType.ReadOnly = true;
            this.LineType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LineType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LineType.Width = 140;
            // 
            // BellNum
            // 
            this.BellNum.HeaderText = "着信ベル回数";
            this.BellNum.MinimumWidth = 90;
            this.BellNum.Name = "BellNum";
            this.BellNum.ReadOnly = true;
            this.BellNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BellNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BellNum.Width = 90;
            // 
            // DisconnectCheck
            // 
            this.DisconnectCheck.HeaderText = "回線抜けアラーム出力";
            this.DisconnectCheck.MinimumWidth = 130;
            this.DisconnectCheck.Name = "DisconnectCheck";
            this.DisconnectCheck.ReadOnly = true;
            this.DisconnectCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DisconnectCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DisconnectCheck.Width = 130;
            // 
            // BellOnTime
            // 
            this.BellOnTime.HeaderText = "ベルON時間";
            this.BellOnTime.Name = "BellOnTime";
            this.BellOnTime.ReadOnly = true;
            this.BellOnTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BellOnTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BellOffTime
            // 
            this.BellOffTime.HeaderText = "ベルOFF時間";
            this.BellOffTime.Name = "BellOffTime";
            this.BellOffTime.ReadOnly = true;
            this.BellOffTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BellOffTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BellNoFixTime
            // 
            this.BellNoFixTime.HeaderText = "ベル無し確定時間";
            this.BellNoFixTime.Name = "BellNoFixTime";
            this.BellNoFixTime.ReadOnly = true;
            this.BellNoFixTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BellNoFixTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BellNoFixTime.Width = 120;
            // 
            // DialActiveGuard
            // 
            this.DialActiveGuard.HeaderText = "ダイヤル起動防止";
            this.DialActiveGuard.Name = "DialActiveGuard";
            this.DialActiveGuard.ReadOnly = true;
            this.DialActiveGuard.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DialActiveGuard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParaTel
            // 
            this.ParaTel.HeaderText = "並列電話機検出";
            this.ParaTel.Name = "ParaTel";
            this.ParaTel.ReadOnly = true;
            this.ParaTel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ParaTel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ParaTelDeley
            // 
            this.ParaTelDeley.HeaderText = "並列電話機検出ディレイ";
            this.ParaTelDeley.Name = "ParaTelDeley";
            this.ParaTelDeley.ReadOnly = true;
            this.ParaTelDeley.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ParaTelDeley.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ParaTelDeley.Width = 140;
            // 
            // MessageDeley
            // 
            this.MessageDeley.HeaderText = "メッセージ送出ディレイ";
            this.MessageDeley.Name = "MessageDeley";
            this.MessageDeley.ReadOnly = true;
            this.MessageDeley.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MessageDeley.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MessageDeley.Width = 130;
            // 
            // BusyDetectMethod
            // 
            this.BusyDetectMethod.HeaderText = "話中音周期性検出方法";
            this.BusyDetectMethod.Name = "BusyDetectMethod";
            this.BusyDetectMethod.ReadOnly = true;
            this.BusyDetectMethod.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BusyDetectMethod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BusyDetectMethod.Width = 150;
            // 
            // BusyJudgCount
            // 
            this.BusyJudgCount.HeaderText = "話中音判定回数";
            this.BusyJudgCount.Name = "BusyJudgCount";
            this.BusyJudgCount.ReadOnly = true;
            this.BusyJudgCount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BusyJudgCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BusyDetectFrequency
            // 
            this.BusyDetectFrequency.HeaderText = "話中音検出周波数";
            this.BusyDetectFrequency.Name = "BusyDetectFrequency";
            this.BusyDetectFrequency.ReadOnly = true;
            this.BusyDetectFrequency.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BusyDetectFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BusyDetectFrequency.Width = 130;
            // 
            // ReverseCheck
            // 
            this.ReverseCheck.HeaderText = "リバース検出";
            this.ReverseCheck.MinimumWidth = 90;
            this.ReverseCheck.Name = "ReverseCheck";
            this.ReverseCheck.ReadOnly = true;
            this.ReverseCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ReverseCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReverseCheck.Width = 90;
            // 
            // BusyToneCheck
            // 
            this.BusyToneCheck.HeaderText = "話中音検出";
            this.BusyToneCheck.MinimumWidth = 90;
            this.BusyToneCheck.Name = "BusyToneCheck";
            this.BusyToneCheck.ReadOnly = true;
            this.BusyToneCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BusyToneCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BusyToneCheck.Width = 90;
            // 
            // TalkEndDeley
            // 
            this.TalkEndDeley.HeaderText = "終話検出ディレイ";
            this.TalkEndDeley.MinimumWidth = 100;
            this.TalkEndDeley.Name = "TalkEndDeley";
            this.TalkEndDeley.ReadOnly = true;
            this.TalkEndDeley.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TalkEndDeley.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Cpc
            // 
            this.Cpc.HeaderText = "CPC検出";
            this.Cpc.MinimumWidth = 100;
            this.Cpc.Name = "Cpc";
            this.Cpc.ReadOnly = true;
            this.Cpc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Cpc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CpcTime
            // 
            this.CpcTime.HeaderText = "CPC検出時間";
            this.CpcTime.Name = "CpcTime";
            this.CpcTime.ReadOnly = true;
            this.CpcTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CpcTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BusyOnDeley
            // 
            this.BusyOnDeley.HeaderText = "話中音ONディレイ";
            this.BusyOnDeley.MinimumWidth = 100;
            this.BusyOnDeley.Name = "BusyOnDeley";
            this.BusyOnDeley.ReadOnly = true;
            this.BusyOnDeley.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BusyOnDeley.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BusyOffDeley
            // 
            this.BusyOffDeley.HeaderText = "話中音OFFディレイ";
            this.BusyOffDeley.Name = "BusyOffDeley";
            this.BusyOffDeley.ReadOnly = true;
            this.BusyOffDeley.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BusyOffDeley.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BusyOffDeley.Width = 130;
            // 
            // BusyEchoCancel
            // 
            this.BusyEchoCancel.HeaderText = "話中音エコーキャンセラ";
            this.BusyEchoCancel.Name = "BusyEchoCancel";
            this.BusyEchoCancel.ReadOnly = true;
            this.BusyEchoCancel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.BusyEchoCancel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BusyEchoCancel.Width = 150;
            // 
            // LineLevel
            // 
            this.LineLevel.HeaderText = "回線送出レベル";
            this.LineLevel.MinimumWidth = 100;
            this.LineLevel.Name = "LineLevel";
            this.LineLevel.ReadOnly = true;
            this.LineLevel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LineLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmLineSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TS_500PC.Properties.Resources.TS500最上部帯;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.btnBosaiSet);
            this.Controls.Add(this.btnLineSet);
            this.Controls.Add(this.gpbGroupUse);
            this.Controls.Add(this.btnInitSet);
            this.Controls.Add(this.chbAllSelect);
            this.Controls.Add(this.gpbLineGroup);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.dgvLineList);
            this.Controls.Add(this.btnSetLineGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmLineSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.frmLineSetting_Load);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            this.Controls.SetChildIndex(this.btnSetLineGroup, 0);
            this.Controls.SetChildIndex(this.dgvLineList, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnReturn, 0);
            this.Controls.SetChildIndex(this.gpbLineGroup, 0);
            this.Controls.SetChildIndex(this.chbAllSelect, 0);
            this.Controls.SetChildIndex(this.btnInitSet, 0);
            this.Controls.SetChildIndex(this.gpbGroupUse, 0);
            this.Controls.SetChildIndex(this.btnLineSet, 0);
            this.Controls.SetChildIndex(this.btnBosaiSet, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineList)).EndInit();
            this.gpbLineGroup.ResumeLayout(false);
            this.gpbLineGroup.PerformLayout();
            this.gpbLine.ResumeLayout(false);
            this.gpbLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udBellCount)).EndInit();
            this.gpbGroupUse.ResumeLayout(false);
            this.gpbGroupUse.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
