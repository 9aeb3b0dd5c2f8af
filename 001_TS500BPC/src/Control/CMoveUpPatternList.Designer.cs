namespace TS_500PC.Control
{
    partial class CMoveUpPatternList
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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
            this.components = new System.ComponentModel.Container();
            this.pnlDrag = new System.Windows.Forms.Panel();
            this.uctTimeRowHeader11 = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternSelectList10 = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader10 = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternSelectList09 = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader9 = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternSelectList08 = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader8 = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternSelectList07 = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader7 = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternSelectList06 = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader6 = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternSelectList05 = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader5 = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternSelectList04 = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader4 = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternSelectList03 = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader3 = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternSelectList02 = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader2 = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternSelectList01 = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader1 = new TS_500PC.Control.CTimeRowHeader();
            this.pnlDrag.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDrag
            // 
            this.pnlDrag.AllowDrop = true;
            this.pnlDrag.AutoScroll = true;
            this.pnlDrag.BackColor = System.Drawing.SystemColors.Window;
            this.pnlDrag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader11);
            this.pnlDrag.Controls.Add(this.uctPatternSelectList10);
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader10);
            this.pnlDrag.Controls.Add(this.uctPatternSelectList09);
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader9);
            this.pnlDrag.Controls.Add(this.uctPatternSelectList08);
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader8);
            this.pnlDrag.Controls.Add(this.uctPatternSelectList07);
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader7);
            this.pnlDrag.Controls.Add(this.uctPatternSelectList06);
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader6);
            this.pnlDrag.Controls.Add(this.uctPatternSelectList05);
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader5);
            this.pnlDrag.Controls.Add(this.uctPatternSelectList04);
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader4);
            this.pnlDrag.Controls.Add(this.uctPatternSelectList03);
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader3);
            this.pnlDrag.Controls.Add(this.uctPatternSelectList02);
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader2);
            this.pnlDrag.Controls.Add(this.uctPatternSelectList01);
            this.pnlDrag.Controls.Add(this.uctTimeRowHeader1);
            this.pnlDrag.Location = new System.Drawing.Point(10, 0);
            this.pnlDrag.Name = "pnlDrag";
            this.pnlDrag.Size = new System.Drawing.Size(DRAG_PANEL_WIDTH_GROUP_USE, 479);
            this.pnlDrag.TabIndex = 0;
            // 
            // uctTimeRowHeader11
            // 
            this.uctTimeRowHeader11.AutoSize = true;
            this.uctTimeRowHeader11.LeftScale = true;
            this.uctTimeRowHeader11.Location = new System.Drawing.Point(1960, -1);
            this.uctTimeRowHeader11.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader11.Name = "uctTimeRowHeader11";
            this.uctTimeRowHeader11.RightScale = false;
            this.uctTimeRowHeader11.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader11.TabIndex = 21;
            this.uctTimeRowHeader11.TabStop = false;
            // 
            // uctPatternSelectList10
            // 
            this.uctPatternSelectList10.EditStepIndex = -1;
            this.uctPatternSelectList10.IsOutputErrorLog = false;
            this.uctPatternSelectList10.IsOutputTraceLog = false;
            this.uctPatternSelectList10.ListPattern = null;
            this.uctPatternSelectList10.ListPattern10 = null;
            this.uctPatternSelectList10.ListStep = null;
            this.uctPatternSelectList10.Location = new System.Drawing.Point(1807, 0);
            this.uctPatternSelectList10.MouseDownRowIndex = -1;
            this.uctPatternSelectList10.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList10.MoveUpEndHour = 0;
            this.uctPatternSelectList10.MoveUpEndMin = 0;
            this.uctPatternSelectList10.MoveUpStartHour = 0;
            this.uctPatternSelectList10.MoveUpStartMin = 0;
            this.uctPatternSelectList10.Name = "uctPatternSelectList10";
            this.uctPatternSelectList10.Size = new System.Drawing.Size(PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST, 454);
            this.uctPatternSelectList10.TabIndex = 20;
            this.uctPatternSelectList10.TabStop = false;
            this.uctPatternSelectList10.Tag = "10";
            this.uctPatternSelectList10.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            // 
            // uctTimeRowHeader10
            // 
            this.uctTimeRowHeader10.AutoSize = true;
            this.uctTimeRowHeader10.LeftScale = true;
            this.uctTimeRowHeader10.Location = new System.Drawing.Point(1764, 0);
            this.uctTimeRowHeader10.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader10.Name = "uctTimeRowHeader10";
            this.uctTimeRowHeader10.RightScale = true;
            this.uctTimeRowHeader10.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader10.TabIndex = 19;
            this.uctTimeRowHeader10.TabStop = false;
            // 
            // uctPatternSelectList09
            // 
            this.uctPatternSelectList09.EditStepIndex = -1;
            this.uctPatternSelectList09.IsOutputErrorLog = false;
            this.uctPatternSelectList09.IsOutputTraceLog = false;
            this.uctPatternSelectList09.ListPattern = null;
            this.uctPatternSelectList09.ListPattern10 = null;
            this.uctPatternSelectList09.ListStep = null;
            this.uctPatternSelectList09.Location = new System.Drawing.Point(1611, 0);
            this.uctPatternSelectList09.MouseDownRowIndex = -1;
            this.uctPatternSelectList09.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList09.MoveUpEndHour = 0;
            this.uctPatternSelectList09.MoveUpEndMin = 0;
            this.uctPatternSelectList09.MoveUpStartHour = 0;
            this.uctPatternSelectList09.MoveUpStartMin = 0;
            this.uctPatternSelectList09.Name = "uctPatternSelectList09";
            this.uctPatternSelectList09.Size = new System.Drawing.Size(PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST, 454);
            this.uctPatternSelectList09.TabIndex = 18;
            this.uctPatternSelectList09.TabStop = false;
            this.uctPatternSelectList09.Tag = "9";
            this.uctPatternSelectList09.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            // 
            // uctTimeRowHeader9
            // 
            this.uctTimeRowHeader9.AutoSize = true;
            this.uctTimeRowHeader9.LeftScale = true;
            this.uctTimeRowHeader9.Location = new System.Drawing.Point(1568, 0);
            this.uctTimeRowHeader9.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader9.Name = "uctTimeRowHeader9";
            this.uctTimeRowHeader9.RightScale = true;
            this.uctTimeRowHeader9.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader9.TabIndex = 17;
            this.uctTimeRowHeader9.TabStop = false;
            // 
            // uctPatternSelectList08
            // 
            this.uctPatternSelectList08.EditStepIndex = -1;
            this.uctPatternSelectList08.IsOutputErrorLog = false;
            this.uctPatternSelectList08.IsOutputTraceLog = false;
            this.uctPatternSelectList08.ListPattern = null;
            this.uctPatternSelectList08.ListPattern10 = null;
            this.uctPatternSelectList08.ListStep = null;
            this.uctPatternSelectList08.Location = new System.Drawing.Point(1415, 0);
            this.uctPatternSelectList08.MouseDownRowIndex = -1;
            this.uctPatternSelectList08.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList08.MoveUpEndHour = 0;
            this.uctPatternSelectList08.MoveUpEndMin = 0;
            this.uctPatternSelectList08.MoveUpStartHour = 0;
            this.uctPatternSelectList08.MoveUpStartMin = 0;
            this.uctPatternSelectList08.Name = "uctPatternSelectList08";
            this.uctPatternSelectList08.Size = new System.Drawing.Size(PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST, 454);
            this.uctPatternSelectList08.TabIndex = 16;
            this.uctPatternSelectList08.TabStop = false;
            this.uctPatternSelectList08.Tag = "8";
            this.uctPatternSelectList08.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            // 
            // uctTimeRowHeader8
            // 
            this.uctTimeRowHeader8.AutoSize = true;
            this.uctTimeRowHeader8.LeftScale = true;
            this.uctTimeRowHeader8.Location = new System.Drawing.Point(1372, 0);
            this.uctTimeRowHeader8.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader8.Name = "uctTimeRowHeader8";
            this.uctTimeRowHeader8.RightScale = true;
            this.uctTimeRowHeader8.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader8.TabIndex = 15;
            this.uctTimeRowHeader8.TabStop = false;
            // 
            // uctPatternSelectList07
            // 
            this.uctPatternSelectList07.EditStepIndex = -1;
            this.uctPatternSelectList07.IsOutputErrorLog = false;
            this.uctPatternSelectList07.IsOutputTraceLog = false;
            this.uctPatternSelectList07.ListPattern = null;
            this.uctPatternSelectList07.ListPattern10 = null;
            this.uctPatternSelectList07.ListStep = null;
            this.uctPatternSelectList07.Location = new System.Drawing.Point(1219, 0);
            this.uctPatternSelectList07.MouseDownRowIndex = -1;
            this.uctPatternSelectList07.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList07.MoveUpEndHour = 0;
            this.uctPatternSelectList07.MoveUpEndMin = 0;
            this.uctPatternSelectList07.MoveUpStartHour = 0;
            this.uctPatternSelectList07.MoveUpStartMin = 0;
            this.uctPatternSelectList07.Name = "uctPatternSelectList07";
            this.uctPatternSelectList07.Size = new System.Drawing.Size(PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST, 454);
            this.uctPatternSelectList07.TabIndex = 14;
            this.uctPatternSelectList07.TabStop = false;
            this.uctPatternSelectList07.Tag = "7";
            this.uctPatternSelectList07.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            // 
            // uctTimeRowHeader7
            // 
            this.uctTimeRowHeader7.AutoSize = true;
            this.uctTimeRowHeader7.LeftScale = true;
            this.uctTimeRowHeader7.Location = new System.Drawing.Point(1176, 0);
            this.uctTimeRowHeader7.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader7.Name = "uctTimeRowHeader7";
            this.uctTimeRowHeader7.RightScale = true;
            this.uctTimeRowHeader7.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader7.TabIndex = 13;
            this.uctTimeRowHeader7.TabStop = false;
            // 
            // uctPatternSelectList06
            // 
            this.uctPatternSelectList06.EditStepIndex = -1;
            this.uctPatternSelectList06.IsOutputErrorLog = false;
            this.uctPatternSelectList06.IsOutputTraceLog = false;
            this.uctPatternSelectList06.ListPattern = null;
            this.uctPatternSelectList06.ListPattern10 = null;
            this.uctPatternSelectList06.ListStep = null;
            this.uctPatternSelectList06.Location = new System.Drawing.Point(1023, 0);
            this.uctPatternSelectList06.MouseDownRowIndex = -1;
            this.uctPatternSelectList06.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList06.MoveUpEndHour = 0;
            this.uctPatternSelectList06.MoveUpEndMin = 0;
            this.uctPatternSelectList06.MoveUpStartHour = 0;
            this.uctPatternSelectList06.MoveUpStartMin = 0;
            this.uctPatternSelectList06.Name = "uctPatternSelectList06";
            this.uctPatternSelectList06.Size = new System.Drawing.Size(PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST, 454);
            this.uctPatternSelectList06.TabIndex = 12;
            this.uctPatternSelectList06.TabStop = false;
            this.uctPatternSelectList06.Tag = "6";
            this.uctPatternSelectList06.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            // 
            // uctTimeRowHeader6
            // 
            this.uctTimeRowHeader6.AutoSize = true;
            this.uctTimeRowHeader6.LeftScale = true;
            this.uctTimeRowHeader6.Location = new System.Drawing.Point(980, 0);
            this.uctTimeRowHeader6.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader6.Name = "uctTimeRowHeader6";
            this.uctTimeRowHeader6.RightScale = true;
            this.uctTimeRowHeader6.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader6.TabIndex = 11;
            this.uctTimeRowHeader6.TabStop = false;
            // 
            // uctPatternSelectList05
            // 
            this.uctPatternSelectList05.EditStepIndex = -1;
            this.uctPatternSelectList05.IsOutputErrorLog = false;
            this.uctPatternSelectList05.IsOutputTraceLog = false;
            this.uctPatternSelectList05.ListPattern = null;
            this.uctPatternSelectList05.ListPattern10 = null;
            this.uctPatternSelectList05.ListStep = null;
            this.uctPatternSelectList05.Location = new System.Drawing.Point(827, 0);
            this.uctPatternSelectList05.MouseDownRowIndex = -1;
            this.uctPatternSelectList05.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList05.MoveUpEndHour = 0;
            this.uctPatternSelectList05.MoveUpEndMin = 0;
            this.uctPatternSelectList05.MoveUpStartHour = 0;
            this.uctPatternSelectList05.MoveUpStartMin = 0;
            this.uctPatternSelectList05.Name = "uctPatternSelectList05";
            this.uctPatternSelectList05.Size = new System.Drawing.Size(PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST, 454);
            this.uctPatternSelectList05.TabIndex = 10;
            this.uctPatternSelectList05.TabStop = false;
            this.uctPatternSelectList05.Tag = "5";
            this.uctPatternSelectList05.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            // 
            // uctTimeRowHeader5
            // 
            this.uctTimeRowHeader5.AutoSize = true;
            this.uctTimeRowHeader5.LeftScale = true;
            this.uctTimeRowHeader5.Location = new System.Drawing.Point(784, 0);
            this.uctTimeRowHeader5.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader5.Name = "uctTimeRowHeader5";
            this.uctTimeRowHeader5.RightScale = true;
            this.uctTimeRowHeader5.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader5.TabIndex = 9;
            this.uctTimeRowHeader5.TabStop = false;
            // 
            // uctPatternSelectList04
            // 
            this.uctPatternSelectList04.EditStepIndex = -1;
            this.uctPatternSelectList04.IsOutputErrorLog = false;
            this.uctPatternSelectList04.IsOutputTraceLog = false;
            this.uctPatternSelectList04.ListPattern = null;
            this.uctPatternSelectList04.ListPattern10 = null;
            this.uctPatternSelectList04.ListStep = null;
            this.uctPatternSelectList04.Location = new System.Drawing.Point(631, 0);
            this.uctPatternSelectList04.MouseDownRowIndex = -1;
            this.uctPatternSelectList04.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList04.MoveUpEndHour = 0;
            this.uctPatternSelectList04.MoveUpEndMin = 0;
            this.uctPatternSelectList04.MoveUpStartHour = 0;
            this.uctPatternSelectList04.MoveUpStartMin = 0;
            this.uctPatternSelectList04.Name = "uctPatternSelectList04";
            this.uctPatternSelectList04.Size = new System.Drawing.Size(PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST, 454);
            this.uctPatternSelectList04.TabIndex = 8;
            this.uctPatternSelectList04.TabStop = false;
            this.uctPatternSelectList04.Tag = "4";
            this.uctPatternSelectList04.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            // 
            // uctTimeRowHeader4
            // 
            this.uctTimeRowHeader4.AutoSize = true;
            this.uctTimeRowHeader4.LeftScale = true;
            this.uctTimeRowHeader4.Location = new System.Drawing.Point(588, 0);
            this.uctTimeRowHeader4.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader4.Name = "uctTimeRowHeader4";
            this.uctTimeRowHeader4.RightScale = true;
            this.uctTimeRowHeader4.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader4.TabIndex = 7;
            this.uctTimeRowHeader4.TabStop = false;
            // 
            // uctPatternSelectList03
            // 
            this.uctPatternSelectList03.EditStepIndex = -1;
            this.uctPatternSelectList03.IsOutputErrorLog = false;
            this.uctPatternSelectList03.IsOutputTraceLog = false;
            this.uctPatternSelectList03.ListPattern = null;
            this.uctPatternSelectList03.ListPattern10 = null;
            this.uctPatternSelectList03.ListStep = null;
            this.uctPatternSelectList03.Location = new System.Drawing.Point(435, 0);
            this.uctPatternSelectList03.MouseDownRowIndex = -1;
            this.uctPatternSelectList03.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList03.MoveUpEndHour = 0;
            this.uctPatternSelectList03.MoveUpEndMin = 0;
            this.uctPatternSelectList03.MoveUpStartHour = 0;
            this.uctPatternSelectList03.MoveUpStartMin = 0;
            this.uctPatternSelectList03.Name = "uctPatternSelectList03";
            this.uctPatternSelectList03.Size = new System.Drawing.Size(PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST, 454);
            this.uctPatternSelectList03.TabIndex = 6;
            this.uctPatternSelectList03.TabStop = false;
            this.uctPatternSelectList03.Tag = "3";
            this.uctPatternSelectList03.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            // 
            // uctTimeRowHeader3
            // 
            this.uctTimeRowHeader3.AutoSize = true;
            this.uctTimeRowHeader3.LeftScale = true;
            this.uctTimeRowHeader3.Location = new System.Drawing.Point(392, 0);
            this.uctTimeRowHeader3.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader3.Name = "uctTimeRowHeader3";
            this.uctTimeRowHeader3.RightScale = true;
            this.uctTimeRowHeader3.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader3.TabIndex = 5;
            this.uctTimeRowHeader3.TabStop = false;
            // 
            // uctPatternSelectList02
            // 
            this.uctPatternSelectList02.EditStepIndex = -1;
            this.uctPatternSelectList02.IsOutputErrorLog = false;
            this.uctPatternSelectList02.IsOutputTraceLog = false;
            this.uctPatternSelectList02.ListPattern = null;
            this.uctPatternSelectList02.ListPattern10 = null;
            this.uctPatternSelectList02.ListStep = null;
            this.uctPatternSelectList02.Location = new System.Drawing.Point(239, 0);
            this.uctPatternSelectList02.MouseDownRowIndex = -1;
            this.uctPatternSelectList02.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList02.MoveUpEndHour = 0;
            this.uctPatternSelectList02.MoveUpEndMin = 0;
            this.uctPatternSelectList02.MoveUpStartHour = 0;
            this.uctPatternSelectList02.MoveUpStartMin = 0;
            this.uctPatternSelectList02.Name = "uctPatternSelectList02";
            this.uctPatternSelectList02.Size = new System.Drawing.Size(PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST, 454);
            this.uctPatternSelectList02.TabIndex = 4;
            this.uctPatternSelectList02.TabStop = false;
            this.uctPatternSelectList02.Tag = "2";
            this.uctPatternSelectList02.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            // 
            // uctTimeRowHeader2
            // 
            this.uctTimeRowHeader2.AutoSize = true;
            this.uctTimeRowHeader2.LeftScale = true;
            this.uctTimeRowHeader2.Location = new System.Drawing.Point(196, 0);
            this.uctTimeRowHeader2.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader2.Name = "uctTimeRowHeader2";
            this.uctTimeRowHeader2.RightScale = true;
            this.uctTimeRowHeader2.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader2.TabIndex = 3;
            this.uctTimeRowHeader2.TabStop = false;
            // 
            // uctPatternSelectList01
            // 
            this.uctPatternSelectList01.EditStepIndex = -1;
            this.uctPatternSelectList01.IsOutputErrorLog = false;
            this.uctPatternSelectList01.IsOutputTraceLog = false;
            this.uctPatternSelectList01.ListPattern = null;
            this.uctPatternSelectList01.ListPattern10 = null;
            this.uctPatternSelectList01.ListStep = null;
            this.uctPatternSelectList01.Location = new System.Drawing.Point(TIME_LABEL_WIDTH, 0);
            this.uctPatternSelectList01.MouseDownRowIndex = -1;
            this.uctPatternSelectList01.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList01.MoveUpEndHour = 0;
            this.uctPatternSelectList01.MoveUpEndMin = 0;
            this.uctPatternSelectList01.MoveUpStartHour = 0;
            this.uctPatternSelectList01.MoveUpStartMin = 0;
            this.uctPatternSelectList01.Name = "uctPatternSelectList01";
            this.uctPatternSelectList01.Size = new System.Drawing.Size(PATTERN_LIST_WIDTH + PATTERN_LIST_WIDTH_ADJUST, 454);
            this.uctPatternSelectList01.TabIndex = 2;
            this.uctPatternSelectList01.TabStop = false;
            this.uctPatternSelectList01.Tag = "1";
            this.uctPatternSelectList01.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            // 
            // uctTimeRowHeader1
            // 
            this.uctTimeRowHeader1.AutoSize = true;
            this.uctTimeRowHeader1.LeftScale = false;
            this.uctTimeRowHeader1.Location = new System.Drawing.Point(0, 0);
            this.uctTimeRowHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader1.Name = "uctTimeRowHeader1";
            this.uctTimeRowHeader1.RightScale = true;
            this.uctTimeRowHeader1.Size = new System.Drawing.Size(TIME_LABEL_WIDTH, 460);
            this.uctTimeRowHeader1.TabIndex = 1;
            this.uctTimeRowHeader1.TabStop = false;
            // 
            // CMoveUpPatternList
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDrag);
            this.Name = "CMoveUpPatternList";
            this.Size = new System.Drawing.Size(845, 480);
            this.pnlDrag.ResumeLayout(false);
            this.pnlDrag.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CPatternSelectList uctPatternSelectList10;
        private CPatternSelectList uctPatternSelectList09;
        private CPatternSelectList uctPatternSelectList08;
        private CPatternSelectList uctPatternSelectList07;
        private CPatternSelectList uctPatternSelectList06;
        private CPatternSelectList uctPatternSelectList05;
        private CPatternSelectList uctPatternSelectList04;
        private CPatternSelectList uctPatternSelectList03;
        private CPatternSelectList uctPatternSelectList02;
        private CPatternSelectList uctPatternSelectList01;
        private System.Windows.Forms.Panel pnlDrag;
        private CTimeRowHeader uctTimeRowHeader1;
        private CTimeRowHeader uctTimeRowHeader2;
        private CTimeRowHeader uctTimeRowHeader5;
        private CTimeRowHeader uctTimeRowHeader4;
        private CTimeRowHeader uctTimeRowHeader3;
        private CTimeRowHeader uctTimeRowHeader6;
        private CTimeRowHeader uctTimeRowHeader11;
        private CTimeRowHeader uctTimeRowHeader10;
        private CTimeRowHeader uctTimeRowHeader9;
        private CTimeRowHeader uctTimeRowHeader8;
        private CTimeRowHeader uctTimeRowHeader7;
    }
}
