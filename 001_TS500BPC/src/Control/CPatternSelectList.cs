/*
 * Shows pattern rows in a narrow grid where only the colRowIndex column is visible. The grid is
 * bound to DataSource10, while the flags for step boundaries, multi-step blocks and the selection
 * range are computed on ListPattern, the list taken from DataSource, and matched to grid rows by
 * RowIndex. The owner calls SetDefalutPatternList, assigns both sources and ListStep, calls
 * DispPatternList, then AddEventHandle with a FormKbn, and later passes the same FormKbn to
 * RemoveEventHandle. A cell press finds the row's step index, sets Select on that step's rows,
 * rebuilds the start and end markers and recolours rows through SetColor. The paint handlers draw
 * boundary lines, the move-up frame and step labels, and most mouse and drag input is raised again
 * as this control's own events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using TS_500PC.Base;
using TS_500PC.DisplayInterface;
using TS_500PC.Share;
using TS_500PC.SoundLogic;

namespace TS_500PC.Control
{
    public partial class CPatternSelectList : ctlBase
    {
        #region"定数"

        /// <summary>
        /// Height in pixels of the label rectangle drawn by SetStepPatternName; its integer half
        /// (11 / 2 = 5) is also used when centring the label vertically.
        /// </summary>
        private const int MSGCH_LBL_HEIGHT = 11;
        private const int MSGCH_LBL_POS_ADJUST_X = 1;

        #endregion

        #region"変数"

        /// <summary>
        /// Read by dataGridView1_CellMouseDown right after StepSelectCheckRequest is raised, so a
        /// handler of that event can set it to stop the press from selecting a step; it is cleared
        /// only in dataGridView1_CellPainting, when the first selected grid row is painted and
        /// deselected.
        /// </summary>
        public bool _CancelStepSelect;

        /// <summary>
        /// Chooses how SetStepPatternName builds the label text; the two TS500B modes produce no
        /// text.
        /// </summary>
        public ActionMode _ActionMode;

        /// <summary>
        /// Holds the adjust mode; the shown code only ever assigns NewStepSelect to it.
        /// </summary>
        protected AdjustMode _ModeAdjust = AdjustMode.NewStepSelect;

        protected int _MouseDownRowIndex = -1;

        /// <summary>
        /// Backing value for EditStepIndex, where -1 means no step; assign through the property so
        /// that EditStepIndexChanged is raised.
        /// </summary>
        protected int _EditStepIndex = -1;

        /// <summary>
        /// Its list becomes ListPattern in DispPatternList, and every flag computation and RowIndex
        /// lookup in this class runs on that list rather than on the grid rows.
        /// </summary>
        protected BindingSource _DataSource = new BindingSource();

        /// <summary>
        /// Source that is actually bound to the grid; its list is also kept as ListPattern10, and
        /// the Select, step-index, hour and minute values read from grid cells come from its items.
        /// </summary>
        protected BindingSource _DataSource10 = new BindingSource();

        /// <summary>
        /// Step records that SetColor indexes directly by step index (ListStep[StepIndexForStart])
        /// and that GetNewStepIndex searches; the owner must assign this before either runs.
        /// </summary>
        private List<DgvStepList> _ListStep;

        private List<DgvPatternList> _ListPattern;

        private List<DgvPatternList> _ListPattern10;

        private UseModeType _useType;

        #endregion

        #region"プロパティ"

        /// <summary>
        /// SINGLE gives the grid full-row selection; MULTI gives full-column selection and makes
        /// SetColor hide the grid's own selection highlight.
        /// </summary>
        public enum UseModeType
        {
            SINGLE,
            MULTI
        }

        public UseModeType UseType
        {
            get => _useType;

            set => _useType = value;
        }

        public List<DgvPatternList> ListPattern
        {
            get => _ListPattern;

            set => _ListPattern = value;
        }

        public List<DgvPatternList> ListPattern10
        {
            get => _ListPattern10;

            set => _ListPattern10 = value;
        }

        public List<DgvStepList> ListStep
        {
            get => _ListStep;

            set => _ListStep = value;
        }



        public BindingSource DataSource
        {
            get => _DataSource;
            set => _DataSource = value;
        }

        public BindingSource DataSource10
        {
            get => _DataSource10;
            set => _DataSource10 = value;
        }

        protected AdjustMode ModeAdjust
        {
            get => _ModeAdjust;
            set => _ModeAdjust = value;
        }

        public int MouseDownRowIndex
        {
            get => _MouseDownRowIndex;
            set => _MouseDownRowIndex = value;
        }

        /// <summary>
        /// The setter ignores an equal value, so EditStepIndexChanged fires only on a real change;
        /// pressing two rows of the same step raises it once.
        /// </summary>
        public int EditStepIndex
        {
            get => _EditStepIndex;
            set
            {
                if (_EditStepIndex == value) { return; }
                _EditStepIndex = value;
                OnEditStepIndexChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Together with the four start and end times below, drives the coloured move-up drawing:
        /// rows from the start time (inclusive) up to the end time (exclusive) get side lines, and
        /// boundary lines at those times are red for Set and blue for Already.
        /// </summary>
        public MoveUpStatus MoveUp { get; set; }

        public int MoveUpStartHour { get; set; }

        public int MoveUpStartMin { get; set; }

        public int MoveUpEndHour { get; set; }

        public int MoveUpEndMin { get; set; }

        /// <summary>
        /// When true, SetColor replaces row backgrounds with ButtonFace and SetStepPatternName
        /// draws labels in gray; the change appears at the next SetColor call or repaint.
        /// </summary>
        public bool GrayOut { get; set; }

        #endregion

        #region"コンストラクタ"

        /// <summary>
        /// Builds the designer controls, then starts with MoveUp at Non and GrayOut off, so no
        /// move-up frame is drawn until the owner sets those properties.
        /// </summary>
        public CPatternSelectList()
        {
            InitializeComponent();
            MoveUp = MoveUpStatus.Non;
            GrayOut = false;
        }

        #endregion

        #region"ロジック"
        /// <summary>
        /// Attaches one of two handler sets. PATTERN_EDIT adds cell press and release, key
        /// suppression and the MouseUp that resumes binding, while PATTERN_LIST adds plain mouse
        /// press and release plus drag and drop. Both sets share the row, paint and cell painting
        /// handlers, and any other kbn attaches nothing. Calling this twice with the same kbn
        /// attaches the handlers twice, so each event would run twice.
        /// </summary>
        public void AddEventHandle(FormKbn kbn)
        {
            //共通
            MethodTryCatch(() =>
            {
                if (kbn == FormKbn.PATTERN_EDIT)
                {
                    dgvPatternListSelect.CellMouseUp +=
                    new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseUp);
                    dgvPatternListSelect.KeyDown += dataGridView1_KeyDown;
                    dgvPatternListSelect.RowPostPaint +=
                    new DataGridViewRowPostPaintEventHandler(dataGridView1_RowPostPaint);
                    dgvPatternListSelect.Paint += new PaintEventHandler(dataGridView1_Paint);
                    dgvPatternListSelect.CellMouseDown +=
                    new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDown);
                    dgvPatternListSelect.MouseUp += new MouseEventHandler(dataGridView1_MouseUp);
                    dgvPatternListSelect.CellPainting +=
                    new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
                }

                //パターンリスト
                if (kbn == FormKbn.PATTERN_LIST)
                {

                    dgvPatternListSelect.CellMouseUp +=
                    new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseUp);
                    dgvPatternListSelect.RowPostPaint +=
                    new DataGridViewRowPostPaintEventHandler(dataGridView1_RowPostPaint);
                    dgvPatternListSelect.Paint += new PaintEventHandler(dataGridView1_Paint);
                    dgvPatternListSelect.MouseDown += new MouseEventHandler(dataGridView1_MouseDown);
                    dgvPatternListSelect.MouseUp += new MouseEventHandler(dataGridView1_MouseUpList);
                    dgvPatternListSelect.DragDrop += new DragEventHandler(dataGridView1_DragDrop);
                    dgvPatternListSelect.DragOver += new DragEventHandler(dataGridView1_DragOver);
                    dgvPatternListSelect.CellPainting +=
                    new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
                }
            });
        }

        /// <summary>
        /// Removing with newly created delegates works because delegates compare equal by target
        /// and method; the kbn must match the one passed to AddEventHandle, or the attached
        /// handlers stay in place.
        /// </summary>
        public void RemoveEventHandle(FormKbn kbn)
        {
            //共通
            MethodTryCatch(() =>
            {
                if (kbn == FormKbn.PATTERN_EDIT)
                {
                    dgvPatternListSelect.CellMouseUp -=
                    new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseUp);
                    dgvPatternListSelect.KeyDown -= dataGridView1_KeyDown;
                    dgvPatternListSelect.RowPostPaint -=
                    new DataGridViewRowPostPaintEventHandler(dataGridView1_RowPostPaint);
                    dgvPatternListSelect.Paint -= new PaintEventHandler(dataGridView1_Paint);
                    dgvPatternListSelect.CellMouseDown -=
                    new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDown);
                    dgvPatternListSelect.MouseUp -= new MouseEventHandler(dataGridView1_MouseUp);
                    dgvPatternListSelect.CellPainting -=
                    new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
                }

                //パターンリスト
                if (kbn == FormKbn.PATTERN_LIST)
                {

                    dgvPatternListSelect.CellMouseUp -=
                    new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseUp);
                    dgvPatternListSelect.RowPostPaint -=
                    new DataGridViewRowPostPaintEventHandler(dataGridView1_RowPostPaint);
                    dgvPatternListSelect.Paint -= new PaintEventHandler(dataGridView1_Paint);
                    dgvPatternListSelect.MouseDown -= new MouseEventHandler(dataGridView1_MouseDown);
                    dgvPatternListSelect.MouseUp -= new MouseEventHandler(dataGridView1_MouseUpList);
                    dgvPatternListSelect.DragDrop -= new DragEventHandler(dataGridView1_DragDrop);
                    dgvPatternListSelect.DragOver -= new DragEventHandler(dataGridView1_DragOver);
                    dgvPatternListSelect.CellPainting -=
                    new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
                }
            });
        }

        /// <summary>
        /// 初期化共通
        /// </summary>
        public void SetDefalutPatternList(UseModeType type)
        {
            // Must run before DispPatternList binds the grid, because RowTemplate settings only
            // shape rows created afterwards.
            MethodTryCatch(() =>
            {
                UseType = type;

                dgvPatternListSelect.MultiSelect = true;

                // SINGLE selects whole rows and MULTI selects whole columns; MultiSelect ends up
                // false in both cases.
                if (UseType == UseModeType.SINGLE)
                {
                    dgvPatternListSelect.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                }
                else
                {
                    // The grid library accepts FullColumnSelect only while no column is sortable,
                    // which holds because the designer sets every column to NotSortable.
                    dgvPatternListSelect.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
                }

                // Row height is taken from the template when bound rows are created, so this
                // setting affects only rows added after this call.
                dgvPatternListSelect.RowTemplate.Height = 1;
                dgvPatternListSelect.MultiSelect = false;


                // Only the row index column is shown; the hidden columns stay bound so painting
                // and colouring code can read their values by column index.
                colRowIndex.Visible = true;
                colHour.Visible = false;
                colMinute.Visible = false;
                colPattern.Visible = false;
                colMessageChannelForEnd.Visible = false;
                colMessageChannelForStart.Visible = false;
                colMessageChannelNameForEnd.Visible = false;
                colMessageChannelNameForStart.Visible = false;
                colStepIndexForEnd.Visible = false;
                colStepIndexForStart.Visible = false;
                colStepStart.Visible = false;
                colStepEnd.Visible = false;
                colStepStartB.Visible = false;
                colStepEndB.Visible = false;
                colSelect.Visible = false;
                colSelStart.Visible = false;
                colSelEnd.Visible = false;
                colSelStartB.Visible = false;
                colSelEndB.Visible = false;
                colMultiStepB.Visible = false;
                colRowIndexB.Visible = false;
            });
        }

        /// <summary>
        /// パターンリスト描画処理
        /// </summary>
        public void DispPatternList()
        {
            // Both sources must hold a List<DgvPatternList> before this runs, or the casts below
            // throw; afterwards the flag methods work on ListPattern while the grid shows
            // DataSource10.
            MethodTryCatch(() =>
            {
                dgvPatternListSelect.AutoGenerateColumns = false;
                // Taken before the two flag methods below, because both of them read ListPattern.
                ListPattern = (List<DgvPatternList>) DataSource.DataSource;
                ListPattern10 = (List<DgvPatternList>) DataSource10.DataSource;
                //カラム設定
                SetColBind();

                // Column bindings are set first and AutoGenerateColumns is off, so binding fills
                // only the designer columns and adds none.
                dgvPatternListSelect.DataSource = DataSource10;

                //1時間境界
                SetBasicallyPartitionToPatternList();

                SetMultiStepB();
            });
        }

        /// <summary>
        /// Each DataPropertyName names a DgvPatternList property; the (int) casts on cell values in
        /// SetColor and the paint handlers depend on these columns being filled.
        /// </summary>
        private void SetColBind()
        {
            colRowIndex.DataPropertyName = "RowIndex";
            colHour.DataPropertyName = "Hour";
            colMinute.DataPropertyName = "Minute"; 
            colPattern.DataPropertyName = "Pattern";
            colMessageChannelForEnd.DataPropertyName = "MessageChannelForEnd";
            colMessageChannelForStart.DataPropertyName = "MessageChannelForStart";
            colMessageChannelNameForEnd.DataPropertyName = "MessageChannelNameForEnd";
            colMessageChannelNameForStart.DataPropertyName = "MessageChannelNameForStart";
            colStepIndexForEnd.DataPropertyName = "StepIndexForEnd";
            colStepIndexForStart.DataPropertyName = "StepIndexForStart";
            colStepStart.DataPropertyName = "StepStart";
            colStepEnd.DataPropertyName = "StepEnd";
            colStepStartB.DataPropertyName = "StepStartB";
            colStepEndB.DataPropertyName = "StepEndB";
            colSelect.DataPropertyName = "Select";
            colSelStart.DataPropertyName = "SelStart";
            colSelEnd.DataPropertyName = "SelEnd";
            colSelStartB.DataPropertyName = "SelStartB";
            colSelEndB.DataPropertyName = "SelEndB";
            colMultiStepB.DataPropertyName = "MultiStepB";
            colRowIndexB.DataPropertyName = "RowIndexB";
        }

        /// <summary>
        /// 1時間境界設定
        /// </summary>
        public void SetBasicallyPartitionToPatternList()
        {
            // For each ListPattern row with StepStart 1, rounds RowIndex to the nearest multiple
            // of 10, halves going up, and sets StepStartB on the row with that RowIndex: 14 gives
            // (14 + 5) / 10 * 10 = 10, and 15 gives 20. Flags are only set here, never cleared.
            MethodTryCatch(() =>
            {
                // Each ToList() forces the lazy Select to run, which is what performs the
                // assignments inside it; without it no flag would change.
                ListPattern.Where(x => x.StepStart == 1).ToList().
                    ForEach(row =>
                    {
                int CeilingRowIndex = (row.RowIndex + 5) / 10 * 10;

                ListPattern.Where(x => x.RowIndex == CeilingRowIndex).
                    Select(x => x.StepStartB = 1).ToList();
            });
                ListPattern.Where(x => x.StepEnd == 1).ToList().
                    ForEach(row =>
                    {
                // End rows round down instead: RowIndex 17 gives 17 / 10 * 10 = 10, so StepEndB
                // goes on row 10, and DrawHorizontalLine draws a line under rows with that flag.
                int CeilingRowIndex = (row.RowIndex) / 10 * 10;
                         ListPattern.Where(x => x.RowIndex == CeilingRowIndex).
                    Select(x => x.StepEndB = 1).ToList();
                    });
            });
        }

        /// <summary>
        /// 10行ステップ内ステップが複数かどうか表示
        /// </summary>
        public void SetMultiStepB()
        {
            // Groups ListPattern by RowIndex / 10; with 144 rows the loop runs i = 0 to (143) / 10
            // = 14. Every row in a group gets RowIndexB set to the group's first index (37 gives
            // 30). The whole group is marked MultiStepB 1 when any row ends at a minute not ending
            // in 9, or starts at a minute not ending in 0, such as a start at minute 23 (23 % 10 =
            // 3). MultiStepB is never reset to 0 here.
            MethodTryCatch(() =>
            {
                List<DgvPatternList>周期 = null;
                //1行ステップ内複数ステップ有無
                for (int i = 0; i <= (ListPattern.Count() - 1) / 10; i++)
                {
                    周期 = ListPattern.Where(x => x.RowIndex / 10 == i).ToList();

                    周期.AsEnumerable().Select(x => x.RowIndexB = x.RowIndex / 10 * 10).ToList();
                    // && binds tighter than ||, so this reads (ends off a x9 minute) or (starts
                    // off a x0 minute).
                    if (周期.Where(x => x.Minute % 10 != 9 && x.StepEnd == 1 || x.Minute % 10 != 0 && x.StepStart == 1).Count() != 0)
                    {
                        周期.AsEnumerable().Select(x => x.MultiStepB = 1).ToList();
                    }
                }
            });
        }

        /// <summary>
        /// 選択色作成
        /// </summary>
        public void SetColor()
        {
            // Walks the grid rows, which come from DataSource10, reads each row's RowIndex from
            // the visible column and looks up the ListPattern rows with the same RowIndex; that
            // cell must hold an int or the cast throws.
            MethodTryCatch(() =>
            {
                foreach (DataGridViewRow row in dgvPatternListSelect.Rows)
                {
                    int listRowIndex = (int)dgvPatternListSelect[colRowIndex.Index, row.Index].Value; 

                    // A step colour is used only when both channel maxima are non-zero; a RowIndex
                    // with no ListPattern row yields 0 through DefaultIfEmpty and goes to the
                    // white branch.
                    if (ListPattern.Where(x => x.RowIndex == listRowIndex).Select(x => x.MessageChannelForEnd)
                        .DefaultIfEmpty(0).Max() != 0 && ListPattern.Where(x => x.RowIndex == listRowIndex).
                        Select(x => x.MessageChannelForStart).DefaultIfEmpty(0).Max() != 0)
                    {
                        //メッセージチャンネルあり
                        DgvPatternList dgvnm = ListPattern.Where(x => x.RowIndex == listRowIndex).First();
                            // When StepIndexForStart is -1 the row keeps whatever background it
                            // already had; only the text colour is reset.
                            if (dgvnm.StepIndexForStart != -1)
                            {
                                if (GrayOut)
                                {
                                    row.DefaultCellStyle.BackColor = SystemColors.ButtonFace;
                                }
                                else
                                {
                                    // ListStep is indexed by step index, so it needs at least
                                    // StepIndexForStart + 1 entries; a null colour falls back to
                                    // 16777215, which is passed to IntToColor.
                                    row.DefaultCellStyle.BackColor = CCommonLogic.IntToColor(ListStep[dgvnm.StepIndexForStart].MessageChanneColor ?? 16777215);
                                }
                            }

                            //文字色
                            row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        }
                        else
                        {
                        //背景色
                        if (GrayOut)
                        {
                            row.DefaultCellStyle.BackColor = SystemColors.ButtonFace;
                        }
                        else
                        {
                            row.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        }

                        //文字色
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    }

                    // The checks below override the colours set above: a multi-step block is drawn
                    // black on white and takes precedence over the selected state.
                    if (ListPattern.Where(x => x.RowIndex == listRowIndex).
                        Select(x => x.MultiStepB).DefaultIfEmpty(0).Max() == 1)
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Black;
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    }
                    else if ((int) row.Cells[colSelect.Index].Value == 1)
                    {
                        row.DefaultCellStyle.BackColor = dgvPatternListSelect.DefaultCellStyle.SelectionBackColor;
                        row.DefaultCellStyle.ForeColor = dgvPatternListSelect.DefaultCellStyle.SelectionForeColor;
                    }

                    // In MULTI mode the selection colours are made equal to the normal ones, so
                    // the grid's own column selection shows no highlight; SINGLE keeps the grid's
                    // default selection colours.
                    if (UseType == UseModeType.MULTI)
                    {
                        row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;
                        row.DefaultCellStyle.SelectionForeColor = row.DefaultCellStyle.ForeColor;
                    }
                }
            });
        }

        /// <summary>
        /// 選択状態取得
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        protected bool IsSelected(int rowIndex)
        {
            // True only when some ListPattern row with this RowIndex has Select 1; no matching row
            // gives -1 through DefaultIfEmpty, which is false.
            bool result = false;
            MethodTryCatch(() =>
            {
                result = ListPattern.AsEnumerable().Where(x => x.RowIndex == rowIndex).
                    Select(x => x.Select).DefaultIfEmpty(-1).Max() == 1;
            });

            return result;
        }

        /// <summary>
        /// ステップインデックス取得
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        protected int GetStepIndex(int rowIndex)
        {
            int stepIndex = -1;
            MethodTryCatch(() =>
            {               
                // Prefers the largest StepIndexForEnd among rows with this RowIndex and falls back
                // to StepIndexForStart only when that is -1: End -1 and Start 3 gives 3. No
                // matching row gives -1.
                stepIndex = ListPattern.Where(x => x.RowIndex == rowIndex).Select(x => x.StepIndexForEnd).DefaultIfEmpty(-1).Max();
                if (stepIndex == -1)
                {
                    stepIndex = ListPattern.Where(x => x.RowIndex == rowIndex).Select(x => x.StepIndexForStart).DefaultIfEmpty(-1).Max();
                }
            });
            return stepIndex;
        }

        /// <summary>
        /// 選択解除
        /// </summary>
        public void ClearSelection()
        {
            MethodTryCatch(() =>
            {
                dgvPatternListSelect.ClearSelection();
            });
        }

        /// <summary>
        /// 新規ステップインデックス取得
        /// </summary>
        /// <returns></returns>
        protected int GetNewStepIndex()
        {
            int result = -1;
            MethodTryCatch(() => {
                // Largest StepIndex among ListStep entries that have a GroupId; -1 when there are
                // none.
                result = ListStep.Where(x => x.GroupId.HasValue).Select(x => x.StepIndex).DefaultIfEmpty(-1).Max();
            });
            return result;
        }

        /// <summary>
        /// ステップ時間調整
        /// </summary>
        /// <param name="stepIndex"></param>
        /// <param name="mode"></param>
        /// <param name="rowIndex"></param>
        /// <param name="trigger"></param>
        public void AdjustStepTime(int stepIndex, AdjustMode mode, int rowIndex, AdjustTrigger trigger)
        {
            // A press outside the current selection replaces it with the pressed step, while a
            // press inside leaves the Select flags as they are. The Sel* markers are then cleared
            // and rebuilt from scratch so no stale marker survives, and the rows are recoloured.
            MethodTryCatch(() =>
            {
                //選択中の枠内でなければ
                if (!IsSelected(rowIndex))
                {
                    //選択中のステップのみ選択にする
                    SelectStepByStepIndex(stepIndex);
                }

                //選択解除情報のクリア
                ClearSelStartEnd();

                //選択情報の設定
                SetSelStartEnd();

                //選択色を作成する
                SetColor();
            });
        }

        /// <summary>
        /// ステップ選択クリア
        /// </summary>
        public void ClearSelect()
        {
            MethodTryCatch(() =>
            {
                // Resets only Select; the SelStart, SelEnd, SelStartB and SelEndB markers keep
                // their values until ClearSelStartEnd runs.
                ListPattern.AsEnumerable().Where(x => x.Select == 1).Select(x => x.Select = 0).ToList();
            });
        }

        /// <summary>
        /// 選択情報クリア
        /// </summary>
        public void ClearSelStartEnd()
        {
            MethodTryCatch(() =>
            {
                // Each call resets one marker flag on all ListPattern rows, so the order does not
                // matter.
                ClearSelStart();
                ClearSelEnd();
                ClearSelStartB();
                ClearSelEndB();
            });
        }

        /// <summary>
        /// 選択開始クリア
        /// </summary>
        protected void ClearSelStart()
        {
            MethodTryCatch(() =>
            {
                ListPattern.AsEnumerable().Where(x => x.SelStart == 1).Select(x => x.SelStart = 0).ToList();
            });
        }

        /// <summary>
        /// 選択終了クリア
        /// </summary>
        protected void ClearSelEnd()
        {
            MethodTryCatch(() =>
            {
                ListPattern.AsEnumerable().Where(x => x.SelEnd == 1).Select(x => x.SelEnd = 0).ToList();
            });
        }

        /// <summary>
        /// 選択開始クリア
        /// </summary>
        protected void ClearSelStartB()
        {
            MethodTryCatch(() =>
            {
                ListPattern.AsEnumerable().Where(x => x.SelStartB == 1).Select(x => x.SelStartB = 0).ToList();
            });
        }

        /// <summary>
        /// 選択終了クリア
        /// </summary>
        protected void ClearSelEndB()
        {
            MethodTryCatch(() =>
            {
                ListPattern.AsEnumerable().Where(x => x.SelEndB == 1).Select(x => x.SelEndB = 0).ToList();
            });
        }

        /// <summary>
        /// ステップインデックスによりステップを選択する
        /// </summary>
        /// <param name="stepIndex"></param>
        public void SelectStepByStepIndex(int stepIndex)
        {
            // The two filters are complements, so afterwards Select is 1 exactly on rows where
            // either step index equals stepIndex and 0 everywhere else; with -1, rows holding -1
            // in either column are the ones selected.
            MethodTryCatch(() =>
            {
                //ステップの選択解除
                this.SetUnselectByStepIndex(stepIndex);

                //ステップの選択
                this.SetSelectByStepIndex(stepIndex);
            });
        }

        /// <summary>
        /// ステップインデックスによりステップの選択を解除
        /// </summary>
        /// <param name="stepIndex"></param>
        protected void SetUnselectByStepIndex(int stepIndex)
        {
            MethodTryCatch(() =>
            {
                ListPattern.AsEnumerable().Where(x => x.StepIndexForEnd != stepIndex && x.StepIndexForStart != stepIndex).
                    Select(x => x.Select = 0).ToList();
            });
        }

        /// <summary>
        /// ステップインデックスによりステップの選択
        /// </summary>
        /// <param name="stepIndex"></param>
        protected void SetSelectByStepIndex(int stepIndex)
        {
            MethodTryCatch(() =>
            {
                ListPattern.AsEnumerable().Where(x => x.StepIndexForEnd == stepIndex || x.StepIndexForStart == stepIndex).
                    Select(x => x.Select = 1).ToList();
            });
        }

        /// <summary>
        /// 選択開始終了情報設定
        /// </summary>
        public void SetSelStartEnd()
        {
            MethodTryCatch(() =>
            {
                SetSelStart();
                SetSelEnd();
                SetSelStartB();
                SetSelEndB();
            });
        }

        /// <summary>
        /// 選択開始情報設定
        /// </summary>
        protected void SetSelStart()
        {
            MethodTryCatch(() =>
            {
                //Select順に選択
                var row = ListPattern.Where(x => x.Select == 1).OrderBy(x => x.RowIndex).FirstOrDefault();
                // Marks the lowest selected RowIndex; every ListPattern entry sharing that
                // RowIndex gets SelStart 1, and no selection leaves everything unchanged.
                if (row != null)
                {
                    ListPattern.Where(x => x.RowIndex == row.RowIndex).Select(x => x.SelStart = 1).ToList();
                }
            });
        }

        /// <summary>
        /// 選択終了情報設定
        /// </summary>
        protected void SetSelEnd()
        {
            MethodTryCatch(() =>
            {
                // Mirror of SetSelStart using the highest selected RowIndex; a single selected row
                // receives both SelStart and SelEnd.
                var row = ListPattern.Where(x => x.Select == 1).OrderByDescending(x => x.RowIndex).FirstOrDefault();
                if (row != null)
                {
                    ListPattern.Where(x => x.RowIndex == row.RowIndex).Select(x => x.SelEnd = 1).ToList();
                }
            });
        }

        /// <summary>
        /// 選択開始情報設定
        /// </summary>
        protected void SetSelStartB()
        {
            // Only selected rows whose RowIndex is a multiple of 10 count: a selection of 14 to 37
            // puts SelStartB on 20 and SelEndB on 30, while a selection of 14 to 18 sets neither.
            MethodTryCatch(() =>
            {
                //Select順に選択
                var row = ListPattern.Where(x => x.Select == 1 && x.RowIndex % 10 == 0).OrderBy(x => x.RowIndex).FirstOrDefault();
                if (row != null)
                {
                    ListPattern.Where(x => x.RowIndex == row.RowIndex).Select(x => x.SelStartB = 1).ToList();
                }
            });
        }

        /// <summary>
        /// 選択終了情報設定
        /// </summary>
        protected void SetSelEndB()
        {
            MethodTryCatch(() =>
            {
                var row = ListPattern.Where(x => x.Select == 1 && x.RowIndex % 10 == 0).OrderByDescending(x => x.RowIndex).FirstOrDefault();
                if (row != null)
                {
                    ListPattern.Where(x => x.RowIndex == row.RowIndex).Select(x => x.SelEndB = 1).ToList();
                }
            });
        }
        #endregion

        #region"イベントハンドル"
        /// <summary>
        /// PatternListの水平線の描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DrawHorizontalLine(Object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws up to three independent lines per row: a top line on block-boundary rows, a
            // top line at the move-up start time, and a bottom line on StepEndB rows; line colours
            // come from MoveUp.
            MethodTryCatch(() =>
            {
                DataGridView dataGridView = (DataGridView)sender;
                Pen lineColor = null;
                // x1 is 0 here because the designer hides row headers; y1 sits one pixel above the
                // row's top and y3 on the row's last pixel row, so the lines fall on the row
                // edges.
                int x1 = dataGridView.RowHeadersVisible ? dataGridView.RowHeadersWidth : 0;
                int y1 = e.RowBounds.Top - 1;
                int x3 = 0;
                int y3 = e.RowBounds.Top + e.RowBounds.Height - 1;
                int x2 = 0;
                //一行目でなく1時間境界（下線）
                if ((int)dataGridView.Rows[e.RowIndex].Cells[colStepStartB.Index].Value == 1 && e.RowIndex != 0)
                {
                    // A boundary row whose time equals the move-up end gets a 2-pixel red line
                    // (Set) or blue line (Already) while MoveUp is non-zero; every other boundary
                    // row gets black.
                    if ((int)dataGridView.Rows[e.RowIndex].Cells[colHour.Index].Value == MoveUpEndHour && (int)dataGridView.Rows[e.RowIndex].Cells[colMinute.Index].Value == MoveUpEndMin && MoveUp != 0)
                    {
                        if (MoveUp == MoveUpStatus.Set)
                        {
                            lineColor = new Pen(Color.Red, 2);
                        }
                        else if (MoveUp == MoveUpStatus.Already)
                        {
                            lineColor = new Pen(Color.Blue, 2);
                        }
                    }
                    else
                    {
                        lineColor = Pens.Black;
                    }

                    // The line spans the visible columns minus the horizontal scroll offset, so it
                    // ends at the visible right edge of the columns.
                    x2 = x1 + dataGridView.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - dataGridView.HorizontalScrollingOffset;

                    e.Graphics.DrawLine(lineColor, x1, y1, x2, y1);
                }

                //一行目でなく引越し直後（下線）
                if ((int)dataGridView.Rows[e.RowIndex].Cells[colHour.Index].Value == MoveUpStartHour && (int)dataGridView.Rows[e.RowIndex].Cells[colMinute.Index].Value == MoveUpStartMin && e.RowIndex != 0 && MoveUp != 0)
                {
                    // This line is drawn at the move-up start time and is skipped on the first
                    // grid row; if the row is also a boundary row, it is drawn over the first
                    // line.
                    if (MoveUp == MoveUpStatus.Set)
                    {
                        lineColor = new Pen(Color.Red, 2);
                    }
                    else if (MoveUp == MoveUpStatus.Already)
                    {
                        lineColor = new Pen(Color.Blue, 2);
                    }

                    x2 = x1 + dataGridView.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - dataGridView.HorizontalScrollingOffset;

                    e.Graphics.DrawLine(lineColor, x1, y1, x2, y1);
                }

                //10分境界（上線）
                if ((int)dataGridView.Rows[e.RowIndex].Cells[colStepEndB.Index].Value == 1)
                {
                    int pointPlusHour;

                    pointPlusHour = (int)dataGridView.Rows[e.RowIndex].Cells[colHour.Index].Value;
                    // Builds the time ten minutes after this row, rolling the hour when the sum
                    // reaches 60: 13:40 gives 13:50 and 13:50 gives 14:00. That time is compared
                    // with the move-up end.
                    int pointPlusMin = (int)dataGridView.Rows[e.RowIndex].Cells[colMinute.Index].Value + 10;

                    if (pointPlusMin == 60)
                    {
                        pointPlusHour = (int)dataGridView.Rows[e.RowIndex].Cells[colHour.Index].Value + 1;
                        pointPlusMin = 0;
                    }
                    if (pointPlusHour == MoveUpEndHour && pointPlusMin == MoveUpEndMin && MoveUp != 0)
                    {
                        if (MoveUp == MoveUpStatus.Set)
                        {
                            lineColor = new Pen(Color.Red, 2);
                        }
                        else if (MoveUp == MoveUpStatus.Already)
                        {
                            lineColor = new Pen(Color.Blue, 2);
                        }
                    }
                    else
                    {
                        lineColor = Pens.Black;
                    }

                    //一番下に黒線は引かない
                    if (e.RowIndex != dataGridView.Rows.Count - 1 || lineColor != Pens.Black)
                    {
                        // The black bottom line is skipped on the last grid row, but a coloured
                        // move-up line is still drawn there; the != check compares references and
                        // works because the black case assigns the shared Pens.Black instance.
                        x2 = x3 + dataGridView.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - dataGridView.HorizontalScrollingOffset;

                        e.Graphics.DrawLine(lineColor, x3, y3, x2, y3);
                    }
                }
            });
        }

        /// <summary>
        /// パターン長方形の描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DrawVerticalLine(Object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Frames rows whose time is at or after the move-up start and before the move-up end:
            // with 10:20 to 10:50, the rows 10:20, 10:30 and 10:40 get side lines and 10:50 does
            // not. The pen is blue for Already and red otherwise.
            MethodTryCatch(() =>
            {
                DataGridView dataGridView = (DataGridView)sender;
                Pen lineColor = new Pen(Color.Red, 2);

                if (MoveUp == MoveUpStatus.Already)
                {
                    lineColor.Color = Color.Blue;
                }

                // The right line sits three pixels in from the grid's right edge and the left line
                // at x = 2; each spans the row from y1 to y3.
                int x1 = dgvPatternListSelect.Width - 3;
                int x3 = 2;
                int y1 = e.RowBounds.Top - 1;
                int y3 = e.RowBounds.Top + e.RowBounds.Height - 1;


                if (MoveUpStartHour < (int)dataGridView.Rows[e.RowIndex].Cells[colHour.Index].Value ||
                    (MoveUpStartHour == (int)dataGridView.Rows[e.RowIndex].Cells[colHour.Index].Value && MoveUpStartMin <= (int)dataGridView.Rows[e.RowIndex].Cells[colMinute.Index].Value))
                {
                    if ((int)dataGridView.Rows[e.RowIndex].Cells[colHour.Index].Value < MoveUpEndHour ||
                        ((int)dataGridView.Rows[e.RowIndex].Cells[colHour.Index].Value == MoveUpEndHour && (int)dataGridView.Rows[e.RowIndex].Cells[colMinute.Index].Value < MoveUpEndMin))
                    {
                        e.Graphics.DrawLine(lineColor, x1, y1, x1, y3);
                        e.Graphics.DrawLine(lineColor, x3, y1, x3, y3);
                    }
                }
            });
        }

        /// <summary>
        /// パターン名の描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void SetStepPatternName(Object sender, PaintEventArgs e)
        {
            // Draws a text label centred over each step's run of rows on top of the grid, in gray
            // when GrayOut is set.
            MethodTryCatch(() =>
            {
                DataGridView dataGridView = (DataGridView)sender;
                Brush bkBrush = Brushes.Transparent;
                Brush strBrush = Brushes.Black;

                if (GrayOut)
                {
                    strBrush = Brushes.Gray;
                }

                StringFormat sf = new StringFormat();
                // Only step indices 0 to 24 are examined, so a step outside that range gets no
                // label.
                for (int i = 0; i <= 24; i++)
                {
                    // Rows are matched through grid cell values and rows in multi-step blocks are
                    // left out; at least three rows are needed, which also makes dr[1] valid
                    // below.
                    DataGridViewRow[] dr = dgvPatternListSelect.Rows.Cast<DataGridViewRow>().Where(x => ((int)x.Cells[colStepIndexForEnd.Index].Value == i || (int)x.Cells[colStepIndexForStart.Index].Value == i) && (int)x.Cells[colMultiStepB.Index].Value != 1).ToArray();
                    if (dr.Count() >= 3)
                    {
                        //行の高さ
                        int x = 0, y = 0;
                        foreach (var r in dr)
                        {
                            Rectangle rect = dataGridView.GetCellDisplayRectangle(colRowIndex.Index, r.Index, true);
                            x = rect.Location.X;
                            y += rect.Location.Y;
                        }

                        int drawX = x;
                        // The label's vertical centre is the average Y of the rows' display
                        // rectangles, minus 5, plus 1: rows at Y 40, 41 and 42 give 41 - 5 + 1 =
                        // 37. X comes from the last row, which lies in the same column as the
                        // others.
                        int drawY = y / dr.Count()- MSGCH_LBL_HEIGHT / 2 + 1;

                        Rectangle drawRectangle = new Rectangle(drawX, drawY, colRowIndex.Width, MSGCH_LBL_HEIGHT);
                        Font drawFont = new Font("MS UI Gothic", 8, FontStyle.Regular, GraphicsUnit.Point);
                        sf.LineAlignment = StringAlignment.Center;
                        sf.Alignment = StringAlignment.Center;

                        e.Graphics.FillRectangle(bkBrush, drawRectangle);

                        string strMsgChannel = null ;
                        switch (_ActionMode)
                        {
                            case ActionMode.TS500_Basic:
                                // Channel 0 shows the name alone; any other channel shows its
                                // number turned into full-width digits by StrConv, then "ch：",
                                // then the name.
                                if ((int)dr[1].Cells[colMessageChannelForEnd.Index].Value == 0)
                                {
                                    strMsgChannel = dr[1].Cells[colMessageChannelNameForEnd.Index].Value.ToString();
                                }
                                else
                                {
                                    strMsgChannel = Strings.StrConv(dr[1].Cells[colMessageChannelForEnd.Index].Value.ToString(), VbStrConv.Wide, 0);
                                    strMsgChannel = strMsgChannel + "ch：" + dr[1].Cells[colMessageChannelNameForEnd.Index].Value.ToString();
                                }
                                break;
                            case ActionMode.TS500_ExtSound:
                                strMsgChannel = dr[1].Cells[colMessageChannelNameForEnd.Index].Value.ToString();
                                break;
                            case ActionMode.TS500F_Basic:
                                if ((int)dr[1].Cells[colMessageChannelForEnd.Index].Value == 0)
                                {
                                    strMsgChannel = dr[1].Cells[colMessageChannelNameForEnd.Index].Value.ToString();
                                }
                                else
                                {
                                    strMsgChannel = Strings.StrConv(dr[1].Cells[colMessageChannelForEnd.Index].Value.ToString(), VbStrConv.Wide, 0);
                                    strMsgChannel = strMsgChannel + "ch：" + dr[1].Cells[colMessageChannelNameForEnd.Index].Value.ToString();
                                }
                                break;
                            case ActionMode.TS500F_Select:
                                strMsgChannel = dr[1].Cells[colMessageChannelNameForEnd.Index].Value.ToString();
                                break;
                            // The TS500B modes leave strMsgChannel null.
                            case ActionMode.TS500B_Basic:
                                break;
                            case ActionMode.TS500B_Select:
                                break;
                        }

                        e.Graphics.DrawString(strMsgChannel, drawFont, strBrush, drawRectangle, sf);
                    }
                }
            });
        }

        /// <summary>
        /// 行列IndexのカラムをSelectState
        /// </summary>
        public void SelectRowIndexCol()
        {
            MethodTryCatch(() =>
            {
                // Selecting a whole column is accepted by the grid library only in a column
                // selection mode, which SetDefalutPatternList sets for MULTI.
                dgvPatternListSelect.Columns[colRowIndex.Index].Selected = true;
            });
        }

        /// <summary>
        /// 行列IndexのHeaderを設定
        /// </summary>
        public void SetRowIndexColHeaderText(string text)
        {
            MethodTryCatch(() =>
            {
                dgvPatternListSelect.Columns[colRowIndex.Index].HeaderText = text;
            });
        }

        #endregion

        #region"イベント"
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            EventTryCatch(() =>
            {
                // The delete menu is the one opened by a right press in
                // dataGridView1_CellMouseDown, and its click is raised again as MenuDeleteClick.
                OnMenuDeleteClick(e);
            });
        }

        /// <summary>
        /// パターン長方形内マウス左ボタン離し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void dataGridView1_CellMouseUp(Object sender, DataGridViewCellMouseEventArgs e)
        {
            // Raised again as this control's CellMouseUp, with this control as sender.
            EventTryCatch(() =>
            {
                Console.WriteLine(Name + ":dataGridView1_CellMouseUp");
                this.OnCellMouseUp(sender, e);
            });
        }

        /// <summary>
        /// セル描画イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            // When a cancel is pending and the first selected grid row is being painted, that row
            // is deselected, the flag is cleared and the method returns without setting Handled,
            // so the grid paints the cell itself.
            EventTryCatch(() =>
            {
                //選択キャンセルの要求が出たら選択しない。
                if (dgvPatternListSelect.SelectedRows.Count != 0 && _CancelStepSelect)
                {
                    if (dgvPatternListSelect.SelectedRows[0].Index == e.RowIndex)
                    {
                        _CancelStepSelect = false ;
                        dgvPatternListSelect.Rows[e.RowIndex].Selected = false;
                        return;
                    }
                }

                //Background ：Transparent
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    // Data cells are painted with every part except the background, and Handled
                    // stops the grid's default painting; header cells (index -1) are painted
                    // normally.
                    DataGridViewPaintParts p = e.PaintParts & ~DataGridViewPaintParts.Background;
                    e.Paint(e.ClipBounds, p);
                    e.Handled = true;
                }
            });
        }

        protected void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            EventTryCatch(() =>
            {
                Console.WriteLine(Name + ":dataGridView1_KeyDown");
                // Marking every key as handled keeps the grid in edit mode from acting on key
                // presses.
                e.Handled = true;
            });
        }

        /// <summary>
        /// PatternListの行描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            EventTryCatch(() =>
            {
                this.DrawHorizontalLine(sender, e);
                // Horizontal lines are drawn for every row, while the vertical move-up frame is
                // drawn only while MoveUp is non-zero.
                if (MoveUp != 0)
                {
                    this.DrawVerticalLine(sender, e);
                }
            });
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            EventTryCatch(() =>
            {
                Console.WriteLine(Name + ":dataGridView1_Paint");
                // Labels are drawn before PaintPatternSelect is raised, so subscribers paint on
                // top of them.
                this.SetStepPatternName(sender, e);
                this.OnPaint(sender, e);
            });
        }

        /// <summary>
        /// 汎用：マウスボタンの左マウスボタンを離したときに発生する
        /// </summary>
        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            EventTryCatch(() =>
            {
                Console.WriteLine(Name + ":dataGridView1_MouseUp");
                // Turns list change notifications back on and resumes binding for both sources;
                // this handler suspends nothing itself.
                this.DataSource10.RaiseListChangedEvents = true;
                this.DataSource.RaiseListChangedEvents = true;
                this.DataSource10.ResumeBinding();
                this.DataSource.ResumeBinding();
            });
        }

        /// <summary>
        /// 汎用：マウスボタンが押されたときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            EventTryCatch(() =>
            {
                Console.WriteLine(Name + ":dataGridView1_MouseDown");
                // In list mode the grid's mouse press is raised again as this control's MouseDown.
                this.OnMouseDown(sender, e);
            });

        }

        /// <summary>
        /// 汎用：マウスボタンを離したときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_MouseUpList(object sender, MouseEventArgs e)
        {
            EventTryCatch(() =>
            {
                Console.WriteLine(Name + ":dataGridView1_MouseUpList");
                this.OnMouseUpList(sender, e);
            });
        }

        /// <summary>
        /// 汎用：D＆Dでドロップ時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            EventTryCatch(() =>
            {
                Console.WriteLine(Name + ":dataGridView1_DragDrop");
                // Raised again as this control's DragDrop event, with this control as sender.
                OnDragDrop(sender, e);
            });
        }

        /// <summary>
        /// 汎用：ドラッグしたコントロールが別のコントロール上に移動したときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_DragOver(object sender, DragEventArgs e)
        {
            EventTryCatch(() =>
            {
                Console.WriteLine(Name + ":dataGridView1_DragOver");
                // Raised again as this control's DragOver event while a drag moves over the grid.
                OnDragOver(sender, e);
            });
        }

        #endregion
        #region"オーバーライドイベント"

        /// <summary>
        /// パターン長方形内マウス押し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Browsable(true)]
        protected virtual void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // StepStepSelectCheckRequest is raised first so that a subscriber can set
            // _CancelStepSelect; a cancelled press returns here and leaves the flag set for
            // dataGridView1_CellPainting to consume.
            EventTryCatch(() =>
            {
                //汎用（各FormでOverrideを利用）
                OnStepSelectCheckRequest(sender, e);

                //選択キャンセルの要求が出たら選択しない。
                if (_CancelStepSelect)
                {
                    return;
                }

                Console.WriteLine(Name + ":dataGridView1_CellMouseDown");
                // Presses on headers (index -1) skip step selection and the context menu.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    int rowIndex = (int)dgvPatternListSelect[colRowIndex.Index, e.RowIndex].Value;

                    // Going through the property can raise EditStepIndexChanged before the
                    // selection is rebuilt, so subscribers see the new index while the Select
                    // flags still reflect the previous press.
                    EditStepIndex = GetStepIndex(rowIndex);
                    ModeAdjust = AdjustMode.NewStepSelect;
                    AdjustStepTime(EditStepIndex, ModeAdjust, rowIndex, AdjustTrigger.PatternList);
                    // Removes the grid's own cell selection; the selected state is kept in the
                    // Select flags that SetColor just coloured.
                    ClearSelection();

                    OnCellMouseDown(sender, e);

                    // A right press opens the context menu at the cursor's screen position after
                    // CellMouseDown has been raised.
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        Point point = Cursor.Position;
                        cmsPattarrnList.Show(point);
                    }
                }
            });
        }

        [Browsable(true)]
        protected virtual void OnMouseDown(Object sender, MouseEventArgs e)
        {
            // This takes (object, MouseEventArgs), so it overloads rather than overrides
            // Control.OnMouseDown, and the MouseDown event below hides the inherited one; code
            // that subscribes through a CPatternSelectList reference receives this event with this
            // control as sender.
            MouseDown?.Invoke(this, e);
        }

        /// <summary>
        /// (外部向け)デリゲート
        /// </summary>
        public event MouseEventHandler MouseDown;

        [Browsable(true)]
        protected virtual void OnMouseUpList(Object sender, MouseEventArgs e)
        {
            // Raised only for the list-mode grid's mouse release.
            MouseUpList?.Invoke(this, e);
        }

        /// <summary>
        /// (外部向け)デリゲート
        /// </summary>
        public event MouseEventHandler MouseUpList;

        [Browsable(true)]
        protected virtual void OnCellMouseUp(Object sender, DataGridViewCellMouseEventArgs e)
        {
            // Hides the inherited event in the same way, and carries the grid's cell mouse
            // arguments with this control as sender.
            CellMouseUp?.Invoke(this, e);
        }

        /// <summary>
        /// (外部向け)デリゲート
        /// </summary>
        public event DataGridViewCellMouseEventHandler CellMouseUp;

        [Browsable(true)]
        protected virtual void OnCellMouseDown(Object sender, DataGridViewCellMouseEventArgs e)
        {
            // Raised after the step selection and recolouring in dataGridView1_CellMouseDown and
            // before any context menu opens.
            CellMouseDown?.Invoke(this, e);
        }

        /// <summary>
        /// (外部向け)デリゲート
        /// </summary>
        public event DataGridViewCellMouseEventHandler CellMouseDown;

        [Browsable(true)]
        private void OnEditStepIndexChanged(EventArgs e)
        {
            // Called only from the EditStepIndex setter, after the value has changed.
            EditStepIndexChanged?.Invoke(this, e);
        }

        /// <summary>
        /// (外部向け)デリゲート
        /// </summary>
        public event EventHandler EditStepIndexChanged;

        [Browsable(true)]
        protected virtual void OnMenuDeleteClick(EventArgs e)
        {
            MenuDeleteClick?.Invoke(this, e);
        }

        /// <summary>
        /// (外部向け)デリゲート
        /// </summary>
        public event EventHandler MenuDeleteClick;

        [Browsable(true)]
        protected virtual void OnDragDrop(Object sender, DragEventArgs e)
        {
            // DragDrop and DragOver hide the inherited Control events, so subscribers through this
            // type receive drops on the inner grid with this control as sender.
            DragDrop?.Invoke(this, e);
        }

        /// <summary>
        /// (外部向け) デリゲート
        /// </summary>
        public event DragEventHandler DragDrop;

        [Browsable(true)]
        protected virtual void OnDragOver(Object sender, DragEventArgs e)
        {
            DragOver?.Invoke(this, e);
        }

        /// <summary>
        /// (外部向け) デリゲート
        /// </summary>
        public event DragEventHandler DragOver;

        [Browsable(true)]
        protected virtual void OnPaint(Object sender, PaintEventArgs e)
        {
            // An overload, not an override of Control.OnPaint; it runs from the grid's Paint
            // handler after the step labels are drawn.
            PaintPatternSelect?.Invoke(this, e);
        }

        /// <summary>
        /// (外部向け) デリゲート
        /// </summary>
        public event PaintEventHandler PaintPatternSelect;

        [Browsable(true)]
        protected virtual void OnStepSelectCheckRequest(Object sender, EventArgs e)
        {
            // Unlike the other raisers, this passes on the original sender (the grid) and the cell
            // mouse arguments; subscribers cancel the press by setting _CancelStepSelect.
            StepSelectCheckRequest?.Invoke(sender, e);
        }

        /// <summary>
        /// (外部向け) デリゲート
        /// </summary>
        public event EventHandler StepSelectCheckRequest;

        #endregion
    }
}
