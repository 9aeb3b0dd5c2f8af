namespace TS_500PC
{
    partial class frmCalendarList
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendarList));
            this.uctMultiCalendarUpper = new TS_500PC.Control.CMultiCalendar();
            this.btnNextMonth6 = new System.Windows.Forms.Button();
            this.btnThisMonth = new System.Windows.Forms.Button();
            this.btnPrevMonth6 = new System.Windows.Forms.Button();
            this.uctMultiCalendarLower = new TS_500PC.Control.CMultiCalendar();
            this.uctCalendarExplanatoryNote = new TS_500PC.Control.CCalendarExplanatoryNote();
            this.btnPrevMonth1 = new System.Windows.Forms.Button();
            this.btnNextMonth1 = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpJamp = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.grpJamp.SuspendLayout();
            this.SuspendLayout();
            // 
            // uctMultiCalendarUpper
            // 
            this.uctMultiCalendarUpper.DataSource = null;
            this.uctMultiCalendarUpper.IsOutputErrorLog = false;
            this.uctMultiCalendarUpper.IsOutputTraceLog = false;
            this.uctMultiCalendarUpper.Location = new System.Drawing.Point(46, 114);
            this.uctMultiCalendarUpper.Name = "uctMultiCalendarUpper";
            this.uctMultiCalendarUpper.ReferenceDate = new System.DateTime(0L);
            this.uctMultiCalendarUpper.SelectedCalendar = null;
            this.uctMultiCalendarUpper.SelectedCell = null;
            this.uctMultiCalendarUpper.Size = new System.Drawing.Size(801, 267);
            this.uctMultiCalendarUpper.TabIndex = 0;
            // 
            // btnNextMonth6
            // 
            this.btnNextMonth6.Location = new System.Drawing.Point(206, 18);
            this.btnNextMonth6.Name = "btnNextMonth6";
            this.btnNextMonth6.Size = new System.Drawing.Size(40, 23);
            this.btnNextMonth6.TabIndex = 4;
            this.btnNextMonth6.Text = ">>";
            this.btnNextMonth6.UseVisualStyleBackColor = true;
            this.btnNextMonth6.Click += new System.EventHandler(this.btnNextMonth6_Click);
            // 
            // btnThisMonth
            // 
            this.btnThisMonth.Location = new System.Drawing.Point(104, 18);
            this.btnThisMonth.Name = "btnThisMonth";
            this.btnThisMonth.Size = new System.Drawing.Size(50, 23);
            this.btnThisMonth.TabIndex = 2;
            this.btnThisMonth.Text = "今月";
            this.btnThisMonth.UseVisualStyleBackColor = true;
            this.btnThisMonth.Click += new System.EventHandler(this.btnThisMonth_Click);
            // 
            // btnPrevMonth6
            // 
            this.btnPrevMonth6.Location = new System.Drawing.Point(12, 18);
            this.btnPrevMonth6.Name = "btnPrevMonth6";
            this.btnPrevMonth6.Size = new System.Drawing.Size(40, 23);
            this.btnPrevMonth6.TabIndex = 0;
            this.btnPrevMonth6.Text = "<<";
            this.btnPrevMonth6.UseVisualStyleBackColor = true;
            this.btnPrevMonth6.Click += new System.EventHandler(this.btnPrevMonth6_Click);
            // 
            // uctMultiCalendarLower
            // 
            this.uctMultiCalendarLower.DataSource = null;
            this.uctMultiCalendarLower.IsOutputErrorLog = false;
            this.uctMultiCalendarLower.IsOutputTraceLog = false;
            this.uctMultiCalendarLower.Location = new System.Drawing.Point(46, 382);
            this.uctMultiCalendarLower.Name = "uctMultiCalendarLower";
            this.uctMultiCalendarLower.ReferenceDate = new System.DateTime(0L);
            this.uctMultiCalendarLower.SelectedCalendar = null;
            this.uctMultiCalendarLower.SelectedCell = null;
            this.uctMultiCalendarLower.Size = new System.Drawing.Size(801, 264);
            this.uctMultiCalendarLower.TabIndex = 0;
            // 
            // uctCalendarExplanatoryNote
            // 
            this.uctCalendarExplanatoryNote.Location = new System.Drawing.Point(579, 55);
            this.uctCalendarExplanatoryNote.Name = "uctCalendarExplanatoryNote";
            this.uctCalendarExplanatoryNote.Size = new System.Drawing.Size(258, 58);
            this.uctCalendarExplanatoryNote.TabIndex = 0;
            // 
            // btnPrevMonth1
            // 
            this.btnPrevMonth1.Location = new System.Drawing.Point(58, 18);
            this.btnPrevMonth1.Name = "btnPrevMonth1";
            this.btnPrevMonth1.Size = new System.Drawing.Size(40, 23);
            this.btnPrevMonth1.TabIndex = 1;
            this.btnPrevMonth1.Text = "<";
            this.btnPrevMonth1.UseVisualStyleBackColor = true;
            this.btnPrevMonth1.Click += new System.EventHandler(this.btnPrevMonth1_Click);
            // 
            // btnNextMonth1
            // 
            this.btnNextMonth1.Location = new System.Drawing.Point(160, 18);
            this.btnNextMonth1.Name = "btnNextMonth1";
            this.btnNextMonth1.Size = new System.Drawing.Size(40, 23);
            this.btnNextMonth1.TabIndex = 3;
            this.btnNextMonth1.Text = ">";
            this.btnNextMonth1.UseVisualStyleBackColor = true;
            this.btnNextMonth1.Click += new System.EventHandler(this.btnNextMonth1_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(776, 651);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpJamp
            // 
            this.grpJamp.Controls.Add(this.btnPrevMonth6);
            this.grpJamp.Controls.Add(this.btnPrevMonth1);
            this.grpJamp.Controls.Add(this.btnNextMonth1);
            this.grpJamp.Controls.Add(this.btnThisMonth);
            this.grpJamp.Controls.Add(this.btnNextMonth6);
            this.grpJamp.Location = new System.Drawing.Point(54, 58);
            this.grpJamp.Name = "grpJamp";
            this.grpJamp.Size = new System.Drawing.Size(255, 50);
            this.grpJamp.TabIndex = 1;
            this.grpJamp.TabStop = false;
            this.grpJamp.Text = "ジャンプ";
            // 
            // frmCalendarList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(888, 693);
            this.Controls.Add(this.grpJamp);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.uctCalendarExplanatoryNote);
            this.Controls.Add(this.uctMultiCalendarLower);
            this.Controls.Add(this.uctMultiCalendarUpper);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalendarList";
            this.Text = "スケジュール確認";
            this.Load += new System.EventHandler(this.frmCalendarList_Load);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            this.Controls.SetChildIndex(this.uctMultiCalendarUpper, 0);
            this.Controls.SetChildIndex(this.uctMultiCalendarLower, 0);
            this.Controls.SetChildIndex(this.uctCalendarExplanatoryNote, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.grpJamp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.grpJamp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        
        #endregion

        private Control.CMultiCalendar uctMultiCalendarUpper;
        private System.Windows.Forms.Button btnNextMonth6;
        private System.Windows.Forms.Button btnThisMonth;
        private System.Windows.Forms.Button btnPrevMonth6;
        private Control.CMultiCalendar uctMultiCalendarLower;
        private Control.CCalendarExplanatoryNote uctCalendarExplanatoryNote;
        private System.Windows.Forms.Button btnPrevMonth1;
        private System.Windows.Forms.Button btnNextMonth1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpJamp;
    }
}
