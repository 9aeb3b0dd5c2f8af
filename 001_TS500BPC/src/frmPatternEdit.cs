/*
 * Edits the steps of one day pattern for one group. CPatternEditLogic loads the stored steps into
 * _DayStep, builds _ListStep from them plus empty rows, and derives the graph rows _ListPattern;
 * the same _ListStep instance is bound to dgvStepList and handed to uctPatternList, so both views
 * read and write the same objects. Time edits in the grid reach the graph through
 * SetTimeForStepList and AdjustStepTime, and graph selection comes back through
 * patternList_EditStepIndexChanged. Hidden Old columns keep the stored values: isChangeValue
 * compares against them and UndoStepListCurrentStep copies them back. Grid handlers are attached
 * only in the Shown handler, after Load has bound the data, and RefreshForm detaches them while it
 * rebinds after registering, deleting or editing messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Control;
using TS_500PC.Database;
using TS_500PC.DisplayInterface;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.Share;

namespace TS_500PC
{
    public partial class frmPatternEdit : frmScheduleBase
    {
        /// <summary>
        /// Editing text box from the last EditingControlShowing, kept so stepList_CellEndEdit can
        /// detach the same three handlers that were attached to it.
        /// </summary>
        private DataGridViewTextBoxEditingControl textBoxCell;
        /// <summary>
        /// Combo box editor from the last EditingControlShowing, kept so stepList_CellEndEdit can
        /// detach its SelectedIndexChanged handler.
        /// </summary>
        private DataGridViewComboBoxEditingControl comboBoxCell;
        private CPatternEditLogic _Logic;
        /// <summary>
        /// Stored steps as read from the database. Its Count marks where stored steps end and empty
        /// rows begin: delete enabling and uctPatternList_StepSelectCheckRequest compare grid row
        /// indexes against it.
        /// </summary>
        private List<T_DAYSTEP> _DayStep;
        /// <summary>
        /// Grid rows: the stored steps plus the empty rows appended by AddEmpRowToStepList. The
        /// BindingList given to dgvStepList wraps this list, and uctPatternList receives the same
        /// reference, so a change made through one of them shows in the other after a repaint.
        /// </summary>
        private List<DgvStepList> _ListStep;
        /// <summary>
        /// Graph rows derived from _ListStep and passed to uctPatternList; isSelectPatternList
        /// inspects this list to decide how SetTimeForStepList adjusts a step.
        /// </summary>
        private List<DgvPatternList> _ListPattern;
        private int _PatternNo;

        private CDbTable_DayStep dbAcDayStep;  //daystep IF
        private CDbTable_Setting dbAcSetting;  //setting IF

        /// <summary>
        /// Column and row of the last cell entered, set in stepList_CellEnter.
        /// TextEditCtrl_TextChanged relies on them because its sender is the editing control, which
        /// does not carry its cell position.
        /// </summary>
        private int _StepListColIndex = -1;
        private int _StepListRowIndex = -1;
        /// <summary>
        /// Grid row that was current the last time it changed; -1 means none.
        /// stepList_CurrentCellChanged compares the new row against it to detect leaving a row and
        /// undo that row's unsaved edits.
        /// </summary>
        private int _CurrentStepListRowIndex = -1;

        #region --- パブリックプロパティ ---
        /// <summary>
        /// Must be set before the form loads: frmPatternEdit_Load and RefreshForm use it with
        /// GroupId to read the steps and pattern name, and closing saves the name under it.
        /// </summary>
        public int PatternNo  // パラメータを受け取るための変数.
        {
            get
            {
                return this._PatternNo;
            }

            set
            {
                this._PatternNo = value;
            }
        }
        #endregion //--- パブリックプロパティ ---

        #region --- プロパティ ---
        /// <summary>
        /// Created in the constructor; every load, check, registration, deletion and name update on
        /// this form goes through this instance.
        /// </summary>
        internal CPatternEditLogic Logic
        {
            get
            {
                return _Logic;
            }
            set
            {
                _Logic = value;
            }
        }

        internal CDbTable_DayStep DbAcDayStep
        {
            get
            {
                return dbAcDayStep;
            }
            set
            {
                dbAcDayStep = value;
            }
        }

        internal CDbTable_Setting DbAcSetting
        {
            get
            {
                return dbAcSetting;
            }
            set
            {
                dbAcSetting = value;
            }
        }
        #endregion //--- プロパティ ---

        /// <summary>
        /// Passes the designer's column positions to Logic. With the AddRange order, colStart has
        /// index 2, colEnd index 3 and colMessage index 5; reordering the columns changes these
        /// values.
        /// </summary>
        public frmPatternEdit()
        {
            InitializeComponent();

            this.Logic = new CPatternEditLogic();

            this.Logic.StartTimeColIndex = colStart.Index;
            this.Logic.EndTimeColIndex = colEnd.Index;
            this.Logic.MessageChanelColIndex = colMessage.Index;

            // Hides the wizard elements inherited from frmScheduleBase; this form is used as a
            // plain dialog.
            this.WizardVisible = false;
        }

        // 初期表示
        private void frmPatternEdit_Load(object sender, EventArgs e)
        {
            EventTryCatch(delegate
            {
                // The order matters: the grid list is built from the stored steps, empty rows are
                // appended to it, and only then are the graph rows derived from the complete list.
                _DayStep = this.Logic.GetDayStepInfo(this.GroupId, this.PatternNo);
                _ListStep = this.Logic.GetStepListData(_DayStep, this.GroupId, this.PatternNo);
                this._ListStep = this.Logic.AddEmpRowToStepList(_ListStep);
                _ListPattern = this.Logic.GetPatternListData(_ListStep);

                // The name combo lists fixed pattern names, converted to a DataTable so
                // ValueMember and DisplayMember can name its columns; the user may also type a
                // name, limited to 10 characters by the designer.
                this.cmbPatternName.DataSource = Utility.ConvertListToDataTable<List<T_SETTING>>(this.Logic.GetFixedPatternName());
                this.cmbPatternName.ValueMember = "KeyValue";
                this.cmbPatternName.DisplayMember = "DefaultValue";                

                // The graph gets the same list instances the grid is bound to below, so both show
                // one set of step objects.
                this.uctPatternList.ListPattern = this._ListPattern;
                this.uctPatternList.ListStep = this._ListStep;
                this.uctPatternList.DispPatternList();

                // Must be set before DataSource at the end of this block, so only the designer
                // columns appear and each is filled through the DataPropertyName mapped below.
                this.dgvStepList.AutoGenerateColumns = false;
                this.dgvStepList.ImeMode = ImeMode.Disable;
                this.colIndex.DataPropertyName = "StepIndex";
                this.colStart.DataPropertyName = "StartTime";
                this.colEnd.DataPropertyName = "EndTime";
                this.colMessage.DataPropertyName = "MessageChannelId";
                this.colStartOld.DataPropertyName = "StartTimeOld";
                this.colEndOld.DataPropertyName = "EndTimeOld";
                this.colMessageOld.DataPropertyName = "MessageChannelIdOld";
                this.colMessageName.DataPropertyName = "MessageChanneName";
                this.colColor.DataPropertyName = "MessageChanneColor";
                // ComboBoxCtrl_SelectedIndexChanged casts this source to DataTable and reads the
                // row at the editor's SelectedIndex, so the editor's items and the table rows must
                // stay in the same order.
                this.colMessage.DataSource = this.Logic.GetMessageListForCombo();
                this.colMessage.ValueMember = "MessageChannelId";
                this.colMessage.DisplayMember = "MessageChannelIdName";
                // Overrides the designer's setting of 99 before the grid is bound.
                this.colMessage.MaxDropDownItems = 10;  // DropDownの最大件数
                // Binding creates the rows; the first row becomes current, which the mode switch
                // and the Shown handler read.
                this.dgvStepList.DataSource = new BindingList<DgvStepList>(_ListStep);

                // Even and odd row colours; the swatch column gets its own colour per row from
                // SetColorStepList in the Shown handler.
                this.dgvStepList.RowsDefaultCellStyle.BackColor = ProgramBase.LISTVIEW_EVENROW_COLOR;
                this.dgvStepList.AlternatingRowsDefaultCellStyle.BackColor = ProgramBase.LISTVIEW_ODDROW_COLOR;

                T_DAYPATTERN PatternInfo = null;
                PatternInfo = this.Logic.GetPatternInfo(this.GroupId, this.PatternNo);


                this.lblPatternNo.Text = this.PatternNo.ToString();
                // A pattern with no stored record shows an empty name; closing still saves
                // whatever name is in the box.
                this.cmbPatternName.Text = (PatternInfo == null) ? String.Empty : PatternInfo.PatternName;

                // Basic modes point the player at the current row's message channel and enable it;
                // the ExtSound and F_Select modes disable the player and the message name button;
                // TS500B_Basic and TS500B_Select keep the designer state, which has both enabled;
                // any other mode disables both.
                switch (ProgramBase._stInitSelect.ActMode)
                {
                    case ActionMode.TS500_Basic:
                        // ｻｳﾝﾄﾞﾌｧｲﾙ再生用ｺﾝﾄﾛｰﾙを機能させる.
                        this.uctSoundPlayCmp.MessageChannel = (int?)this.dgvStepList.CurrentRow.Cells[this.colMessage.Index].Value ?? 0;
                        this.uctSoundPlayCmp.Enabled = true;
                        this.btnMessageName.Enabled = true;
                        break;
                    case ActionMode.TS500_ExtSound:
                        // ｻｳﾝﾄﾞﾌｧｲﾙ再生用ｺﾝﾄﾛｰﾙを機能させなクする.
                        this.uctSoundPlayCmp.Enabled = false;
                        this.btnMessageName.Enabled = false;
                        break;
                    case ActionMode.TS500F_Basic:
                        // ｻｳﾝﾄﾞﾌｧｲﾙ再生用ｺﾝﾄﾛｰﾙを機能させる. 
                        this.uctSoundPlayCmp.MessageChannel = (int?)this.dgvStepList.CurrentRow.Cells[this.colMessage.Index].Value ?? 0;
                        this.uctSoundPlayCmp.Enabled = true;
                        this.btnMessageName.Enabled = true;
                        break;
                    case ActionMode.TS500F_Select:
                        // ｻｳﾝﾄﾞﾌｧｲﾙ再生用ｺﾝﾄﾛｰﾙを機能させなクする.
                        this.uctSoundPlayCmp.Enabled = false;
                        this.btnMessageName.Enabled = false;
                        break;
                    case ActionMode.TS500B_Basic:
                        break;
                    case ActionMode.TS500B_Select:
                        break;
                    default:
                        this.uctSoundPlayCmp.Enabled = false;
                        this.btnMessageName.Enabled = false;
                        break;
                }
                // With groups in use, the title shows the group id and name after the form title.
                if (ProgramBase._stInitSelect.GroupUse)
                {
                    this.Text = "日課パターン編集　" + this.GroupId + " : " + this.GroupName;
                }
                else
                {
                    this.Text = "日課パターン編集";
                }
            });
        }

        // フォーム表示イベント
        private void frmPatternEdit_Shown(object sender, EventArgs e)
        {
            // Runs after Load has bound the grid, so attaching the grid handlers here keeps the
            // initial binding from triggering them. The code treats a row's StepIndex and its row
            // position as the same number (here, in SelectStepListNonSetRow and in RefreshForm),
            // so the rows are expected to stay in step order starting at 0.
            EventTryCatch(delegate
            {
                this.AddEventHandleStepList();
                uctPatternList.AddEventHandle();

                this.uctPatternList.ClearSelection();
                this.uctPatternList.SelectPatternListStepByStepIndex(this.dgvStepList.CurrentRow.Index);
                this.uctPatternList.ClearSelStartEnd();
                this.uctPatternList.SetSelStartEnd();
                this.uctPatternList.SetColor();

                // Records the first current row so the first row change in
                // stepList_CurrentCellChanged knows which row to undo.
                this._CurrentStepListRowIndex = this.dgvStepList.CurrentRow.Index;
                this.uctPatternList.EditStepIndex = this.GetStepIndexStepList(this._CurrentStepListRowIndex);

                this.SetColorStepList();

                // 未設定行を選択
                this.SelectStepListNonSetRow();
            });
        }

        // 画面を閉じようとしたとき
        private void frmPatternEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // サウンド再生中は、終了時にサウンドを停止する.
            if (uctSoundPlayCmp.Playing == true)
            {
                // Playback is stopped before the name check, so it stops even when the close is
                // then cancelled.
                uctSoundPlayCmp.StopPlaying();
            }

            EventTryCatch(delegate
            {
                String Message = "";
                // A name that fails the 10-character check keeps the form open with a warning;
                // otherwise the name is saved for this group and pattern whether or not it
                // changed.
                if (!ProgramBase.LengthCheck("パターン名", this.cmbPatternName.Text, 10, ref Message))
                {
                    MessageBox.Show(Message, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }

                this.Logic.UpdatePatternName(this.GroupId, this.PatternNo, this.cmbPatternName.Text);
            });
        }

        /// <summary>
        /// Attached only through AddEventHandleStepList; Utility.SetRowNumber draws the row's
        /// number while the grid paints.
        /// </summary>
        private void stepList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
            {
            EventTryCatch(delegate
            {
                Utility.SetRowNumber(dgvStepList, sender, e);
            });
        }

        private void stepList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            EventTryCatch(delegate
            {
                Console.WriteLine("stepList_RowEnter ");
                // Empty rows with no StepIndex and re-entering the row that is already current
                // leave the graph selection alone; otherwise the graph selects the step by the
                // StepIndex read from the hidden colIndex cell.
                if (this.dgvStepList.Rows[e.RowIndex].Cells[this.colIndex.Index].Value != null && this._CurrentStepListRowIndex != e.RowIndex)
                {
                    this.uctPatternList.ClearSelection();
                    this.uctPatternList.SelectPatternListStepByStepIndex((int)this.dgvStepList.Rows[e.RowIndex].Cells[this.colIndex.Index].Value);
                    this.uctPatternList.ClearSelStartEnd();
                    this.uctPatternList.SetSelStartEnd();
                    this.uctPatternList.SetColor();
                }
            });
        }

        private void stepList_CurrentCellChanged(object sender, EventArgs e)
        {
            EventTryCatch(delegate
            {
                Console.WriteLine("stepList_CurrentCellChanged " + this._CurrentStepListRowIndex.ToString());
                // カレント行が存在しないときは選択を解除する
                if (this.dgvStepList.CurrentRow != null)
                {
                    // Leaving a row with -1 recorded (nothing current yet) skips the undo. When
                    // the user leaves a row, its edits have already been confirmed for discard in
                    // stepList_RowValidating, so the row is put back to its Old values before the
                    // graph moves to the new row.
                    if (this._CurrentStepListRowIndex != -1 && this._CurrentStepListRowIndex != this.dgvStepList.CurrentRow.Index)
                    {
                        this.UndoStepListCurrentStep(this._CurrentStepListRowIndex);
                        this.uctPatternList.SelectPatternListStepByStepIndex(this.dgvStepList.CurrentRow.Index);
                        this.uctPatternList.ClearSelStartEnd();
                        this.uctPatternList.SetSelStartEnd();
                    }

                    // 前回のdgvStepListにて編集中のStepをパターングラフにて出力する為に保持
                    this._CurrentStepListRowIndex = this.dgvStepList.CurrentRow.Index;
                    // If the graph reports this index back through EditStepIndexChanged,
                    // SelectStepListStepByStepIndex finds the row already current and does not
                    // move the current cell again.
                    this.uctPatternList.EditStepIndex = this.GetStepIndexStepList(this._CurrentStepListRowIndex);

                    // 再生用ｺﾝﾄﾛｰﾙにﾒｯｾｰｼﾞﾝｯﾁｬﾝﾈﾙの値を渡す.
                    int CurrentMessageChannel = 0;
                    // An empty row has no message value, so the player gets channel 0.
                    if (this.dgvStepList.CurrentRow.Cells[this.colMessage.Index].Value != null)
                    {
                        CurrentMessageChannel = (int)this.dgvStepList.CurrentRow.Cells[this.colMessage.Index].Value;
                    }
                    uctSoundPlayCmp.MessageChannel = CurrentMessageChannel;

                    // 「削除ボタン」の使用可否を制御する
                    if (this.dgvStepList.CurrentRow.Index < this._DayStep.Count && this._DayStep[this.dgvStepList.CurrentRow.Index].MessageChannel != 0)
                    {
                        this.btnDelete.Enabled = true;
                    }
                    else
                    {
                        this.btnDelete.Enabled = false;
                    }
                }
                else
                {
                    // No current row after a rebind, for example RefreshForm without a time: the
                    // graph selection is cleared and nothing can be deleted.
                    this.uctPatternList.ClearAllSelect();

                    this.btnDelete.Enabled = false;
                }
            });
        }


        private void dgvStepList_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the current row selected whenever the selection becomes empty;
            // btnMessageName_Click reads SelectedRows[0] and uctPatternList_StepSelectCheckRequest
            // checks SelectedRows.Count.
            if (this.dgvStepList.SelectedRows.Count == 0 && this.dgvStepList.CurrentRow != null)
            {
                this.dgvStepList.Rows[this.dgvStepList.CurrentRow.Index].Selected = true;
            }
        }
        private void stepList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            EventTryCatch(delegate
            {
                Console.WriteLine("stepList_RowEnter ");
                // Stored for TextEditCtrl_TextChanged, which needs the cell being typed into.
                this._StepListColIndex = e.ColumnIndex;
                this._StepListRowIndex = e.RowIndex;
            });
        }

        //EditingControlShowingイベント
        //DataGridViewでセルの編集が開始されて、編集のために使用するコントロールが表示された時に発生します
        private void stepList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            EventTryCatch(delegate
            {
                Console.WriteLine("stepList_EditingControlShowing ");
                // Only colStart and colEnd accept typed text, since every other text column is
                // read-only, so these handlers apply to the time cells. Each attach here is paired
                // with the detach in stepList_CellEndEdit; if the grid hands back the same editing
                // control without that pairing, the handlers would run several times per
                // keystroke.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    // コントロールを編集する
                    this.textBoxCell = (DataGridViewTextBoxEditingControl)e.Control;
                    this.textBoxCell.ShortcutsEnabled = false;  // 右クリックでのKey操作無効

                    // イベントハンドラを付加する
                    this.textBoxCell.TextChanged += new EventHandler(this.TextEditCtrl_TextChanged);
                    this.textBoxCell.KeyPress += new KeyPressEventHandler(this.TextEditCtrl_KeyPress);
                    this.textBoxCell.KeyDown += new KeyEventHandler(this.TextEditCtrl_KeyDown);
                }

                if (e.Control is DataGridViewComboBoxEditingControl)
                {
                    this.comboBoxCell = (DataGridViewComboBoxEditingControl)e.Control;

                    // For a row with neither a message nor a stored message, typically an empty
                    // row, the editor is cleared so it shows no message instead of its first item.
                    if (dgvStepList.CurrentRow.Cells[colMessageOld.Index].Value == null &&
                        dgvStepList.CurrentRow.Cells[colMessage.Index].Value == null)
                    {
                        this.comboBoxCell.SelectedIndex = -1;
                    }

                    // イベントハンドラ登録
                    this.comboBoxCell.SelectedIndexChanged += new EventHandler(this.ComboBoxCtrl_SelectedIndexChanged);
                }
            });
        }

        // CellEndEditイベント
        // DataGridViewでセルの編集が終了した時に発生します
        private void stepList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            EventTryCatch(delegate
            {
                Console.WriteLine("stepList_CellEndEdit ");

                // イベントハンドラを削除する
                if (this.textBoxCell != null)
                {
                    // The detach builds new delegates to the same methods; removal matches by
                    // target and method, so this removes what EditingControlShowing added.
                    this.textBoxCell.TextChanged -= new EventHandler(this.TextEditCtrl_TextChanged);
                    this.textBoxCell.KeyPress -= new KeyPressEventHandler(this.TextEditCtrl_KeyPress);
                    this.textBoxCell.KeyDown -= new KeyEventHandler(this.TextEditCtrl_KeyDown);
                }

                if (this.comboBoxCell != null)
                {
                    this.comboBoxCell.SelectedIndexChanged -= new EventHandler(this.ComboBoxCtrl_SelectedIndexChanged);
                }
            });
        }

        // KeyPressイベント
        private void TextEditCtrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 入力文字を数字(0-9)、BS、':'に制限する
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != ':')
            {
                e.Handled = true;
            }
        }

        // KeyDownイベント
        // テキストボックス編集中のKeyDownイベント
        private void TextEditCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enterキーが押されていたら
            if (e.KeyCode == Keys.Return)
            {
                int iCol = this.dgvStepList.CurrentCell.ColumnIndex;
                if (iCol == colStart.Index)
                {
                    this.dgvStepList.CurrentCell = this.dgvStepList.CurrentRow.Cells[this.colEnd.Index];
                }
                else if (iCol == colEnd.Index)
                {
                    this.dgvStepList.CurrentCell = this.dgvStepList.CurrentRow.Cells[this.colMessage.Index];
                }
            }
        }

        private void stepList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            EventTryCatch(delegate
            {
                CInputCheckLogic InputCheckLogic = new CInputCheckLogic();

                // Only the two time columns are checked; message choices are validated on
                // registration.
                if (e.ColumnIndex == this.colStart.Index || e.ColumnIndex == this.colEnd.Index)
                {
                    // 変更時は※※:※※形式に変換して比較を行う
                    String CheckTime = Utility.FormatTime(e.FormattedValue.ToString());

                    // 入力チェック
                    if (e.ColumnIndex == this.colStart.Index && InputCheckLogic.StartTime(CheckTime) == false)
                    {
                        // CancelEdit puts back the value the cell held before editing; e.Cancel is
                        // not set, so the cell can still be left.
                        this.dgvStepList.CancelEdit();
                        return;
                    }

                    if (e.ColumnIndex == this.colEnd.Index && InputCheckLogic.EndTime(CheckTime) == false)
                    {
                        this.dgvStepList.CancelEdit();
                        return;
                    }
                    // Moves the graph to the validated time before the cell value is written,
                    // using the same path that TextEditCtrl_TextChanged uses while typing.
                    this.SetTimeForStepList(e.RowIndex, e.ColumnIndex, CheckTime);

                    // Formatting時の処理を避ける為、直接カレント行の値を変更する
                    this.dgvStepList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = CheckTime;

                    #region --- 指定された時刻から近い行のステップの開始終了時刻を補完する ---

                    // 反対側の時刻取得
                    string CheckTimeAnother = String.Empty;
                    // After one end of the step changes, the other end is passed through
                    // SetTimeForStepList again with its current value, so the graph recomputes
                    // that edge against the new one. A row whose other time is empty skips this
                    // step.
                    int DstColIndex = -1;
                    if (e.ColumnIndex == this.colStart.Index)
                    {
                        DstColIndex = this.colEnd.Index;
                    }
                    else
                    {
                        DstColIndex = this.colStart.Index;
                    }
                    if (this.dgvStepList.Rows[e.RowIndex].Cells[DstColIndex].Value != null)
                    {
                        CheckTimeAnother = this.dgvStepList.Rows[e.RowIndex].Cells[DstColIndex].Value.ToString();

                        // 補完を行う
                        this.SetTimeForStepList(e.RowIndex, DstColIndex, CheckTimeAnother);
                    }

                    #endregion //--- 指定された時刻から近い行のステップの開始終了時刻を補完する ---
                }
            });
        }

        private void stepList_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            EventTryCatch(delegate
            {
                Console.WriteLine("stepList_RowValidating " + e.RowIndex.ToString());

                Console.WriteLine("this.ActiveControl.Name" + this.ActiveControl.GetType().ToString());

                // 変更有無判断は有効なパラメータの変更のみ変更有りと判断する。
                if (isChangeValue(e.RowIndex) &&
                    CheckExistsParentControl(this.ActiveControl, this.dgvStepList.Name))  // dgvStepListがactiveControlの親である場合
                {
                    if (Utility.ShowConfirmMessageBox("入力内容を破棄してよろしいですか？", this.Text) == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                        this.uctPatternList.CancelStepSelect = true;
                    }
                }
            });
        }



        //SelectedIndexChanged
        // ComboBoxでアイテムが選択されると発生
        private void ComboBoxCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            EventTryCatch(delegate
            {
                // -1 means nothing is selected, which gives the player channel 0; any other index
                // reads MessageChannelId from the same row of the combo's DataTable, so the player
                // follows the choice before the cell value is committed.
                int iSelectedIndex = ((DataGridViewComboBoxEditingControl)sender).SelectedIndex;
                if (iSelectedIndex < 0)
                {
                    this.uctSoundPlayCmp.MessageChannel = 0;
                    return;
                }
                this.uctSoundPlayCmp.MessageChannel = (int)((DataTable)this.colMessage.DataSource).Rows[iSelectedIndex]["MessageChannelId"];
            });
        }

        private void TextEditCtrl_TextChanged(object sender, EventArgs e)
        {
            EventTryCatch(delegate
            {
                // Moves the graph on every keystroke. Partial text such as a single digit is
                // passed too; SetTimeForStepList ignores text it cannot turn into a graph row.
                string val = ((DataGridViewTextBoxEditingControl)sender).Text;
                this.SetTimeForStepList(this._StepListRowIndex, this._StepListColIndex, val);
            });
        }

        private void patternList_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            EventTryCatch(delegate
            {
                // The graph writes to the shared step objects; repainting the grid makes those
                // changes visible.
                dgvStepList.Refresh();
            });
        }

        private void patternList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EventTryCatch(delegate
            {
                dgvStepList.Refresh();
            });
        }

        private void patternList_EditStepIndexChanged(object sender, EventArgs e)
        {
            EventTryCatch(delegate
            {
                int StepIndex = -1;
                StepIndex = this.uctPatternList.EditStepIndex;
                // Graph-to-grid direction of the selection sync: the grid moves to the row whose
                // hidden colIndex holds this StepIndex.
                this.SelectStepListStepByStepIndex(StepIndex);
            });
        }

        private void patternList_MenuDeleteClick(object sender, EventArgs e)
        {
            EventTryCatch(delegate
            {
                // Routes the graph's delete menu through btnDelete_Click and its checks and
                // confirmation.
                btnDelete.PerformClick();
            });
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            EventTryCatch(delegate
            {
                if (dgvStepList.CurrentRow == null)
                {
                    return;
                }

                // Rows whose step has no GroupId are left untouched, without asking.
                int? GID = this._ListStep[dgvStepList.CurrentRow.Index].GroupId;
                if (GID == null)
                {
                    return;
                }

                if (Utility.ShowConfirmMessageBox("ステップを削除してよろしいですか？", this.Text) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                // Deletes by grid row index. RefreshForm without a time then leaves no current
                // row, and the grid is then set to select the first row after the step ending at
                // 24:00.
                this.Logic.DeleteStep(this._ListStep, this.GroupId, this.PatternNo, this.dgvStepList.CurrentRow.Index);
                this.RefreshForm();
                this.SelectStepListNonSetRow();
            });
        }

        private void btnRegist_Click(object sender, EventArgs e)
        {
            EventTryCatch(delegate
            {
                if (this.dgvStepList.CurrentRow == null)
                {
                    return;
                }

                // 入力チェック
                if (this.Logic.CheckForRegistStep(this._ListStep, this.dgvStepList.CurrentRow.Index) == false)
                {
                    // Focuses the grid and moves to the column that Logic reports as wrong before
                    // showing Logic's message, so the user lands on the bad cell.
                    this.dgvStepList.Focus();
                    this.dgvStepList.CurrentCell = this.dgvStepList.CurrentRow.Cells[this.Logic.ErrorColIndex];
                    Utility.ShowExclamationMessageBox(this.Logic.Message, this.Text);
                    return;
                }

                // Captured before registering because RefreshForm replaces _ListStep; RefreshForm
                // uses this start time to reselect the step after reloading.
                int? CurrentStepStartHour = this._ListStep[this.dgvStepList.CurrentRow.Index].StartHour;
                int? CurrentStepStartMinute = this._ListStep[this.dgvStepList.CurrentRow.Index].StartMinute;

                if (this.Logic.RegistStep(this._ListStep, this.GroupId, this.PatternNo, this.dgvStepList.CurrentRow.Index) == false)
                {
                    Utility.ShowExclamationMessageBox(this.Logic.Message, this.Text);
                    return;
                }

                this.RefreshForm(CurrentStepStartHour, CurrentStepStartMinute);
            });
        }

        private void btnMessageName_Click(object sender, EventArgs e)
        {
            EventTryCatch(delegate
            {
                // 変更中は処理しない
                if (this.isChangeValue(this.dgvStepList.SelectedRows[0].Index) == true)
                {
                    if (Utility.ShowConfirmMessageBox("入力内容を破棄してよろしいですか？", this.Text) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }

                int StepListRowIndex = -1;
                int? StartHour = null;
                int? StartMinute = null;

                if (this.dgvStepList.SelectedRows != null)
                {
                    StepListRowIndex = this.dgvStepList.SelectedRows[0].Index;
                }

                // The channel editor runs modally; when it closes, RefreshForm reloads steps,
                // graph and the message list so renamed channels appear.
                using (frmChannelEdit frmch = new frmChannelEdit())
                {
                    frmch.ShowDialog(this);
                }

                // Read from the list before RefreshForm replaces it; the same row index is made
                // current again afterwards, at its start column.
                StartHour = this._ListStep[StepListRowIndex].StartHour;
                StartMinute = this._ListStep[StepListRowIndex].StartMinute;
                this.RefreshForm(StartHour, StartMinute);
                if (StepListRowIndex != -1)
                {
                    this.dgvStepList.CurrentCell = this.dgvStepList.Rows[StepListRowIndex].Cells[this.colStart.Index];
                }
            });
        }

        private void uctPatternList_StepSelectCheckRequest(object sender, EventArgs e)
        {
            // 行を選択しているとき＆編集行に変更があるとき
            if (this.dgvStepList.SelectedRows.Count != 0 &&
                this.isChangeValue(this.uctPatternList.EditStepIndex))
            {
                // From a grid whose Name contains "DragList", the question is asked only while the
                // selected grid row is a stored step; from any other grid it is always asked when
                // there are changes.
                if (!(((DataGridView)sender).Name.Contains("DragList") == true) ||
                    (((DataGridView)sender).Name.Contains("DragList") == true && (this.dgvStepList.SelectedRows[0].Index < this._DayStep.Count)))
                {
                    if (Utility.ShowConfirmMessageBox("入力内容を破棄してよろしいですか？", this.Text) == System.Windows.Forms.DialogResult.No)
                    {
                        this.uctPatternList.CancelStepSelect = true;
                        return;
                    }

                    // グラフ色反映
                    this.uctPatternList.SetColor();
                }
            }

            this.uctPatternList.CancelStepSelect = false;
        }

        /// <summary>
        /// Locks editing while a message plays; EnableControlForSound leaves uctSoundPlayCmp itself
        /// enabled so playback can still be stopped.
        /// </summary>
        void cSoundPlayCmp1_PlayClick(object sender, PlayEventArgs e)
        {
            EventTryCatch(delegate
            {
                // サウンド再生中は操作を不可にする
                EnableControlForSound(false);
            });
        }

        /// <summary>
        /// Runs when playback ends, by itself or by StopPlaying, and unlocks the controls.
        /// </summary>
        void cSoundPlayCmp1_SoundStop(object sender, EventArgs e)
        {
            EventTryCatch(delegate
            {
                // サウンド終了の場合もコントロールを有効化
                EnableControlForSound(true);
            });
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Compares start, end and message with their Old columns as strings, treating null as
        /// empty. For example start "09:00" against old "09:00" and end "10:00" against an empty
        /// old value reports a change.
        /// </summary>
        private bool isChangeValue(int rowIndex)
        {
            // 時刻と音声に何か変更があったら変更ありとする
            bool bRet = true;
            MethodTryCatch(delegate
            {
                string StartTime = dgvStepList.Rows[rowIndex].Cells[colStart.Index].Value == null ? string.Empty : dgvStepList.Rows[rowIndex].Cells[colStart.Index].Value.ToString();
                string StartTimeOld = dgvStepList.Rows[rowIndex].Cells[colStartOld.Index].Value == null ? string.Empty : dgvStepList.Rows[rowIndex].Cells[colStartOld.Index].Value.ToString();
                // Returning from the delegate at the first difference leaves bRet true; only a row
                // with all three values equal reaches bRet = false.
                if (StartTime != StartTimeOld) return;

                string EndTime = dgvStepList.Rows[rowIndex].Cells[colEnd.Index].Value == null ? string.Empty : dgvStepList.Rows[rowIndex].Cells[colEnd.Index].Value.ToString();
                string EndTimeOld = dgvStepList.Rows[rowIndex].Cells[colEndOld.Index].Value == null ? string.Empty : dgvStepList.Rows[rowIndex].Cells[colEndOld.Index].Value.ToString();
                if (EndTime != EndTimeOld) return;

                string MessageChannel = dgvStepList.Rows[rowIndex].Cells[colMessage.Index].Value == null ? string.Empty : dgvStepList.Rows[rowIndex].Cells[colMessage.Index].Value.ToString();
                string MessageChannelOld = dgvStepList.Rows[rowIndex].Cells[colMessageOld.Index].Value == null ? string.Empty : dgvStepList.Rows[rowIndex].Cells[colMessageOld.Index].Value.ToString();
                if (MessageChannel != MessageChannelOld) return;

                bRet = false;
            });
            return bRet;
        }

        /// <summary>
        /// Walks from ctrl up through its parents, ctrl itself included; true if any of them has
        /// the given Name. For example the grid's editing text box is a child of dgvStepList, so it
        /// matches; a null ctrl gives false.
        /// </summary>
        private bool CheckExistsParentControl(System.Windows.Forms.Control ctrl, string name)
        {
            bool result = false;
            MethodTryCatch(delegate
            {
                for (System.Windows.Forms.Control tmp = ctrl; tmp != null; tmp = tmp.Parent)
                {
                    if (tmp.Name == name)
                    {
                        result = true;
                        return;
                    }
                }
            });
            return result;
        }

        /// <summary>
        /// Must stay matched with RemoveEventHandleStepList: the Shown handler attaches once and
        /// RefreshForm detaches and reattaches, so an extra attach would run every grid handler
        /// twice.
        /// </summary>
        private void AddEventHandleStepList()
        {
            MethodTryCatch(delegate
            {
                this.dgvStepList.CellEndEdit += new DataGridViewCellEventHandler(this.stepList_CellEndEdit);
                this.dgvStepList.CellEnter += new DataGridViewCellEventHandler(this.stepList_CellEnter);
                this.dgvStepList.CurrentCellChanged += new EventHandler(this.stepList_CurrentCellChanged);
                this.dgvStepList.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.stepList_EditingControlShowing);
                this.dgvStepList.RowEnter += new DataGridViewCellEventHandler(this.stepList_RowEnter);
                this.dgvStepList.RowValidating += new DataGridViewCellCancelEventHandler(this.stepList_RowValidating);
                this.dgvStepList.CellValidating += new DataGridViewCellValidatingEventHandler(this.stepList_CellValidating);
                this.dgvStepList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.stepList_RowPostPaint);
                this.dgvStepList.SelectionChanged += new EventHandler(this.dgvStepList_SelectionChanged);
            });
        }

        private void RemoveEventHandleStepList()
        {
            MethodTryCatch(delegate
            {
                this.dgvStepList.CellEndEdit -= new DataGridViewCellEventHandler(this.stepList_CellEndEdit);
                this.dgvStepList.CellEnter -= new DataGridViewCellEventHandler(this.stepList_CellEnter);
                this.dgvStepList.CurrentCellChanged -= new EventHandler(this.stepList_CurrentCellChanged);
                this.dgvStepList.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(this.stepList_EditingControlShowing);
                this.dgvStepList.RowEnter -= new DataGridViewCellEventHandler(this.stepList_RowEnter);
                this.dgvStepList.RowValidating -= new DataGridViewCellCancelEventHandler(this.stepList_RowValidating);
                this.dgvStepList.CellValidating -= new DataGridViewCellValidatingEventHandler(this.stepList_CellValidating);
                this.dgvStepList.RowPostPaint -= new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.stepList_RowPostPaint);
                this.dgvStepList.SelectionChanged -= new EventHandler(this.dgvStepList_SelectionChanged);
            });
        }

        /// <summary>
        /// Puts a row's start, end and message back to their Old values, discarding unsaved edits;
        /// the Old cells themselves are never changed here.
        /// </summary>
        private void UndoStepListCurrentStep(int rowIndex)
        {
            MethodTryCatch(delegate
            {
                this.dgvStepList.Rows[rowIndex].Cells[this.colStart.Index].Value = this.dgvStepList.Rows[rowIndex].Cells[this.colStartOld.Index].Value;
                this.dgvStepList.Rows[rowIndex].Cells[this.colEnd.Index].Value = this.dgvStepList.Rows[rowIndex].Cells[this.colEndOld.Index].Value;
                this.dgvStepList.Rows[rowIndex].Cells[this.colMessage.Index].Value = this.dgvStepList.Rows[rowIndex].Cells[this.colMessageOld.Index].Value;
            });
        }

        /// <summary>
        /// Start time text of a row, or an empty string when the cell is empty;
        /// HourMinuteToRowIndex then fails on it in SetTimeForStepList.
        /// </summary>
        private string getStartHourTime(int rowIndex)
        {
            string result = String.Empty;
            MethodTryCatch(delegate
            {
                if (this.dgvStepList.Rows[rowIndex].Cells[this.colStart.Index].Value != null)
                {
                    result = this.dgvStepList.Rows[rowIndex].Cells[this.colStart.Index].Value.ToString();

                }
            });

            return result;
        }

        /// <summary>
        /// End time text of a row, or an empty string when the cell is empty.
        /// </summary>
        private string getEndHourTime(int rowIndex)
        {
            string result = String.Empty;
            MethodTryCatch(delegate
            {
                if (this.dgvStepList.Rows[rowIndex].Cells[this.colEnd.Index].Value != null)
                {
                    result = this.dgvStepList.Rows[rowIndex].Cells[this.colEnd.Index].Value.ToString();

                }
            });

            return result;
        }

        /// <summary>
        /// Returns the StepIndex in the hidden colIndex cell; -1 for row index -1, so callers can
        /// pass "no current row" directly.
        /// </summary>
        private int GetStepIndexStepList(int rowIndex)
        {
            int result = -1;
            MethodTryCatch(delegate
            {
                if (rowIndex == -1)
                {
                    return;
                }
                result = (int)this.dgvStepList.Rows[rowIndex].Cells[this.colIndex.Index].Value;
            });
            return result;
        }

        private void SelectStepListStepByStepIndex(int stepIndex)
        {
            MethodTryCatch(delegate
            {
                // Scans every grid row for the one whose hidden colIndex holds this StepIndex.
                var matchRow = from DataGridViewRow x in this.dgvStepList.Rows where (int)x.Cells[colIndex.Name].Value == stepIndex select x;
                DataGridViewRow row = matchRow.FirstOrDefault();
                if (row != null)
                {
                    // Moving only when the row differs keeps a graph-to-grid update from raising
                    // CurrentCellChanged again for the row that is already current.
                    if (this.dgvStepList.CurrentRow == null || this.dgvStepList.CurrentRow.Index != row.Index)
                    {
                        this.dgvStepList.CurrentCell = row.Cells[this.colStart.Index];
                    }
                }
            });
        }


        private void SelectStepListNonSetRow()
        {
            // Relies on _ListStep holding at least one step that ends at 24:00, since First() is
            // taken. The row after that step is the first one not yet set.
            var matchRow = from x in this._ListStep where x.EndHour == 24 && x.EndMinute == 0 select x;

            int rowindex = matchRow.First().StepIndex + 1;

            // カレントを未設定の行へ変更
            if (rowindex == 25)
            {
                this.dgvStepList.Rows[24].Cells[this.colRowIndex.Index].Selected = true;
            }
            else
            {
                this.dgvStepList.Rows[rowindex].Cells[this.colRowIndex.Index].Selected = true;
            }

        }

        private void EnableControlForSound(bool enabled)
        {
            MethodTryCatch(delegate
            {
                // The player control is left out, so it stays usable while everything else is
                // locked.
                this.grpHeader.Enabled = enabled;
                this.grpStep.Enabled = enabled;
                this.uctPatternList.Enabled = enabled;
                this.btnMessageName.Enabled = enabled;
                this.btnClose.Enabled = enabled;
            });
        }

        private void SetTimeForStepList(int rowIndex, int colIndex, string text)
        {
            // Converts the typed time into a graph row index and asks the graph to move one edge
            // of the step. Callers pass only the start or end column. Text that
            // HourMinuteToRowIndex rejects, as out of range or incomplete, changes nothing.
            MethodTryCatch(delegate
            {
                int startTime = -1;
                int endTime = -1;
                int time = -1;

                // 時刻が範囲外は処理しない
                if (colIndex == this.colStart.Index && !Utility.HourMinuteToRowIndex(text, ref time, TimeDiv.Start))
                {
                    return;
                }

                if (colIndex == this.colEnd.Index && !Utility.HourMinuteToRowIndex(text, ref time, TimeDiv.End))
                {
                    return;
                }

                AdjustMode adjMode = AdjustMode.NewStepSelect;

                // With a graph selection, only the edited edge moves: for the start column
                // startTime is the selection's start row, for the end column it is the selection's
                // end row, and endTime is the new time in both cases.
                if (this._Logic.isSelectPatternList(this._ListPattern) == true)
                {
                    if (colIndex == this.colStart.Index)
                    {
                        adjMode = AdjustMode.Start;
                        startTime = this.uctPatternList.GetSelectStartRowIndex();
                        endTime = time;
                    }
                    else if (colIndex == this.colEnd.Index)
                    {
                        adjMode = AdjustMode.End;
                        startTime = this.uctPatternList.GetSelectEndRowIndex();
                        endTime = time;
                    }
                }
                else
                {
                    // Without a graph selection, both ends are read from this grid row and the
                    // graph gets a new step range; if the other end is empty or out of range
                    // nothing happens.
                    if (colIndex == this.colStart.Index)
                    {
                        int endTimeRowIndex = -1;
                        if (!Utility.HourMinuteToRowIndex(this.getEndHourTime(rowIndex), ref endTimeRowIndex, TimeDiv.End))
                        {
                            return;
                        }
                        startTime = time;
                        endTime = endTimeRowIndex;
                    }
                    else if (colIndex == this.colEnd.Index)
                    {
                        int startTimeRowIndex = -1;
                        if (!Utility.HourMinuteToRowIndex(this.getStartHourTime(rowIndex), ref startTimeRowIndex, TimeDiv.Start))
                        {
                            return;
                        }
                        startTime = startTimeRowIndex;
                        endTime = time;
                    }
                }

                // The graph is addressed by StepIndex, not by grid row, and AdjustTrigger.StepList
                // marks the change as coming from this grid.
                int stepIndex = this.GetStepIndexStepList(rowIndex);
                // ステップ時間調整
                this.uctPatternList.AdjustStepTime(stepIndex, adjMode, startTime, endTime, AdjustTrigger.StepList);
            });
        }

        /// <summary>
        /// Paints the swatch column from each row's hidden colour value. The value is unpacked with
        /// red in the low byte, green in the next and blue in the third: 0x0000FF gives pure red,
        /// 0xFF0000 pure blue. Setting SelectionBackColor too keeps the swatch visible on the
        /// selected row.
        /// </summary>
        public void SetColorStepList()
        {
            MethodTryCatch(delegate
            {
                foreach (DataGridViewRow row in this.dgvStepList.Rows)
                {
                    if(row.Cells[this.colColor.Index].Value != null)
                    {
                        int color = (int)row.Cells[this.colColor.Index].Value;
                        byte blue = (byte)((color & 0xff0000) >> 16);
                        byte green = (byte)((color & 0x00ff00) >> 8);
                        byte red = (byte)(color & 0x0000ff);
                        Color colorBack = Color.FromArgb(255, red, green, blue);
                        row.Cells[this.colColorDisp.Index].Style.BackColor = colorBack;
                        row.Cells[this.colColorDisp.Index].Style.SelectionBackColor = colorBack;
                    }
                }
            });
        }


        private void RefreshForm(int? hour = null, int? minute = null)
        {
            MethodTryCatch(delegate
            {
                // フォーム描画中は、イベントハンドラを呼び出さないようにする
                this.RemoveEventHandleStepList();
                this.uctPatternList.RemoveEventHandle();

                // ステップ情報、パターン情報が切り替わる為、再取得
                this._DayStep = this.Logic.GetDayStepInfo(this.GroupId, this.PatternNo);
                this._ListStep = this.Logic.GetStepListData(this._DayStep, this.GroupId, this.PatternNo);
                this._ListStep = this.Logic.AddEmpRowToStepList(this._ListStep);
                this._ListPattern = this.Logic.GetPatternListData(this._ListStep);

                this.uctPatternList.ListPattern = this._ListPattern;
                this.uctPatternList.ListStep = this._ListStep;
                this.uctPatternList.DispPatternList();

                this.dgvStepList.DataSource = new BindingList<DgvStepList>(this._ListStep);

                this.AddEventHandleStepList();
                this.uctPatternList.AddEventHandle();

                if (hour != null && minute != null)
                {

                    // With a time given, picks the step whose start, compared through
                    // HourMinuteToTimeInt, is the latest not after that time, and uses its
                    // StepIndex as the grid row index. This finds the registered step even after
                    // its position among the steps changed.
                    this._CurrentStepListRowIndex = (from x in this._ListStep
                                                  where x.StartHour != null &&
                                                        x.StartMinute != null &&
                                                        (Utility.HourMinuteToTimeInt((int)x.StartHour, (int)x.StartMinute) <= Utility.HourMinuteToTimeInt((int)hour, (int)minute))
                                                  orderby Utility.HourMinuteToTimeInt((int)x.StartHour, (int)x.StartMinute) descending
                                                  select x).FirstOrDefault().StepIndex;

                    this.dgvStepList.CurrentCell = this.dgvStepList.Rows[this._CurrentStepListRowIndex].Cells[this.colStart.Index];
                }
                else
                {
                    // Without a time no row is current, which is what btnDelete_Click expects
                    // before selecting the first unset row.
                    this._CurrentStepListRowIndex = -1;
                    this.dgvStepList.CurrentCell = null;
                }
                this.uctPatternList.ClearSelection();
                this.uctPatternList.SelectPatternListStepByStepIndex(this._CurrentStepListRowIndex);
                this.uctPatternList.ClearSelStartEnd();
                this.uctPatternList.SetSelStartEnd();
                this.uctPatternList.SetColor();

                if (this._CurrentStepListRowIndex != -1)
                {
                    // EditStepIndex is set only when a row was chosen; with no current row the
                    // graph keeps whatever index it held.
                    this.uctPatternList.EditStepIndex = this.GetStepIndexStepList(this._CurrentStepListRowIndex);
                }

                // Needed after every rebind, because the rebuilt rows do not keep the swatch
                // styles set on the old ones.
                this.SetColorStepList();

                if (this.dgvStepList.CurrentCell == null)
                {
                    // No current cell means no message to play, so the player is reset to channel
                    // 0.
                    this.uctSoundPlayCmp.MessageChannel = 0;
                }

                // Reloaded last, so channel names changed in frmChannelEdit show in the message
                // column.
                this.colMessage.DataSource = this.Logic.GetMessageListForCombo();
            });
        }

    }
}
