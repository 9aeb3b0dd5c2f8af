namespace TS_500PC
{
    partial class frmHolidayEdit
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHolidayEdit));
            this.dgvHoliday = new System.Windows.Forms.DataGridView();
            this.ColumnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHolidayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpRegistry = new System.Windows.Forms.GroupBox();
            this.lblDay = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.numDay = new System.Windows.Forms.NumericUpDown();
            this.numMonth = new System.Windows.Forms.NumericUpDown();
            this.btnDeleteHoliday = new System.Windows.Forms.Button();
            this.btnUpdateHoliday = new System.Windows.Forms.Button();
            this.cmbDayOfWeek = new System.Windows.Forms.ComboBox();
            this.cmbWeekNum = new System.Windows.Forms.ComboBox();
            this.rdoVariableDate = new System.Windows.Forms.RadioButton();
            this.rdoFixedDate = new System.Windows.Forms.RadioButton();
            this.txtHolidayName = new System.Windows.Forms.TextBox();
            this.lblHolidayName = new System.Windows.Forms.Label();
            this.btnInitialization = new System.Windows.Forms.Button();
            this.btnSaveAsDefault = new System.Windows.Forms.Button();
            this.btnReadDefault = new System.Windows.Forms.Button();
            this.chkUseCompensationDayOff = new System.Windows.Forms.CheckBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPrevious = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoliday)).BeginInit();
            this.grpRegistry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonth)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvHoliday
            // 
            this.dgvHoliday.AllowUserToAddRows = false;
            this.dgvHoliday.AllowUserToDeleteRows = false;
            this.dgvHoliday.AllowUserToResizeColumns = false;
            this.dgvHoliday.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvHoliday.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHoliday.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvHoliday.ColumnHeadersHeight = 20;
            this.dgvHoliday.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHoliday.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDate,
            this.ColumnHolidayName});
            this.dgvHoliday.Location = new System.Drawing.Point(39, 24);
            this.dgvHoliday.MultiSelect = false;
            this.dgvHoliday.Name = "dgvHoliday";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHoliday.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvHoliday.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvHoliday.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvHoliday.RowTemplate.Height = 21;
            this.dgvHoliday.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvHoliday.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHoliday.Size = new System.Drawing.Size(314, 548);
            this.dgvHoliday.StandardTab = true;
            this.dgvHoliday.TabIndex = 1;
            this.dgvHoliday.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHoliday_CellClick);
            this.dgvHoliday.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvHoliday_RowPostPaint);
            this.dgvHoliday.SelectionChanged += new System.EventHandler(this.dgvHoliday_SelectionChanged);
            this.dgvHoliday.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvHoliday_KeyDown);
            // 
            // ColumnDate
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ColumnDate.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnDate.Frozen = true;
            this.ColumnDate.HeaderText = "日付";
            this.ColumnDate.Name = "ColumnDate";
            this.ColumnDate.ReadOnly = true;
            this.ColumnDate.Width = 120;
            // 
            // ColumnHolidayName
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ColumnHolidayName.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnHolidayName.Frozen = true;
            this.ColumnHolidayName.HeaderText = "祝日名";
            this.ColumnHolidayName.Name = "ColumnHolidayName";
            this.ColumnHolidayName.ReadOnly = true;
            this.ColumnHolidayName.Width = 150;
            // 
            // grpRegistry
            // 
            this.grpRegistry.Controls.Add(this.lblDay);
            this.grpRegistry.Controls.Add(this.lblMonth);
            this.grpRegistry.Controls.Add(this.numDay);
            this.grpRegistry.Controls.Add(this.numMonth);
            this.grpRegistry.Controls.Add(this.btnDeleteHoliday);
            this.grpRegistry.Controls.Add(this.btnUpdateHoliday);
            this.grpRegistry.Controls.Add(this.cmbDayOfWeek);
            this.grpRegistry.Controls.Add(this.cmbWeekNum);
            this.grpRegistry.Controls.Add(this.rdoVariableDate);
            this.grpRegistry.Controls.Add(this.rdoFixedDate);
            this.grpRegistry.Controls.Add(this.txtHolidayName);
            this.grpRegistry.Controls.Add(this.lblHolidayName);
            this.grpRegistry.Location = new System.Drawing.Point(393, 24);
            this.grpRegistry.Name = "grpRegistry";
            this.grpRegistry.Size = new System.Drawing.Size(213, 223);
            this.grpRegistry.TabIndex = 3;
            this.grpRegistry.TabStop = false;
            this.grpRegistry.Text = "登録";
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(115, 114);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(17, 12);
            this.lblDay.TabIndex = 6;
            this.lblDay.Text = "日";
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(50, 80);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(17, 12);
            this.lblMonth.TabIndex = 3;
            this.lblMonth.Text = "月";
            // 
            // numDay
            // 
            this.numDay.Location = new System.Drawing.Point(73, 112);
            this.numDay.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numDay.Name = "numDay";
            this.numDay.Size = new System.Drawing.Size(40, 19);
            this.numDay.TabIndex = 5;
            this.numDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDay.ValueChanged += new System.EventHandler(this.numDay_ValueChanged);
            this.numDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_KeyDown);
            this.numDay.Leave += new System.EventHandler(this.numDay_Leave);
            // 
            // numMonth
            // 
            this.numMonth.Location = new System.Drawing.Point(7, 78);
            this.numMonth.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numMonth.Name = "numMonth";
            this.numMonth.Size = new System.Drawing.Size(40, 19);
            this.numMonth.TabIndex = 2;
            this.numMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMonth.ValueChanged += new System.EventHandler(this.numMonth_ValueChanged);
            this.numMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_KeyDown);
            this.numMonth.Leave += new System.EventHandler(this.numMonth_Leave);
            // 
            // btnDeleteHoliday
            // 
            this.btnDeleteHoliday.Location = new System.Drawing.Point(26, 177);
            this.btnDeleteHoliday.Name = "btnDeleteHoliday";
            this.btnDeleteHoliday.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteHoliday.TabIndex = 10;
            this.btnDeleteHoliday.Text = "削除";
            this.btnDeleteHoliday.UseVisualStyleBackColor = true;
            this.btnDeleteHoliday.Click += new System.EventHandler(this.btnDeleteHoliday_Click);
            // 
            // btnUpdateHoliday
            // 
            this.btnUpdateHoliday.Location = new System.Drawing.Point(112, 177);
            this.btnUpdateHoliday.Name = "btnUpdateHoliday";
            this.btnUpdateHoliday.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateHoliday.TabIndex = 11;
            this.btnUpdateHoliday.Text = "登録";
            this.btnUpdateHoliday.UseVisualStyleBackColor = true;
            this.btnUpdateHoliday.Click += new System.EventHandler(this.btnUpdateHoliday_Click);
            // 
            // cmbDayOfWeek
            // 
            this.cmbDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayOfWeek.FormattingEnabled = true;
            this.cmbDayOfWeek.Location = new System.Drawing.Point(139, 136);
            this.cmbDayOfWeek.Name = "cmbDayOfWeek";
            this.cmbDayOfWeek.Size = new System.Drawing.Size(60, 20);
            this.cmbDayOfWeek.TabIndex = 9;
            // 
            // cmbWeekNum
            // 
            this.cmbWeekNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeekNum.FormattingEnabled = true;
            this.cmbWeekNum.Location = new System.Drawing.Point(73, 136);
            this.cmbWeekNum.Name = "cmbWeekNum";
            this.cmbWeekNum.Size = new System.Drawing.Size(60, 20);
            this.cmbWeekNum.TabIndex = 8;
            // 
            // rdoVariableDate
            // 
            this.rdoVariableDate.AutoSize = true;
            this.rdoVariableDate.Location = new System.Drawing.Point(8, 137);
            this.rdoVariableDate.Name = "rdoVariableDate";
            this.rdoVariableDate.Size = new System.Drawing.Size(59, 16);
            this.rdoVariableDate.TabIndex = 7;
            this.rdoVariableDate.TabStop = true;
            this.rdoVariableDate.Text = "変動日";
            this.rdoVariableDate.UseVisualStyleBackColor = true;
            this.rdoVariableDate.CheckedChanged += new System.EventHandler(this.rdoVariableDate_CheckedChanged);
            // 
            // rdoFixedDate
            // 
            this.rdoFixedDate.AutoSize = true;
            this.rdoFixedDate.Location = new System.Drawing.Point(8, 115);
            this.rdoFixedDate.Name = "rdoFixedDate";
            this.rdoFixedDate.Size = new System.Drawing.Size(59, 16);
            this.rdoFixedDate.TabIndex = 4;
            this.rdoFixedDate.TabStop = true;
            this.rdoFixedDate.Text = "固定日";
            this.rdoFixedDate.UseVisualStyleBackColor = true;
            this.rdoFixedDate.CheckedChanged += new System.EventHandler(this.rdoFixedDate_CheckedChanged);
            // 
            // txtHolidayName
            // 
            this.txtHolidayName.Location = new System.Drawing.Point(8, 42);
            this.txtHolidayName.MaxLength = 10;
            this.txtHolidayName.Name = "txtHolidayName";
            this.txtHolidayName.Size = new System.Drawing.Size(135, 19);
            this.txtHolidayName.TabIndex = 1;
            this.txtHolidayName.Enter += new System.EventHandler(this.txtHolidayName_Enter);
            // 
            // lblHolidayName
            // 
            this.lblHolidayName.AutoSize = true;
            this.lblHolidayName.Location = new System.Drawing.Point(6, 27);
            this.lblHolidayName.Name = "lblHolidayName";
            this.lblHolidayName.Size = new System.Drawing.Size(41, 12);
            this.lblHolidayName.TabIndex = 0;
            this.lblHolidayName.Text = "祝日名";
            // 
            // btnInitialization
            // 
            this.btnInitialization.Location = new System.Drawing.Point(401, 488);
            this.btnInitialization.Name = "btnInitialization";
            this.btnInitialization.Size = new System.Drawing.Size(107, 23);
            this.btnInitialization.TabIndex = 5;
            this.btnInitialization.Text = "工場出荷時に戻す";
            this.btnInitialization.UseVisualStyleBackColor = true;
            this.btnInitialization.Click += new System.EventHandler(this.btnInitialization_Click);
            // 
            // btnSaveAsDefault
            // 
            this.btnSaveAsDefault.Location = new System.Drawing.Point(401, 517);
            this.btnSaveAsDefault.Name = "btnSaveAsDefault";
            this.btnSaveAsDefault.Size = new System.Drawing.Size(107, 23);
            this.btnSaveAsDefault.TabIndex = 6;
            this.btnSaveAsDefault.Text = "初期値として登録";
            this.btnSaveAsDefault.UseVisualStyleBackColor = true;
            this.btnSaveAsDefault.Click += new System.EventHandler(this.btnSaveAsDefault_Click);
            // 
            // btnReadDefault
            // 
            this.btnReadDefault.Location = new System.Drawing.Point(401, 546);
            this.btnReadDefault.Name = "btnReadDefault";
            this.btnReadDefault.Size = new System.Drawing.Size(107, 23);
            this.btnReadDefault.TabIndex = 7;
            this.btnReadDefault.Text = "初期値に戻す";
            this.btnReadDefault.UseVisualStyleBackColor = true;
            this.btnReadDefault.Click += new System.EventHandler(this.btnReadDefault_Click);
            // 
            // chkUseCompensationDayOff
            // 
            this.chkUseCompensationDayOff.AutoSize = true;
            this.chkUseCompensationDayOff.Location = new System.Drawing.Point(401, 466);
            this.chkUseCompensationDayOff.Name = "chkUseCompensationDayOff";
            this.chkUseCompensationDayOff.Size = new System.Drawing.Size(189, 16);
            this.chkUseCompensationDayOff.TabIndex = 4;
            this.chkUseCompensationDayOff.Text = "振替休日も祝日スケジュールにする";
            this.chkUseCompensationDayOff.UseVisualStyleBackColor = true;
            this.chkUseCompensationDayOff.CheckedChanged += new System.EventHandler(this.chkUseCompensationDayOff_CheckedChanged);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(27, 588);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(361, 48);
            this.lblNote.TabIndex = 2;
            this.lblNote.Text = "※春分の日、秋分の日は年によって自動計算されますが実際の日にちと\r\n\u3000 異なる場合があります。\r\n※「国民の休日」とは、その前日及び翌日が祝日である日のことを言います。\r\n\u3000 但し、その日が祝日のときを除きます。";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "日付";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "項目名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(529, 651);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(100, 30);
            this.btnPrevious.TabIndex = 8;
            this.btnPrevious.Text = "閉じる";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // frmHolidayEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(641, 693);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.chkUseCompensationDayOff);
            this.Controls.Add(this.btnInitialization);
            this.Controls.Add(this.btnSaveAsDefault);
            this.Controls.Add(this.btnReadDefault);
            this.Controls.Add(this.grpRegistry);
            this.Controls.Add(this.dgvHoliday);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHolidayEdit";
            this.Text = "祝日の編集";
            this.Load += new System.EventHandler(this.frmHolidayEdit_Load);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            this.Controls.SetChildIndex(this.dgvHoliday, 0);
            this.Controls.SetChildIndex(this.grpRegistry, 0);
            this.Controls.SetChildIndex(this.btnReadDefault, 0);
            this.Controls.SetChildIndex(this.btnSaveAsDefault, 0);
            this.Controls.SetChildIndex(this.btnInitialization, 0);
            this.Controls.SetChildIndex(this.chkUseCompensationDayOff, 0);
            this.Controls.SetChildIndex(this.lblNote, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoliday)).EndInit();
            this.grpRegistry.ResumeLayout(false);
            this.grpRegistry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMonth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvHoliday;
        private System.Windows.Forms.GroupBox grpRegistry;
        private System.Windows.Forms.Button btnDeleteHoliday;
        private System.Windows.Forms.Button btnUpdateHoliday;
        private System.Windows.Forms.ComboBox cmbDayOfWeek;
        private System.Windows.Forms.ComboBox cmbWeekNum;
        private System.Windows.Forms.RadioButton rdoVariableDate;
        private System.Windows.Forms.RadioButton rdoFixedDate;
        private System.Windows.Forms.TextBox txtHolidayName;
        private System.Windows.Forms.Label lblHolidayName;
        private System.Windows.Forms.Button btnInitialization;
        private System.Windows.Forms.Button btnSaveAsDefault;
        private System.Windows.Forms.Button btnReadDefault;
        private System.Windows.Forms.CheckBox chkUseCompensationDayOff;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.NumericUpDown numDay;
        private System.Windows.Forms.NumericUpDown numMonth;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHolidayName;
    }
}
