namespace TS_500PC.Control
{
    partial class CMultiCalendar
    {
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.uctCalendar3 = new TS_500PC.Control.CCalendar();
            this.uctCalendar2 = new TS_500PC.Control.CCalendar();
            this.uctCalendar1 = new TS_500PC.Control.CCalendar();
            this.SuspendLayout();
            // 
            // uctCalendar3
            // 
            this.uctCalendar3.DataSource = null;
            this.uctCalendar3.IsOutputErrorLog = false;
            this.uctCalendar3.IsOutputTraceLog = false;
            this.uctCalendar3.Location = new System.Drawing.Point(535, 8);
            this.uctCalendar3.Name = "uctCalendar3";
            this.uctCalendar3.ReferenceDate = new System.DateTime(((long)(0)));
            this.uctCalendar3.SelectedCalendar = null;
            this.uctCalendar3.SelectedCell = null;
            this.uctCalendar3.Size = new System.Drawing.Size(260, 260);
            this.uctCalendar3.TabIndex = 2;
            this.uctCalendar3.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Calendar_CellDoubleClick);
            this.uctCalendar3.CurrentCellChanged += new System.EventHandler(this.Calendar_CurrentCellChanged);
            // 
            // uctCalendar2
            // 
            this.uctCalendar2.DataSource = null;
            this.uctCalendar2.IsOutputErrorLog = false;
            this.uctCalendar2.IsOutputTraceLog = false;
            this.uctCalendar2.Location = new System.Drawing.Point(269, 8);
            this.uctCalendar2.Name = "uctCalendar2";
            this.uctCalendar2.ReferenceDate = new System.DateTime(((long)(0)));
            this.uctCalendar2.SelectedCalendar = null;
            this.uctCalendar2.SelectedCell = null;
            this.uctCalendar2.Size = new System.Drawing.Size(260, 260);
            this.uctCalendar2.TabIndex = 1;
            this.uctCalendar2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Calendar_CellDoubleClick);
            this.uctCalendar2.CurrentCellChanged += new System.EventHandler(this.Calendar_CurrentCellChanged);
            // 
            // uctCalendar1
            // 
            this.uctCalendar1.DataSource = null;
            this.uctCalendar1.IsOutputErrorLog = false;
            this.uctCalendar1.IsOutputTraceLog = false;
            this.uctCalendar1.Location = new System.Drawing.Point(3, 8);
            this.uctCalendar1.Name = "uctCalendar1";
            this.uctCalendar1.ReferenceDate = new System.DateTime(((long)(0)));
            this.uctCalendar1.SelectedCalendar = null;
            this.uctCalendar1.SelectedCell = null;
            this.uctCalendar1.Size = new System.Drawing.Size(260, 260);
            this.uctCalendar1.TabIndex = 0;
            this.uctCalendar1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Calendar_CellDoubleClick);
            this.uctCalendar1.CurrentCellChanged += new System.EventHandler(this.Calendar_CurrentCellChanged);
            // 
            // CMultiCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uctCalendar3);
            this.Controls.Add(this.uctCalendar2);
            this.Controls.Add(this.uctCalendar1);
            this.Name = "CMultiCalendar";
            this.Size = new System.Drawing.Size(800, 270);
            this.ResumeLayout(false);

        }

        #endregion

        private CCalendar uctCalendar1;
        private CCalendar uctCalendar2;
        private CCalendar uctCalendar3;
    }
}
