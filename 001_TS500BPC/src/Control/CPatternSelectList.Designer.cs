namespace TS_500PC.Control
{
    partial class CPatternSelectList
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsPattarrnList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvPatternListSelect = new CDataGridViewEx();
            this.colRowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageChannelForEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageChannelForStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageChannelNameForEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageChannelNameForStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepIndexForEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepIndexForStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepStartB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepEndB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelStartB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelEndB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMultiStepB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRowIndexB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsPattarrnList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatternListSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsPattarrnList
            // 
            this.cmsPattarrnList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelete});
            this.cmsPattarrnList.Name = "cmsPattarrnList";
            this.cmsPattarrnList.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new System.Drawing.Size(100, 22);
            this.tsmDelete.Text = "削除";
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // dgvPatternListSelect
            // 
            this.dgvPatternListSelect.AllowDrop = true;
            this.dgvPatternListSelect.AllowUserToAddRows = false;
            this.dgvPatternListSelect.AllowUserToDeleteRows = false;
            this.dgvPatternListSelect.AllowUserToResizeColumns = false;
            this.dgvPatternListSelect.AllowUserToResizeRows = false;
            this.dgvPatternListSelect.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvPatternListSelect.ColumnHeadersHeight = 20;
            this.dgvPatternListSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPatternListSelect.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRowIndex,
            this.colHour,
            this.colMinute,
            this.colPattern,
            this.colMessageChannelForEnd,
            this.colMessageChannelForStart,
            this.colMessageChannelNameForEnd,
            this.colMessageChannelNameForStart,
            this.colStepIndexForEnd,
            this.colStepIndexForStart,
            this.colStepStart,
            this.colStepEnd,
            this.colStepStartB,
            this.colStepEndB,
            this.colSelect,
            this.colSelStart,
            this.colSelEnd,
            this.colSelStartB,
            this.colSelEndB,
            this.colMultiStepB,
            this.colRowIndexB});
            this.dgvPatternListSelect.Location = new System.Drawing.Point(0, 0);
            this.dgvPatternListSelect.Name = "dgvPatternListSelect";
            this.dgvPatternListSelect.RowHeadersVisible = false;
            this.dgvPatternListSelect.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPatternListSelect.RowTemplate.Height = 21;
            this.dgvPatternListSelect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPatternListSelect.ShowCellToolTips = false;
            this.dgvPatternListSelect.Size = new System.Drawing.Size(153, 454);
            this.dgvPatternListSelect.StandardTab = true;
            this.dgvPatternListSelect.TabIndex = 0;
            // 
            // colRowIndex
            // 
            this.colRowIndex.HeaderText = "\u3000";
            this.colRowIndex.Name = "colRowIndex";
            this.colRowIndex.ReadOnly = true;
            this.colRowIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRowIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRowIndex.Width = 150;
            // 
            // colHour
            // 
            this.colHour.HeaderText = "Hour";
            this.colHour.Name = "colHour";
            this.colHour.ReadOnly = true;
            this.colHour.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHour.Visible = false;
            this.colHour.Width = 60;
            // 
            // colMinute
            // 
            this.colMinute.HeaderText = "Minute";
            this.colMinute.Name = "colMinute";
            this.colMinute.ReadOnly = true;
            this.colMinute.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMinute.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMinute.Visible = false;
            this.colMinute.Width = 60;
            // 
            // colPattern
            // 
            this.colPattern.HeaderText = "Pattern";
            this.colPattern.Name = "colPattern";
            this.colPattern.ReadOnly = true;
            this.colPattern.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPattern.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPattern.Visible = false;
            this.colPattern.Width = 60;
            // 
            // colMessageChannelForEnd
            // 
            this.colMessageChannelForEnd.HeaderText = "MessageChannelForEnd";
            this.colMessageChannelForEnd.Name = "colMessageChannelForEnd";
            this.colMessageChannelForEnd.ReadOnly = true;
            this.colMessageChannelForEnd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMessageChannelForEnd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMessageChannelForEnd.Visible = false;
            this.colMessageChannelForEnd.Width = 60;
            // 
            // colMessageChannelForStart
            // 
            this.colMessageChannelForStart.HeaderText = "MessageChannelForStart";
            this.colMessageChannelForStart.Name = "colMessageChannelForStart";
            this.colMessageChannelForStart.ReadOnly = true;
            this.colMessageChannelForStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMessageChannelForStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMessageChannelForStart.Visible = false;
            this.colMessageChannelForStart.Width = 60;
            // 
            // colMessageChannelNameForEnd
            // 
            this.colMessageChannelNameForEnd.HeaderText = "MessageChannelNameForEnd";
            this.colMessageChannelNameForEnd.Name = "colMessageChannelNameForEnd";
            this.colMessageChannelNameForEnd.ReadOnly = true;
            this.colMessageChannelNameForEnd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMessageChannelNameForEnd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMessageChannelNameForEnd.Visible = false;
            // 
            // colMessageChannelNameForStart
            // 
            this.colMessageChannelNameForStart.HeaderText = "MessageChannelNameForStart";
            this.colMessageChannelNameForStart.Name = "colMessageChannelNameForStart";
            this.colMessageChannelNameForStart.ReadOnly = true;
            this.colMessageChannelNameForStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMessageChannelNameForStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMessageChannelNameForStart.Visible = false;
            // 
            // colStepIndexForEnd
            // 
            this.colStepIndexForEnd.HeaderText = "StepIndexForEnd";
            this.colStepIndexForEnd.Name = "colStepIndexForEnd";
            this.colStepIndexForEnd.ReadOnly = true;
            this.colStepIndexForEnd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepIndexForEnd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepIndexForEnd.Visible = false;
            this.colStepIndexForEnd.Width = 60;
            // 
            // colStepIndexForStart
            // 
            this.colStepIndexForStart.HeaderText = "StepIndexForStart";
            this.colStepIndexForStart.Name = "colStepIndexForStart";
            this.colStepIndexForStart.ReadOnly = true;
            this.colStepIndexForStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepIndexForStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepIndexForStart.Visible = false;
            this.colStepIndexForStart.Width = 60;
            // 
            // colStepStart
            // 
            this.colStepStart.HeaderText = "StepStart";
            this.colStepStart.Name = "colStepStart";
            this.colStepStart.ReadOnly = true;
            this.colStepStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepStart.Visible = false;
            this.colStepStart.Width = 60;
            // 
            // colStepEnd
            // 
            this.colStepEnd.HeaderText = "StepEnd";
            this.colStepEnd.Name = "colStepEnd";
            this.colStepEnd.ReadOnly = true;
            this.colStepEnd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepEnd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepEnd.Visible = false;
            this.colStepEnd.Width = 60;
            // 
            // colStepStartB
            // 
            this.colStepStartB.HeaderText = "StepStartB";
            this.colStepStartB.Name = "colStepStartB";
            this.colStepStartB.ReadOnly = true;
            this.colStepStartB.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepStartB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepStartB.Visible = false;
            this.colStepStartB.Width = 60;
            // 
            // colStepEndB
            // 
            this.colStepEndB.HeaderText = "StepEndB";
            this.colStepEndB.Name = "colStepEndB";
            this.colStepEndB.ReadOnly = true;
            this.colStepEndB.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStepEndB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepEndB.Visible = false;
            this.colStepEndB.Width = 60;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "Select";
            this.colSelect.Name = "colSelect";
            this.colSelect.ReadOnly = true;
            this.colSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSelect.Visible = false;
            this.colSelect.Width = 60;
            // 
            // colSelStart
            // 
            this.colSelStart.HeaderText = "SelStart";
            this.colSelStart.Name = "colSelStart";
            this.colSelStart.ReadOnly = true;
            this.colSelStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSelStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSelStart.Visible = false;
            this.colSelStart.Width = 60;
            // 
            // colSelEnd
            // 
            this.colSelEnd.HeaderText = "SelEnd";
            this.colSelEnd.Name = "colSelEnd";
            this.colSelEnd.ReadOnly = true;
            this.colSelEnd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSelEnd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSelEnd.Visible = false;
            this.colSelEnd.Width = 60;
            // 
            // colSelStartB
            // 
            this.colSelStartB.HeaderText = "SelStartB";
            this.colSelStartB.Name = "colSelStartB";
            this.colSelStartB.ReadOnly = true;
            this.colSelStartB.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSelStartB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSelStartB.Visible = false;
            this.colSelStartB.Width = 60;
            // 
            // colSelEndB
            // 
            this.colSelEndB.HeaderText = "SelEndB";
            this.colSelEndB.Name = "colSelEndB";
            this.colSelEndB.ReadOnly = true;
            this.colSelEndB.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSelEndB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSelEndB.Visible = false;
            this.colSelEndB.Width = 60;
            // 
            // colMultiStepB
            // 
            this.colMultiStepB.HeaderText = "MultiStepB";
            this.colMultiStepB.Name = "colMultiStepB";
            this.colMultiStepB.ReadOnly = true;
            this.colMultiStepB.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMultiStepB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMultiStepB.Visible = false;
            this.colMultiStepB.Width = 60;
            // 
            // colRowIndexB
            // 
            this.colRowIndexB.HeaderText = "RowIndexB";
            this.colRowIndexB.Name = "colRowIndexB";
            this.colRowIndexB.ReadOnly = true;
            this.colRowIndexB.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRowIndexB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRowIndexB.Visible = false;
            this.colRowIndexB.Width = 60;
            // 
            // CPatternSelectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvPatternListSelect);
            this.Name = "CPatternSelectList";
            this.Size = new System.Drawing.Size(154, 454);
            this.cmsPattarrnList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatternListSelect)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CDataGridViewEx dgvPatternListSelect;
        private System.Windows.Forms.ContextMenuStrip cmsPattarrnList;
        private System.Windows.Forms.ToolStripMenuItem tsmDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRowIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinute;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPattern;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageChannelForEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageChannelForStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageChannelNameForEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageChannelNameForStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepIndexForEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepIndexForStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepStartB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepEndB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelStartB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelEndB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMultiStepB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRowIndexB;
    }
}
