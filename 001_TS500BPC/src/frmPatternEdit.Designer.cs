namespace TS_500PC
{
    partial class frmPatternEdit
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPatternEdit));
            this.uctPatternList = new TS_500PC.Control.CPatternList();
            this.grpHeader = new System.Windows.Forms.GroupBox();
            this.cmbPatternName = new System.Windows.Forms.ComboBox();
            this.lblPatternName = new System.Windows.Forms.Label();
            this.lblPatternNo = new System.Windows.Forms.Label();
            this.lblPattern = new System.Windows.Forms.Label();
            this.btnMessageName = new System.Windows.Forms.Button();
            this.grpStep = new System.Windows.Forms.GroupBox();
            this.btnRegist = new System.Windows.Forms.Button();
            this.dgvStepList = new TS_500PC.Control.CDataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColorDisp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessage = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colStartOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageOld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uctSoundPlayCmp = new TS_500PC.Control.CSoundPlayCmp();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.grpHeader.SuspendLayout();
            this.grpStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStepList)).BeginInit();
            this.SuspendLayout();
            // 
            // uctPatternList
            // 
            this.uctPatternList.BackColor = System.Drawing.SystemColors.Window;
            this.uctPatternList.CancelStepSelect = false;
            this.uctPatternList.EditStepIndex = -1;
            this.uctPatternList.IsOutputErrorLog = false;
            this.uctPatternList.IsOutputTraceLog = false;
            this.uctPatternList.ListPattern = null;
            this.uctPatternList.ListStep = null;
            this.uctPatternList.Location = new System.Drawing.Point(425, 80);
            this.uctPatternList.Name = "uctPatternList";
            this.uctPatternList.Size = new System.Drawing.Size(232, 460);
            this.uctPatternList.TabIndex = 2;
            this.uctPatternList.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.patternList_CellMouseUp);
            this.uctPatternList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.patternList_CellMouseClick);
            this.uctPatternList.EditStepIndexChanged += new System.EventHandler(this.patternList_EditStepIndexChanged);
            this.uctPatternList.MenuDeleteClick += new System.EventHandler(this.patternList_MenuDeleteClick);
            this.uctPatternList.StepSelectCheckRequest += new System.EventHandler(this.uctPatternList_StepSelectCheckRequest);
            // 
            // grpHeader
            // 
            this.grpHeader.Controls.Add(this.cmbPatternName);
            this.grpHeader.Controls.Add(this.lblPatternName);
            this.grpHeader.Controls.Add(this.lblPatternNo);
            this.grpHeader.Controls.Add(this.lblPattern);
            this.grpHeader.Location = new System.Drawing.Point(12, 12);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(359, 50);
            this.grpHeader.TabIndex = 0;
            this.grpHeader.TabStop = false;
            this.grpHeader.Text = "日課パターン";
            // 
            // cmbPatternName
            // 
            this.cmbPatternName.FormattingEnabled = true;
            this.cmbPatternName.Location = new System.Drawing.Point(186, 20);
            this.cmbPatternName.MaxLength = 10;
            this.cmbPatternName.Name = "cmbPatternName";
            this.cmbPatternName.Size = new System.Drawing.Size(145, 20);
            this.cmbPatternName.TabIndex = 0;
            // 
            // lblPatternName
            // 
            this.lblPatternName.AutoSize = true;
            this.lblPatternName.Location = new System.Drawing.Point(124, 23);
            this.lblPatternName.Name = "lblPatternName";
            this.lblPatternName.Size = new System.Drawing.Size(54, 12);
            this.lblPatternName.TabIndex = 0;
            this.lblPatternName.Text = "パターン名";
            // 
            // lblPatternNo
            // 
            this.lblPatternNo.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblPatternNo.Location = new System.Drawing.Point(62, 19);
            this.lblPatternNo.Name = "lblPatternNo";
            this.lblPatternNo.Size = new System.Drawing.Size(35, 20);
            this.lblPatternNo.TabIndex = 0;
            this.lblPatternNo.Text = "0";
            this.lblPatternNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPattern
            // 
            this.lblPattern.AutoSize = true;
            this.lblPattern.Location = new System.Drawing.Point(14, 23);
            this.lblPattern.Name = "lblPattern";
            this.lblPattern.Size = new System.Drawing.Size(42, 12);
            this.lblPattern.TabIndex = 0;
            this.lblPattern.Text = "パターン";
            // 
            // btnMessageName
            // 
            this.btnMessageName.Location = new System.Drawing.Point(234, 619);
            this.btnMessageName.Name = "btnMessageName";
            this.btnMessageName.Size = new System.Drawing.Size(97, 30);
            this.btnMessageName.TabIndex = 4;
            this.btnMessageName.Text = "メッセージ名編集";
            this.btnMessageName.UseVisualStyleBackColor = true;
            this.btnMessageName.Click += new System.EventHandler(this.btnMessageName_Click);
            // 
            // grpStep
            // 
            this.grpStep.Controls.Add(this.btnRegist);
            this.grpStep.Controls.Add(this.dgvStepList);
            this.grpStep.Controls.Add(this.btnDelete);
            this.grpStep.Location = new System.Drawing.Point(12, 66);
            this.grpStep.Name = "grpStep";
            this.grpStep.Size = new System.Drawing.Size(406, 524);
            this.grpStep.TabIndex = 1;
            this.grpStep.TabStop = false;
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(321, 492);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(75, 23);
            this.btnRegist.TabIndex = 2;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // dgvStepList
            // 
            this.dgvStepList.AllowUserToAddRows = false;
            this.dgvStepList.AllowUserToDeleteRows = false;
            this.dgvStepList.AllowUserToResizeColumns = false;
            this.dgvStepList.AllowUserToResizeRows = false;
            this.dgvStepList.ColumnHeadersHeight = 20;
            this.dgvStepList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvStepList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colRowIndex,
            this.colStart,
            this.colEnd,
            this.colColorDisp,
            this.colMessage,
            this.colStartOld,
            this.colEndOld,
            this.colMessageOld,
            this.colMessageName,
            this.colColor});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStepList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStepList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvStepList.Location = new System.Drawing.Point(8, 13);
            this.dgvStepList.MultiSelect = false;
            this.dgvStepList.Name = "dgvStepList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStepList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvStepList.RowHeadersVisible = false;
            this.dgvStepList.RowTemplate.Height = 18;
            this.dgvStepList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStepList.Size = new System.Drawing.Size(388, 473);
            this.dgvStepList.StandardTab = true;
            this.dgvStepList.TabIndex = 0;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(240, 492);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Visible = false;
            this.colIndex.Width = 50;
            // 
            // colRowIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colRowIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colRowIndex.HeaderText = "ステップ";
            this.colRowIndex.Name = "colRowIndex";
            this.colRowIndex.ReadOnly = true;
            this.colRowIndex.Width = 50;
            // 
            // colStart
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colStart.DefaultCellStyle = dataGridViewCellStyle5;
            this.colStart.HeaderText = "開始時刻";
            this.colStart.MaxInputLength = 5;
            this.colStart.Name = "colStart";
            this.colStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStart.Width = 60;
            // 
            // colEnd
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colEnd.DefaultCellStyle = dataGridViewCellStyle6;
            this.colEnd.HeaderText = "終了時刻";
            this.colEnd.MaxInputLength = 5;
            this.colEnd.Name = "colEnd";
            this.colEnd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colEnd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEnd.Width = 60;
            // 
            // colColorDisp
            // 
            this.colColorDisp.HeaderText = " ";
            this.colColorDisp.Name = "colColorDisp";
            this.colColorDisp.ReadOnly = true;
            this.colColorDisp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colColorDisp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colColorDisp.Width = 20;
            // 
            // colMessage
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colMessage.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMessage.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.colMessage.DisplayStyleForCurrentCellOnly = true;
            this.colMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colMessage.HeaderText = "案内メッセージ";
            this.colMessage.MaxDropDownItems = 99;
            this.colMessage.Name = "colMessage";
            this.colMessage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMessage.Width = 195;
            // 
            // colStartOld
            // 
            this.colStartOld.HeaderText = "StartOld";
            this.colStartOld.Name = "colStartOld";
            this.colStartOld.ReadOnly = true;
            this.colStartOld.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStartOld.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStartOld.Visible = false;
            this.colStartOld.Width = 50;
            // 
            // colEndOld
            // 
            this.colEndOld.HeaderText = "EndOld";
            this.colEndOld.Name = "colEndOld";
            this.colEndOld.ReadOnly = true;
            this.colEndOld.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colEndOld.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEndOld.Visible = false;
            this.colEndOld.Width = 50;
            // 
            // colMessageOld
            // 
            this.colMessageOld.HeaderText = "MessageOld";
            this.colMessageOld.Name = "colMessageOld";
            this.colMessageOld.ReadOnly = true;
            this.colMessageOld.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMessageOld.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMessageOld.Visible = false;
            // 
            // colMessageName
            // 
            this.colMessageName.HeaderText = "MessageName";
            this.colMessageName.Name = "colMessageName";
            this.colMessageName.ReadOnly = true;
            this.colMessageName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMessageName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMessageName.Visible = false;
            this.colMessageName.Width = 50;
            // 
            // colColor
            // 
            this.colColor.HeaderText = "Color";
            this.colColor.Name = "colColor";
            this.colColor.ReadOnly = true;
            this.colColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colColor.Visible = false;
            // 
            // uctSoundPlayCmp
            // 
            this.uctSoundPlayCmp.BitPerSample = TS_500PC.SoundLogic.CWaveHeader.BitPerSample.B8;
            this.uctSoundPlayCmp.ChannelNum = TS_500PC.SoundLogic.CWaveHeader.ChannelNum.MONORAL;
            this.uctSoundPlayCmp.FormatId = TS_500PC.SoundLogic.CWaveHeader.FormatId.MU_LAW;
            this.uctSoundPlayCmp.Freaquency = TS_500PC.SoundLogic.CWaveHeader.Frequency.F8;
            this.uctSoundPlayCmp.Location = new System.Drawing.Point(12, 589);
            this.uctSoundPlayCmp.MessageChannel = 0;
            this.uctSoundPlayCmp.Name = "uctSoundPlayCmp";
            this.uctSoundPlayCmp.PlayButtonEnable = true;
            this.uctSoundPlayCmp.PlayMode = TS_500PC.Control.CSoundPlayCmp.PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID;
            this.uctSoundPlayCmp.Size = new System.Drawing.Size(381, 104);
            this.uctSoundPlayCmp.TabIndex = 3;
            this.uctSoundPlayCmp.PlayClick += new System.EventHandler<TS_500PC.Control.PlayEventArgs>(this.cSoundPlayCmp1_PlayClick);
            this.uctSoundPlayCmp.SoundStop += new System.EventHandler<System.EventArgs>(this.cSoundPlayCmp1_SoundStop);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(557, 651);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPatternEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(669, 693);
            this.Controls.Add(this.btnMessageName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.uctSoundPlayCmp);
            this.Controls.Add(this.grpStep);
            this.Controls.Add(this.uctPatternList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPatternEdit";
            this.Text = "日課パターン編集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPatternEdit_FormClosing);
            this.Load += new System.EventHandler(this.frmPatternEdit_Load);
            this.Shown += new System.EventHandler(this.frmPatternEdit_Shown);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            this.Controls.SetChildIndex(this.uctPatternList, 0);
            this.Controls.SetChildIndex(this.grpStep, 0);
            this.Controls.SetChildIndex(this.uctSoundPlayCmp, 0);
            this.Controls.SetChildIndex(this.grpHeader, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnMessageName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.grpStep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStepList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TS_500PC.Control.CPatternList uctPatternList;
        private TS_500PC.Control.CDataGridViewEx dgvStepList;
        private System.Windows.Forms.GroupBox grpHeader;
        private System.Windows.Forms.Label lblPatternNo;
        private System.Windows.Forms.Label lblPattern;
        private System.Windows.Forms.Label lblPatternName;
        private System.Windows.Forms.ComboBox cmbPatternName;
        private System.Windows.Forms.Button btnMessageName;
        private System.Windows.Forms.GroupBox grpStep;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.Button btnDelete;
        private TS_500PC.Control.CSoundPlayCmp uctSoundPlayCmp;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRowIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColorDisp;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartOld;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndOld;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageOld;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColor;

    }
}
