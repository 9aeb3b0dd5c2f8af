/*
 * A WinForms user control that lets the user mark a time range in a vertical grid by dragging the
 * mouse, and turns that range into start and end times for a numbered step. ListPattern holds the
 * per-row flags (Select, the start and end markers, step indexes), while the grid shows
 * DataSource10; each grid row is matched to the list through its RowIndex column. A left press in
 * CellMouseDown picks the adjust mode and suspends binding, and CellMouseEnter shows the time
 * under the pointer. MouseUp calls AdjustStepTime, writes the times into ListStep through
 * SetTimeToStepList, raises CellMouseUp and resumes binding. DataSource, DataSource10 and ListStep
 * must be set, DispPatternList called, and AddEventHandle called before a drag has any effect.
 */
namespace TS_500PC.Control
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Share;
    using DisplayInterface;
    using Base;

    /// <summary>
    /// Keeps its selection in the Select flag of each DgvPatternList rather than in the grid's own
    /// selection; the grid selection is cleared after each drag, and rows are coloured from the
    /// Select column in SetColor.
    /// </summary>
    public class CPatternDragList : ctlBase
    {
        #region メンバ変数

        protected const int MSGCH_LBL_HEIGHT = 9;

        /// <summary>
        /// Read right after StepSelectCheckRequest is raised, so a handler of that event can set it
        /// to true to stop the press; CellPainting sets it back to false when it removes the
        /// highlight that press left behind.
        /// </summary>
        public bool _CancelStepSelect;
        /// <summary>
        /// Entries with a non-null GroupId count as used steps in GetMaxStepIndex;
        /// SetTimeToStepList writes the edited times into the entries here.
        /// </summary>
        private List<DgvStepList> _ListStep;
        /// <summary>
        /// Taken from DataSource in DispPatternList; every selection and marker operation in this
        /// class reads and writes this list, looked up by RowIndex.
        /// </summary>
        private List<DgvPatternList> _ListPattern;
        /// <summary>
        /// Taken from DataSource10, the source the grid is actually bound to.
        /// </summary>
        private List<DgvPatternList> _ListPattern10;
        /// <summary>
        /// True from an accepted left press in CellMouseDown until the drag ends in MouseUp;
        /// ChangeMouseCursor keeps the resize cursor while it is set.
        /// </summary>
        private bool _IsSelecting;

        #endregion

        #region プロパティ

        /// <summary>
        /// Decided on each press in CellMouseDown and read by MouseUp and CellMouseEnter.
        /// </summary>
        protected AdjustMode _ModeAdjust = AdjustMode.NewStepSelect;
        /// <summary>
        /// List RowIndex, not grid row index, of the row where the current drag started.
        /// </summary>
        protected int _MouseDownRowIndex = -1;
        /// <summary>
        /// Step number the current drag edits; -1 until a press or release assigns one.
        /// </summary>
        protected int _EditStepIndex = -1;
        protected System.Windows.Forms.BindingSource _DataSource
            = new System.Windows.Forms.BindingSource();
        protected System.Windows.Forms.BindingSource _DataSource10
            = new System.Windows.Forms.BindingSource();

        public List<DgvPatternList> ListPattern
        {
            get { return this._ListPattern; }
            set { this._ListPattern = value; }
        }

        public List<DgvPatternList> ListPattern10
        {
            get { return this._ListPattern10; }
            set { this._ListPattern10 = value; }
        }

        public List<DgvStepList> ListStep
        {
            get { return this._ListStep; }
            set { this._ListStep = value; }
        }

        /// <summary>
        /// Replacing this after DispPatternList does not update ListPattern; DispPatternList has to
        /// run again for the logic to see the new list.
        /// </summary>
        public BindingSource DataSource
        {
            get { return this._DataSource; }
            set { this._DataSource = value; }
        }

        public BindingSource DataSource10
        {
            get { return this._DataSource10; }
            set { this._DataSource10 = value; }
        }

        /// <summary>
        /// 日課調整方式
        /// </summary>
        protected AdjustMode ModeAdjust
        {
            get { return this._ModeAdjust; }
            set { this._ModeAdjust = value; }
        }

        /// <summary>
        /// マウスを押下した行
        /// </summary>
        public int MouseDownRowIndex
        {
            get { return this._MouseDownRowIndex; }
            set { this._MouseDownRowIndex = value; }
        }

        /// <summary>
        /// 編集対象ステップ番号
        /// </summary>
        public int EditStepIndex
        {
            get { return this._EditStepIndex; }
            set
            {
                // The event is raised only on a real change, so assigning the same step number
                // twice raises it once.
                if (this._EditStepIndex == value) return;
                this._EditStepIndex = value;
                OnEditStepIndexChanged(EventArgs.Empty);
            }
        }

        protected bool IsSelecting
        {
            get { return this._IsSelecting; }
            set { this._IsSelecting = value; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// Only builds the child controls; the grid has no bound columns until DispPatternList and
        /// reacts to the mouse only after AddEventHandle.
        /// </summary>
        public CPatternDragList()
        {
            this.InitializeComponent();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// Shows the vertical resize cursor over a row that carries SelStartB or SelEndB, and
        /// anywhere while a drag is under way; otherwise the default cursor. CellMouseDown compares
        /// Cursor.Current with SizeNS, so this choice also decides whether StepSelectCheckRequest
        /// is raised for a press.
        /// </summary>
        protected void ChangeMouseCursor(DataGridViewCellMouseEventArgs e)
        {
            base.MethodTryCatch(() =>
            {
                if (e.RowIndex != -1)
                {
                    // The marker values come from hidden bound columns of the grid row and are
                    // cast straight to int.
                    if ((int)this.dgvPatternDragList.Rows[e.RowIndex].Cells[this.colSelStartB.Index].Value == 1
                        || (int)this.dgvPatternDragList.Rows[e.RowIndex].Cells[this.colSelEndB.Index].Value == 1)
                    {
                        this.Cursor = Cursors.SizeNS;
                        return;
                    }
                }
                if (this.IsSelecting) { this.Cursor = Cursors.SizeNS; return; }
                this.Cursor = Cursors.Default;
            });
        }

        /// <summary>
        /// Clears only the grid's highlight; the Select flags in ListPattern are left as they are.
        /// </summary>
        public void ClearSelection()
        {
            base.MethodTryCatch(() => { this.dgvPatternDragList.ClearSelection(); } );
        }

        /// <summary>
        /// Highest StepIndex among ListStep entries whose GroupId is set, or -1 when none is set,
        /// so callers adding 1 get 0 for the first step. Example: used steps 0, 1 and 3 give 3, and
        /// the next new step is 4 even though 2 is free.
        /// </summary>
        protected int GetMaxStepIndex()
        {
            int result = 0;
            base.MethodTryCatch(() =>
            {
                result = this.ListStep.Where(x => x.GroupId != null).Select(x => x.StepIndex).DefaultIfEmpty(-1).Max();
            });
            return result;
        }

        /// <summary>
        /// 選択範囲を決定する
        /// </summary>
        /// <param name="stepIndex"> ステップ番号(0～24)</param>
        /// <param name="mode"> 調整方式</param>
        /// <param name="beforeRowIndex"> 調整前の行番号</param>
        /// <param name="afterRowIndex"> 調整後の行番号</param>
        /// <param name="trigger"> ステップ選択トリガー </param>
        public void AdjustStepTime(
            int stepIndex,
            AdjustMode mode,
            int beforeRowIndex,
            int afterRowIndex,
            AdjustTrigger trigger)
        {
            // Rebuilds the Select flags for one drag, where beforeRowIndex is the list row of the
            // press and afterRowIndex the row of the release. stepIndex is not read here;
            // SetTimeToStepList writes the times afterwards. After the switch the markers are
            // always recomputed and the grid recoloured, even when the range is left unchanged.
            base.MethodTryCatch(() =>
            {
                // The range is left alone only when press and release are on the same row and that
                // row is already selected, i.e. a click inside an existing range.
                if (!beforeRowIndex.Equals(afterRowIndex) || !this.IsSelected(afterRowIndex))
                {
                    int endEditRowIndex = 0;
                    // With the pattern-list trigger an end row is widened by 9, so a drag ending
                    // on list row 40 selects through row 49; start rows are never widened. Other
                    // triggers use the rows as given.
                    if (trigger == AdjustTrigger.PatternList) { endEditRowIndex = 9; }

                    switch (mode)
                    {
                        case AdjustMode.Start:
                            {
                                // Dragging the start marker down past the current end would invert
                                // the range, so it is ignored; otherwise the range becomes
                                // afterRowIndex to the current end and everything above is
                                // cleared. Example: range 20..49 with the start dragged to 30
                                // gives 30..49.
                                if (beforeRowIndex < afterRowIndex)
                                {
                                    if (afterRowIndex > this.GetSelectEndRowIndex()) { break; }
                                    this.SetSelect(afterRowIndex, this.GetSelectEndRowIndex());
                                    this.SetUnselectCurrentUpper(afterRowIndex);
                                    break;
                                }
                                // Moving the start up extends the range: 20..49 with the start
                                // dragged to 10 gives 10..49.
                                this.SetSelect(afterRowIndex, this.GetSelectEndRowIndex());
                                this.SetUnselectCurrentUpper(afterRowIndex);
                                break;
                            }
                        case AdjustMode.End:
                            {
                                // Dragging the end marker down moves the end to afterRowIndex + 9
                                // and clears everything below it.
                                if (beforeRowIndex < afterRowIndex)
                                {
                                    this.SetSelect(this.GetSelectStartRowIndex(), afterRowIndex + endEditRowIndex);
                                    this.SetUnselectCurrentLower(afterRowIndex + endEditRowIndex );
                                    break;
                                }
                                // Dragging the end up above the current start is ignored. Example:
                                // range 20..49 with the end dragged from 40 to 30 gives 20..39,
                                // and rows from 40 on are cleared.
                                if (this.GetSelectStartRowIndex() > afterRowIndex) { break; }
                                this.SetSelect(this.GetSelectStartRowIndex(), afterRowIndex + endEditRowIndex);
                                this.SetUnselectCurrentLower(afterRowIndex + endEditRowIndex);
                                break;
                            }
                        case AdjustMode.Both:
                            {
                                // Used when one ten-row block holds both B markers: a downward
                                // drag moves the end and an upward drag moves the start, so a
                                // single block can be stretched either way.
                                if (beforeRowIndex < afterRowIndex)
                                {
                                    this.SetSelect(this.GetSelectStartRowIndex(), afterRowIndex + endEditRowIndex);
                                    this.SetUnselectCurrentLower(afterRowIndex + endEditRowIndex);
                                    break;
                                }
                                // Equal rows cannot change the range in this mode, so nothing is
                                // done.
                                if (beforeRowIndex <= afterRowIndex) { break; }
                                this.SetSelect(afterRowIndex, this.GetSelectEndRowIndex());
                                this.SetUnselectCurrentUpper(afterRowIndex);
                                break;
                            }
                        case AdjustMode.NewStepSelect:
                            // A new range replaces any existing selection entirely.
                            this.ClearSelect();
                            // A plain click, without dragging, on an hour where no row has a
                            // message channel set is widened to the whole hour: from its minute-0
                            // row to its minute-50 row plus 9.
                            if (this.IsOneHourSelect(beforeRowIndex, afterRowIndex) && trigger == AdjustTrigger.PatternList)
                            {
                                beforeRowIndex = this.GetHourStartBRowIndex(beforeRowIndex);
                                afterRowIndex = this.GetHourEndBRowIndex(afterRowIndex);
                            }
                            // An upward drag runs from the release row to just before the pressed
                            // block. Example with the pattern-list trigger: press on 50 and
                            // release on 20 gives SetSelect(20, 50 - 10 + 9), i.e. rows 20..49.
                            if (beforeRowIndex <= afterRowIndex) { this.SetSelect(beforeRowIndex, afterRowIndex + endEditRowIndex); }
                            else { this.SetSelect(afterRowIndex, beforeRowIndex - 10 + endEditRowIndex); }
                            break;
                    }
                }
                // Markers are cleared before being set, so only the first and last rows of the new
                // range carry them; SetColor then repaints from the Select column.
                this.ClearSelStartEnd();
                this.SetSelStartEnd();
                this.SetColor();
            });
        }

        /// <summary>
        /// 時間が一時間の送出メッセージが1件もない場合にtrueを返す
        /// </summary>
        private bool IsOneHourSelect(int beforeRowIndex, int afterRowIndex)
        {
            // True only when both rows are equal and no row in that row's hour has
            // MessageChannelForStart or MessageChannelForEnd other than 0 or -1. A row index that
            // is not in the list gives hour -1, which is then checked like any other hour.
            bool result = false;
            base.MethodTryCatch(() =>
            {
                if (!beforeRowIndex.Equals(afterRowIndex)) return;
                int Hour = this.ListPattern.Where(x => x.RowIndex == beforeRowIndex).Select(x => x.Hour).DefaultIfEmpty(-1).Max();
                if (this.ListPattern.Where(x => x.Hour == Hour && (x.MessageChannelForEnd != 0 && x.MessageChannelForEnd != -1
                    || x.MessageChannelForStart != 0 && x.MessageChannelForStart != -1)).ToList().Count != 0) return;
                result = true;
            });
            return result;
        }

        private int GetHourEndBRowIndex(int rowIndex)
        {
            // Finds the hour of rowIndex, then the row of that hour whose Minute is 50; -1 when
            // either lookup finds nothing, and the largest RowIndex when several rows match.
            int result = -1;
            base.MethodTryCatch(() =>
            {
                int hour = this.ListPattern.Where(x => x.RowIndex == rowIndex).Select(x => x.Hour).DefaultIfEmpty(-1).Max();
                result = this.ListPattern.Where(x => x.Hour == hour && x.Minute == 50).Select(x => x.RowIndex).DefaultIfEmpty(-1).Max();
            });
            return result;
        }

        private int GetHourStartBRowIndex(int rowIndex)
        {
            // Same lookup as GetHourEndBRowIndex but for the Minute 0 row of the hour, so a click
            // on any row of hour 7 resolves to the 7:00 row.
            int result = -1;
            base.MethodTryCatch(() =>
            {
                int hour = this.ListPattern.Where(x => x.RowIndex == rowIndex).Select(x => x.Hour).DefaultIfEmpty(-1).Max();
                result = this.ListPattern.Where(x => x.Hour == hour && x.Minute == 0).Select(x => x.RowIndex).DefaultIfEmpty(-1).Max();
            });
            return result;
        }

        /// <summary>
        /// ステップ情報リストに時刻を設定する
        /// </summary>
        /// <param name="stepIndex"> 修正対象ステップ番号 </param>
        protected void SetTimeToStepList(int stepIndex)
        {
            // Converts the current SelStart and SelEnd rows into times with
            // Utility.RowIndexToHourMinute and copies them to every ListStep entry with stepIndex.
            // Both conversions must report success, otherwise the step keeps its old times. It
            // reads the markers, so it has to run after AdjustStepTime has set them.
            base.MethodTryCatch(() =>
            {
                int startHour = -1;
                int startMinute = -1;
                int endHour = -1;
                int endMinute = -1;
                bool bEndRowIndex = false;

                bool bStartRowIndex = Utility.RowIndexToHourMinute(
                    this.GetSelectStartRowIndex(), ref startHour, ref startMinute, TimeDiv.Start);
                bEndRowIndex = Utility.RowIndexToHourMinute(
                    this.GetSelectEndRowIndex(), ref endHour, ref endMinute, TimeDiv.End);
                if (bStartRowIndex && bEndRowIndex)
                {
                    // The Select projection only assigns values; ToList forces it to run for each
                    // matching entry, and without ToList nothing would be written. Every flag
                    // update in this class relies on the same idiom.
                    this.ListStep.Where(x => x.StepIndex == stepIndex).AsEnumerable().Select(x => x.StartHour = startHour).ToList();
                    this.ListStep.Where(x => x.StepIndex == stepIndex).AsEnumerable().Select(x => x.StartMinute = startMinute).ToList();
                    this.ListStep.Where(x => x.StepIndex == stepIndex).AsEnumerable().Select(x => x.EndHour = endHour).ToList();
                    this.ListStep.Where(x => x.StepIndex == stepIndex).AsEnumerable().Select(x => x.EndMinute = endMinute).ToList();
                }
            });
        }

        /// <summary>
        /// 選択範囲始点行番号取得
        /// </summary>
        public int GetSelectStartRowIndex()
        {
            // Smallest RowIndex carrying SelStart, or -1 when no range is marked.
            int rowIndex = -1;
            base.MethodTryCatch(() =>
            {
                DgvPatternList row =
                    this.ListPattern.Where(x => x.SelStart == 1).OrderBy(x => x.RowIndex).FirstOrDefault();
                if (row != null) { rowIndex = row.RowIndex; }
            });
            return rowIndex;
        }

        /// <summary>
        /// 選択範囲終点行番号取得
        /// </summary>
        public int GetSelectEndRowIndex()
        {
            // Largest RowIndex carrying SelEnd, or -1 when no range is marked.
            int rowIndex = -1;
            base.MethodTryCatch(() =>
            {
                DgvPatternList row =
                    this.ListPattern.Where(x => x.SelEnd == 1).OrderByDescending(x => x.RowIndex).FirstOrDefault();
                if (row != null) { rowIndex = row.RowIndex; }
            });
            return rowIndex;
        }

        /// <summary>
        /// 選択解除
        /// </summary>
        public void ClearSelect()
        {
            // Clears Select only; the markers stay until ClearSelStartEnd runs.
            base.MethodTryCatch(() =>
            {
                this.ListPattern.Where(x => x.Select == 1).AsEnumerable().Select(x => x.Select = 0).ToList();
            });
        }

        /// <summary>
        /// 始点終点表示を消去
        /// </summary>
        public void ClearSelStartEnd()
        {
            // All four markers are cleared together so SetSelStartEnd can rebuild them from the
            // Select flags alone.
            base.MethodTryCatch(() =>
            {
                this.ClearSelStart();
                this.ClearSelEnd();
                this.ClearSelStartB();
                this.ClearSelEndB();
            });
        }

        protected void ClearSelStart()
        {
            base.MethodTryCatch(() =>
            {
                this.ListPattern.Where(x => x.SelStart == 1).AsEnumerable().Select(x => x.SelStart = 0).ToList();
            });
        }

        protected void ClearSelEnd()
        {
            base.MethodTryCatch(() =>
            {
                this.ListPattern.Where(x => x.SelEnd == 1).AsEnumerable().Select(x => x.SelEnd = 0).ToList();
            });
        }

        protected void ClearSelStartB()
        {
            base.MethodTryCatch(() =>
            {
                this.ListPattern.Where(x => x.SelStartB == 1).AsEnumerable().Select(x => x.SelStartB = 0).ToList();
            });
        }

        protected void ClearSelEndB()
        {
            base.MethodTryCatch(() =>
            {
                this.ListPattern.Where(x => x.SelEndB == 1).AsEnumerable().Select(x => x.SelEndB = 0).ToList();
            });
        }

        /// <summary>
        /// 選択する
        /// </summary>
        /// <param name="stepIndex"> ステップ番号</param>
        public void SelectStepByStepIndex(int stepIndex)
        {
            // Shows an existing step as the selection: rows whose StepIndexForStart or
            // StepIndexForEnd equals stepIndex become selected and all other rows are cleared.
            // Markers and colours are not touched here; SetSelStartEnd and SetColor update them.
            base.MethodTryCatch(() =>
            {
                this.SetUnselectByStepIndex(stepIndex);
                this.SetSelectByStepIndex(stepIndex);
            });
        }

        /// <summary>
        /// 指定したステップ番号以外のステップを非選択にする
        /// </summary>
        protected void SetUnselectByStepIndex(int stepIndex)
        {
            base.MethodTryCatch(() =>
            {
                this.ListPattern.Where(x => x.StepIndexForEnd != stepIndex && x.StepIndexForStart != stepIndex)
                .AsEnumerable().Select(x => x.Select = 0).ToList();
            });
        }

        /// <summary>
        /// 指定したステップ番号を選択する
        /// </summary>
        protected void SetSelectByStepIndex(int stepIndex)
        {
            base.MethodTryCatch(() =>
            {
                this.ListPattern.Where(x => x.StepIndexForEnd == stepIndex || x.StepIndexForStart == stepIndex)
                .AsEnumerable().Select(x => x.Select = 1).ToList();
            });
        }

        /// <summary>
        /// 範囲選択する
        /// </summary>
        /// <param name="startRowIndex"> 開始行番号</param>
        /// <param name="endRowIndex"> 終了行番号</param>
        protected void SetSelect(int startRowIndex, int endRowIndex)
        {
            // Marks rows start through end inclusive and swaps the bounds when they are given in
            // reverse, so SetSelect(40, 20) selects 20..40. Rows already selected outside the
            // range stay selected; ClearSelect or the SetUnselectCurrent methods remove them.
            base.MethodTryCatch(() =>
            {
                int start = startRowIndex;
                int end = endRowIndex;
                if (startRowIndex >= endRowIndex)
                {
                    start = endRowIndex;
                    end = startRowIndex;
                }
                this.ListPattern.Where(x => x.RowIndex >= start && x.RowIndex <= end)
                .AsEnumerable().Select(x => x.Select = 1).ToList();
            });
        }

        /// <summary>
        /// 指定した行番号より下の選択を解除する
        /// </summary>
        protected void SetUnselectCurrentLower(int rowIndex)
        {
            // The comparison is strict, so rowIndex itself stays selected.
            base.MethodTryCatch(() =>
            {
                this.ListPattern.Where(x => x.RowIndex > rowIndex).AsEnumerable().Select(x => x.Select = 0).ToList();
            });
        }

        /// <summary>
        /// 指定した行番号より上の選択を解除する
        /// </summary>
        protected void SetUnselectCurrentUpper(int rowIndex)
        {
            // The comparison is strict, so rowIndex itself stays selected.
            base.MethodTryCatch(() =>
            {
                this.ListPattern.Where(x => x.RowIndex < rowIndex).AsEnumerable().Select(x => x.Select = 0).ToList();
            });
        }

        /// <summary>
        /// 始点・終点巻き表示を行う
        /// </summary>
        public void SetSelStartEnd()
        {
            // The plain markers go on the first and last selected rows, and the B markers on the
            // first and last selected rows whose RowIndex is a multiple of ten. Example: selection
            // 20..49 puts SelStart on 20, SelEnd on 49, SelStartB on 20 and SelEndB on 40.
            base.MethodTryCatch(() =>
            {
                this.SetSelStart();
                this.SetSelEnd();
                this.SetSelStartB();
                this.SetSelEndB();
            });
        }

        /// <summary>
        /// 始点マーカーを表示する
        /// </summary>
        protected void SetSelStart()
        {
            base.MethodTryCatch(() =>
            {
                DgvPatternList row = ListPattern.Where(x => x.Select == 1).OrderBy(x => x.RowIndex).FirstOrDefault();
                if (row != null)
                {
                    this.ListPattern.Where(x => x.RowIndex == row.RowIndex).AsEnumerable()
                    .Select(x => x.SelStart = 1).ToList();
                }
            });
        }

        /// <summary>
        /// 終点マーカーを表示する
        /// </summary>
        protected void SetSelEnd()
        {
            base.MethodTryCatch(() =>
            {
                DgvPatternList row = ListPattern.Where(x => x.Select == 1).OrderByDescending(x => x.RowIndex).FirstOrDefault();
                if (row != null)
                {
                    this.ListPattern.Where(x => x.RowIndex == row.RowIndex).AsEnumerable()
                    .Select(x => x.SelEnd = 1).ToList();
                }
            });
        }

        /// <summary>
        /// 始点マーカー(背景白)を表示する
        /// </summary>
        protected void SetSelStartB()
        {
            base.MethodTryCatch(() =>
            {
                // Only multiples of ten are considered, so a selection with no such row, for
                // example 21..29, gets no SelStartB.
                DgvPatternList row = ListPattern.Where(x => x.Select == 1 && x.RowIndex % 10 == 0)
                .OrderBy(x => x.RowIndex).FirstOrDefault();
                if (row != null)
                {
                    this.ListPattern.Where(x => x.RowIndex == row.RowIndex).AsEnumerable()
                    .Select(x => x.SelStartB = 1).ToList();
                }
            });
        }

        /// <summary>
        /// 終点マーカー(背景白)を表示する
        /// </summary>
        protected void SetSelEndB()
        {
            base.MethodTryCatch(() =>
            {
                // When the selection covers a single ten-row block such as 20..29, this marks the
                // same row as SetSelStartB, which CellMouseDown reads as Both mode.
                DgvPatternList row = ListPattern.Where(x => x.Select == 1 && x.RowIndex % 10 == 0)
                .OrderByDescending(x => x.RowIndex).FirstOrDefault();
                if (row != null)
                {
                    this.ListPattern.Where(x => x.RowIndex == row.RowIndex).AsEnumerable()
                    .Select(x => x.SelEndB = 1).ToList();
                }
            });
        }

        public void AddEventHandle()
        {
            // Attaches the drag, paint, key and tooltip handlers to the grid. Each call adds
            // another subscription, so calls should be paired with RemoveEventHandle.
            base.MethodTryCatch(() =>
            {
                this.dgvPatternDragList.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown); ;
                this.dgvPatternDragList.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp); ;
                this.dgvPatternDragList.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
                this.dgvPatternDragList.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
                this.dgvPatternDragList.CellMouseMove += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseMove);
                this.dgvPatternDragList.MouseUp += new MouseEventHandler(this.dataGridView1_MouseUp); ;
                this.dgvPatternDragList.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
                this.dgvPatternDragList.CellMouseLeave += new DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            });
        }

        public void RemoveEventHandle()
        {
            // Removing with newly created delegates works because delegates for the same method on
            // the same instance compare equal.
            base.MethodTryCatch(()=> 
            {
                this.dgvPatternDragList.CellMouseDown -= new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown); ;
                this.dgvPatternDragList.CellMouseUp -= new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp); ;
                this.dgvPatternDragList.CellPainting -= new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
                this.dgvPatternDragList.KeyDown -= new KeyEventHandler(this.dataGridView1_KeyDown);
                this.dgvPatternDragList.CellMouseMove -= new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseMove);
                this.dgvPatternDragList.MouseUp -= new MouseEventHandler(this.dataGridView1_MouseUp); ;
                this.dgvPatternDragList.CellMouseEnter -= new DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
                this.dgvPatternDragList.CellMouseLeave -= new DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            });
        }

        /// <summary>
        /// Step that owns a row: StepIndexForEnd unless it is -1, otherwise StepIndexForStart; -1
        /// when the row is missing or neither is set.
        /// </summary>
        protected int GetStepIndex(int rowIndex)
        {
            int stepIndex = -1;
            base.MethodTryCatch(() =>
            {
                stepIndex = this.ListPattern.Where(x => x.RowIndex == rowIndex).Select(x => x.StepIndexForEnd).DefaultIfEmpty(-1).Max();
                if (stepIndex == -1)
                {
                    stepIndex = this.ListPattern.Where(x => x.RowIndex == rowIndex).Select(x => x.StepIndexForStart).DefaultIfEmpty(-1).Max();
                }
            });
            return stepIndex;
        }
        #endregion

        #region イベント
        /// <summary>
        /// Hides the inherited CellMouseUp; it is raised only from the grid's MouseUp after a
        /// completed drag, with this control as sender.
        /// </summary>
        public new event System.Windows.Forms.DataGridViewCellMouseEventHandler CellMouseUp;
        #endregion

        #region 追加イベント
        [Browsable(true)]
        protected virtual void OnCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The delegate is copied first, so a handler removed between the null check and the
            // call cannot leave it null.
            var ev = CellMouseUp;
            if (ev != null)
            {
                ev(this, e);
            }
        }

        /// <summary>
        /// ステップ編集開始番号が変更された時に発生する
        /// </summary>
        public event EventHandler EditStepIndexChanged;

        [Browsable(true)]
        private void OnEditStepIndexChanged(EventArgs e)
        {
            var ev = EditStepIndexChanged;
            if (ev != null)
            {
                ev(this, e);
            }
        }

        /// <summary>
        /// ステップ選択時に発生する
        /// </summary>
        public event EventHandler StepSelectCheckRequest;

        /// <summary>
        /// Passes the original sender, the grid, and the mouse arguments on; CellMouseDown reads
        /// _CancelStepSelect right after this returns.
        /// </summary>
        [Browsable(true)]
        protected virtual void OnStepSelectCheckRequest(object sender, EventArgs e)
        {
            var ev = StepSelectCheckRequest;
            if (ev != null) { ev(sender, e); }
        }
        #endregion

        #region 表示
        public void SetDefalutPatternList()
        {
            // Switches the grid to full-row, multi-row selection with 1-pixel rows, replacing the
            // designer's cell selection and 21-pixel template; the template height applies to rows
            // added afterwards.
            base.MethodTryCatch(() =>
            {
                dgvPatternDragList.MultiSelect = true;
                dgvPatternDragList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvPatternDragList.RowTemplate.Height = 1;
                dgvPatternDragList.DefaultCellStyle.SelectionBackColor = Color.SkyBlue;
                dgvPatternDragList.DefaultCellStyle.SelectionForeColor = Color.Black;
            });
        }

        public void DispPatternList()
        {
            base.MethodTryCatch(() =>
            {
                // Both BindingSources must already hold a List<DgvPatternList>, or these casts
                // throw. The logic works on the list from DataSource while the grid shows
                // DataSource10, and with AutoGenerateColumns off each column binds only through
                // the property name given here.
                this.dgvPatternDragList.AutoGenerateColumns = false;
                this.ListPattern = (List<DgvPatternList>)this.DataSource.DataSource;
                this.ListPattern10 = (List<DgvPatternList>)this.DataSource10.DataSource;
                this.colRowIndex.DataPropertyName = "RowIndex";
                this.colHour.DataPropertyName = "Hour";
                this.colMinute.DataPropertyName = "Minute";
                this.colPattern.DataPropertyName = "Pattern";
                this.colMessageChannelForEnd.DataPropertyName = "MessageChannelForEnd";
                this.colMessageChannelForStart.DataPropertyName = "MessageChannelForStart";
                this.colStepIndexForEnd.DataPropertyName = "StepIndexForEnd";
                this.colStepIndexForStart.DataPropertyName = "StepIndexForStart";
                this.colStepStart.DataPropertyName = "StepStart";
                this.colStepEnd.DataPropertyName = "StepEnd";
                this.colStepStartB.DataPropertyName = "StepStartB";
                this.colStepEndB.DataPropertyName = "StepEndB";
                this.colSelect.DataPropertyName = "Select";
                this.colSelStart.DataPropertyName = "SelStart";
                this.colSelEnd.DataPropertyName = "SelEnd";
                this.colSelStartB.DataPropertyName = "SelStartB";
                this.colSelEndB.DataPropertyName = "SelEndB";
                this.dgvPatternDragList.DataSource = this.DataSource10;

                SetBasicallyPartitionToPatternList();
            });
        }

        public void SetBasicallyPartitionToPatternList()
        {
            base.MethodTryCatch(() =>
            {
                this.ListPattern.Where(x => x.StepStart == 1).ToList().ForEach(row =>
                {
                    // A step start rounds to the nearest multiple of ten: row 14 gives 10 and row
                    // 15 gives 20.
                    int CeilingRowIndex = (row.RowIndex + 5) / 10 * 10;
                    this.ListPattern.Where(x => x.RowIndex == CeilingRowIndex).AsEnumerable().Select(x => x.StepStartB = 1).ToList();
                });
                this.ListPattern.Where(x => x.StepEnd == 1).ToList().ForEach(row =>
                {
                    // A step end rounds down: row 27 gives 20. Existing StepStartB and StepEndB
                    // flags are not cleared first, so repeated calls only add markers.
                    int CeilingRowIndex = row.RowIndex / 10 * 10;
                    this.ListPattern.Where(x => x.RowIndex == CeilingRowIndex).AsEnumerable().Select(x => x.StepEndB = 1).ToList();
                });
            });
        }
        public void SetColor()
        {
            base.MethodTryCatch(() =>
            {
                // Colours each grid row from its bound Select value, SystemColors.Highlight for 1
                // and white otherwise; the grid's own selection plays no part.
                foreach (DataGridViewRow row in this.dgvPatternDragList.Rows)
                {
                    int listRowIndex = (int)this.dgvPatternDragList[this.colRowIndex.Index, row.Index].Value;
                    if ((int)row.Cells[this.colSelect.Index].Value == 1)
                    {
                        row.DefaultCellStyle.BackColor = SystemColors.Highlight;
                        row.DefaultCellStyle.ForeColor = SystemColors.HighlightText;
                    }
                    else
                    {
                        row.DefaultCellStyle.BackColor = Color.White;
                        row.DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
            });
        }

        protected bool IsSelected(int rowIndex)
        {
            bool result = false;
            base.MethodTryCatch(() =>
            {
                // The -2 default makes a row that is not in the list count as unselected.
                result = this.ListPattern.Where(x => x.RowIndex == rowIndex).Select(x => x.Select).DefaultIfEmpty(-2).Max() == 1;
            });
            return result;
        }
        #endregion

        #region イベントハンドラ

        protected void dataGridView1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            base.EventTryCatch(() =>
            {
                this.ChangeMouseCursor(e);
            });
        }

        protected virtual void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            base.EventTryCatch(() =>
            {
                // Only left presses on a data cell start a drag.
                if ((e.ColumnIndex < 0) || (e.RowIndex < 0) || e.Button != MouseButtons.Left) { return; }
                // A resize cursor means the press is on a marker or a drag is already under way,
                // so the check is skipped and the existing range is adjusted; otherwise listeners
                // may stop the new selection through _CancelStepSelect.
                if (Cursor.Current != Cursors.SizeNS) // すでに選択している行なら//
                {
                    this.OnStepSelectCheckRequest(sender, e);
                    if (_CancelStepSelect) { return; }
                }
                // List-change notifications and binding stay suspended from here until the grid's
                // MouseUp, which turns them back on and resumes binding at its end.
                this.DataSource10.RaiseListChangedEvents = false;
                this.DataSource.RaiseListChangedEvents = false;
                this.DataSource10.SuspendBinding();
                this.DataSource.SuspendBinding();
                this.IsSelecting = true;
                // The grid row is mapped to the list RowIndex through the first column; all later
                // logic uses list indexes.
                int listRowIndex = (int)dgvPatternDragList[this.colRowIndex.Index, e.RowIndex].Value;

                //ドラッグ開始位置保持//
                this.MouseDownRowIndex = listRowIndex;

                // 未選択行なら新規ステップ番号を設定// 
                if (!IsSelected(listRowIndex))
                {
                    // Pre-sets the step number for a press on an unselected row. When step 24 is
                    // already in use, max + 1 is 25, EditStepIndex keeps its old value and MouseUp
                    // later refuses the new step.
                    int maxStepIndex = this.GetMaxStepIndex();
                    maxStepIndex++;
                    if (maxStepIndex < 25) { this.EditStepIndex = maxStepIndex; }
                }

                // 調整モードを判定// 
                this.ModeAdjust = AdjustMode.NewStepSelect;
                // On a selected row, both B markers give Both, only SelEndB gives End and only
                // SelStartB gives Start; a selected row without a B marker, or any unselected row,
                // keeps NewStepSelect so the press starts a new range.
                if (this.ListPattern.Where(x => x.RowIndex == listRowIndex).Select(x => x.Select).DefaultIfEmpty(-2).Max() == 1)
                {
                    if (this.ListPattern.Where(x => x.RowIndex == listRowIndex).Select(x => x.SelStartB).DefaultIfEmpty(-2).Max() == 1
                        && this.ListPattern.Where(x => x.RowIndex == listRowIndex).Select(x => x.SelEndB).DefaultIfEmpty(-2).Max() == 1)
                    { this.ModeAdjust = AdjustMode.Both; }
                    else if (this.ListPattern.Where(x => x.RowIndex == listRowIndex).Select(x => x.SelEndB).DefaultIfEmpty(-2).Max() == 1)
                    { this.ModeAdjust = AdjustMode.End; }
                    else if (this.ListPattern.Where(x => x.RowIndex == listRowIndex).Select(x => x.SelStartB).DefaultIfEmpty(-2).Max() == 1)
                    { this.ModeAdjust = AdjustMode.Start; }
                }

                // ツールチップ表示前処理//
                int hour = 0;
                int minute = 0;
                // In End mode the tooltip shows the end time of the block's last row, row + 9;
                // otherwise the start time of the pressed row.
                if (this.ModeAdjust == AdjustMode.End)
                {
                    int endEditRowIndex = 9;
                    Utility.RowIndexToHourMinute(listRowIndex + endEditRowIndex, ref hour, ref minute, TimeDiv.End);
                }
                else
                {
                    Utility.RowIndexToHourMinute(listRowIndex, ref hour, ref minute, TimeDiv.Start);
                }

                // ツールチップ表示//
                Rectangle rect = this.dgvPatternDragList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // The tooltip sits 40 px right of and 10 px below the cell's top-left corner and
                // stays for 3000 ms.
                this.ttpDragList.Show(hour.ToString("0") + ":" + minute.ToString("00"), this, rect.X + 40, rect.Y + 10, 3000);
            });
        }

        protected virtual void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        protected void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            base.EventTryCatch(() =>
            {
                // After a stopped press the grid can still highlight the pressed row; when that
                // row is painted, the highlight is removed, the flag reset and the default
                // painting used for that call.
                if (this.dgvPatternDragList.SelectedRows.Count != 0)
                {
                    if (this._CancelStepSelect)
                    {
                        if (this.dgvPatternDragList.SelectedRows[0].Index == e.RowIndex)
                        {
                            this._CancelStepSelect = false;
                            this.dgvPatternDragList.Rows[e.RowIndex].Selected = false;
                            return;
                        }
                    }
                }
                // The grid's own selection is kept only while the grid has focus.
                if (!this.dgvPatternDragList.Focused) { this.dgvPatternDragList.ClearSelection(); }
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    // Paints every part except the focus rectangle and marks the cell handled so
                    // the default painting is skipped.
                    DataGridViewPaintParts paintPart = e.PaintParts & ~DataGridViewPaintParts.Focus;
                    e.Paint(e.ClipBounds, paintPart);
                    e.Handled = true;
                }
            });
        }

        protected void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            base.EventTryCatch(() =>
            {
                // Marks every key press on the grid as handled.
                e.Handled = true;
            });
        }

        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            base.EventTryCatch(() =>
            {
                // Ignores other buttons and releases without an accepted press; the binding lines
                // after the wrapper still run.
                if (e.Button != MouseButtons.Left) { return; }
                if (!this.IsSelecting) { return; }

                // The release row is the grid's current row, because this grid-level MouseUp
                // carries no cell coordinates.
                int currentRowIndex = this.dgvPatternDragList.CurrentRow.Index;
                int listRowIndex = (int)this.dgvPatternDragList[this.colRowIndex.Index, currentRowIndex].Value;

                // A new range needs a free step number from 0 to 24, so when step 24 is already in
                // use the release is rejected, the grid cleared and the drag ended without
                // touching ListPattern.
                if (this.ModeAdjust.Equals(AdjustMode.NewStepSelect))
                {
                    int maxStepIndex = this.GetMaxStepIndex();
                    maxStepIndex++;
                    if (maxStepIndex >= 25)
                    {
                        Utility.ShowExclamationMessageBox("25ステップまでしか登録できません。", "日課パターン編集");
                        this.ClearSelection();
                        this.IsSelecting = false;
                        return;
                    }
                    else
                    {
                        this.EditStepIndex = maxStepIndex;
                    }
                }

                //選択範囲調整//
                this.AdjustStepTime(
                    this.EditStepIndex
                    , this.ModeAdjust
                    , this.MouseDownRowIndex
                    , listRowIndex
                    , AdjustTrigger.PatternList);

                // 表示画面クリア//
                this.ClearSelection();

                // テーブルに反映//
                this.SetTimeToStepList(this.EditStepIndex);

                // ダミーのイベント引数を作成// 
                DataGridViewCellMouseEventArgs e2 = new DataGridViewCellMouseEventArgs(0, currentRowIndex, 0, 0, e);

                // イベント発生//
                this.OnCellMouseUp(sender, e2);
                // The drag ends only after CellMouseUp has been raised, so an override of
                // OnCellMouseUp still sees IsSelecting as true.
                this.IsSelecting = false;
            });
            // These lines sit outside the wrapper and run on every MouseUp, including the early
            // returns above, so binding suspended in CellMouseDown is resumed.
            this.DataSource10.RaiseListChangedEvents = true;
            this.DataSource.RaiseListChangedEvents = true;
            this.DataSource10.ResumeBinding();
            this.DataSource.ResumeBinding();
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            base.EventTryCatch(() =>
            {
                // During a drag, entering a row other than the pressed one shows the time the
                // range would take. Start mode shows the row's start time and End mode the end
                // time of row + 9; for a new or Both range the direction decides, with an end time
                // below the press and a start time above it.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    int listRowIndex = (int)dgvPatternDragList[this.colRowIndex.Index, e.RowIndex].Value;
                    if (IsSelecting && this.MouseDownRowIndex != listRowIndex)
                    {
                        int hour = 0;
                        int minute = 0;
                        switch (ModeAdjust)
                        {
                            case AdjustMode.Start:
                                Utility.RowIndexToHourMinute(listRowIndex, ref hour, ref minute, TimeDiv.Start);
                                break;
                            case AdjustMode.End:
                                {
                                    int endEditRowIndex = 9;
                                    Utility.RowIndexToHourMinute(listRowIndex + endEditRowIndex, ref hour, ref minute, TimeDiv.End);
                                    break;
                                }
                            case AdjustMode.NewStepSelect:
                            case AdjustMode.Both:
                                {
                                    if (this.MouseDownRowIndex < listRowIndex)
                                    {
                                        int endEditRowIndex = 9;
                                        Utility.RowIndexToHourMinute(listRowIndex + endEditRowIndex, ref hour, ref minute, TimeDiv.End);
                                    }
                                    if (this.MouseDownRowIndex > listRowIndex)
                                    {
                                        Utility.RowIndexToHourMinute(listRowIndex, ref hour, ref minute, TimeDiv.Start);
                                    }
                                }
                                break;
                        }

                        Rectangle rect = this.dgvPatternDragList.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                        this.ttpDragList.Show(hour.ToString("0") + ":" + minute.ToString("00"), this, rect.X + 40, rect.Y + 10, 3000);
                    }
                }
            });
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            base.EventTryCatch(() =>
            {
                // Any tooltip from a press or drag is hidden as soon as the pointer leaves a cell.
                this.ttpDragList.Hide(this);
            });
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// CDataGridViewEx is the grid all handlers attach to; its current row and bound hidden
        /// columns feed the drag logic.
        /// </summary>
        public CDataGridViewEx dgvPatternDragList;
        private System.Windows.Forms.ToolTip ttpDragList;
        /// <summary>
        /// colRowIndex is the only visible column; its value links each grid row to a ListPattern
        /// RowIndex.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colRowIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinute;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPattern;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageChannelForEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageChannelForStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepIndexForEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepIndexForStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepStartB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepEndB;
        /// <summary>
        /// The hidden columns carry bound flags that the code reads back from grid rows, such as
        /// Select in SetColor and SelStartB and SelEndB in ChangeMouseCursor.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelStartB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSelEndB;

        /// <summary>
        /// The tooltip belongs to components, so it is disposed here together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a grid 42 px wide with one visible 40 px column and no row headers, while the
        /// other columns are hidden data holders. The 21-pixel row template and cell selection set
        /// here are replaced by SetDefalutPatternList, and the tooltip appears with no initial
        /// delay.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttpDragList = new System.Windows.Forms.ToolTip(this.components);
            this.dgvPatternDragList = new CDataGridViewEx();
            this.colRowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageChannelForEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageChannelForStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatternDragList)).BeginInit();
            this.SuspendLayout();
            // 
            // ttpDragList
            // 
            this.ttpDragList.AutoPopDelay = 5000;
            this.ttpDragList.InitialDelay = 0;
            this.ttpDragList.ReshowDelay = 0;
            // 
            // dgvPatternDragList
            // 
            this.dgvPatternDragList.AllowUserToAddRows = false;
            this.dgvPatternDragList.AllowUserToDeleteRows = false;
            this.dgvPatternDragList.AllowUserToResizeColumns = false;
            this.dgvPatternDragList.AllowUserToResizeRows = false;
            this.dgvPatternDragList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvPatternDragList.ColumnHeadersHeight = 20;
            this.dgvPatternDragList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPatternDragList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRowIndex,
            this.colHour,
            this.colMinute,
            this.colPattern,
            this.colMessageChannelForEnd,
            this.colMessageChannelForStart,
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
            this.colSelEndB});
            this.dgvPatternDragList.Location = new System.Drawing.Point(0, 0);
            this.dgvPatternDragList.Name = "dgvPatternDragList";
            this.dgvPatternDragList.RowHeadersVisible = false;
            this.dgvPatternDragList.RowTemplate.Height = 21;
            this.dgvPatternDragList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvPatternDragList.ShowCellToolTips = false;
            this.dgvPatternDragList.Size = new System.Drawing.Size(42, 454);
            this.dgvPatternDragList.StandardTab = true;
            this.dgvPatternDragList.TabIndex = 0;
            // 
            // colRowIndex
            // 
            this.colRowIndex.HeaderText = "選択";
            this.colRowIndex.Name = "colRowIndex";
            this.colRowIndex.ReadOnly = true;
            this.colRowIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colRowIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRowIndex.Width = 40;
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
            // CPatternDragList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvPatternDragList);
            this.Name = "CPatternDragList";
            this.Size = new System.Drawing.Size(42, 454);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatternDragList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
