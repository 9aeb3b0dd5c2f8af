/*
 * Combines a selection list, a drag list and a time scale into one pattern-editing control. Calls
 * from the parent form are passed on to both lists, and events from the lists are raised again as
 * this control's own events. The parent sets ListPattern and ListStep first, then calls
 * DispPatternList, which binds both lists to one shared BindingSource plus a second source holding
 * every tenth row. AddEventHandle and RemoveEventHandle pass FormKbn.PATTERN_EDIT to the selection
 * list and are meant to be used as a pair. A mouse-up in either list refreshes and recolors the
 * other list and clears both selections before the event goes up to the parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.DisplayInterface;
using TS_500PC.Share;
using static TS_500PC.Base.ProgramBase;

namespace TS_500PC.Control
{
    public class CPatternList : ctlBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CPatternList()
        {
            // The child lists exist only after InitializeComponent has run, so the action mode
            // must be set on the selection list after this call, not before it.
            InitializeComponent();
            //アクティブ時にパターンを表示
            this.uctPatternSelectList._ActionMode = _stInitSelect.ActMode;
        }
        #endregion // コンストラクタ

        #region 外部参照

        /// <summary>
        /// ステップリスト
        /// </summary>
        public List<DgvStepList> ListStep
        {
            get
            {
                return this._ListStep;
            }
            set
            {
                // The value is only stored here; the child lists receive it on the next
                // DispPatternList call.
                this._ListStep = value;
            }
        }

        /// <summary>
        /// パターンリスト
        /// </summary>
        public List<DgvPatternList> ListPattern
        {
            get
            {
                return this._ListPattern;
            }
            set
            {
                // Only stored here; the lists do not see the new list until DispPatternList runs
                // again, because it fills both binding sources from this field and takes a new
                // snapshot of every tenth row.
                this._ListPattern = value;
            }
        }

        /// <summary>
        /// 選択位置列インデックスを取得、設定
        /// </summary>
        public int EditStepIndex
        {
            get
            {
                // Only the drag list holds this value; the selection list keeps its own
                // EditStepIndex, which this property neither reads nor writes.
                return this.uctPatternDragList.EditStepIndex;
            }
            set
            {
                this.uctPatternDragList.EditStepIndex = value;
            }
        }

        /// <summary>
        /// ステップ行非選択状態
        /// </summary>
        public bool CancelStepSelect
        {
            get
            {
                // The value is read from the selection list alone. It matches the drag list only
                // while both are set through this property's setter.
                return this.uctPatternSelectList._CancelStepSelect;
            }
            set
            {
                //断面リスト
                this.uctPatternSelectList._CancelStepSelect = value;
                //パターンリスト
                this.uctPatternDragList._CancelStepSelect = value;
            }
        }
        #endregion // 外部参照

        #region 内部変数
        /// <summary>
        /// パターンリスト
        /// </summary>
        private List<DgvPatternList> _ListPattern;

        /// <summary>
        /// ステップリスト
        /// </summary>
        private List<DgvStepList> _ListStep;

        /// <summary>
        /// パターンリストバインド変数
        /// </summary>
        BindingSource bindingSource = new BindingSource();

        /// <summary>
        /// パターンリスト10列 バインド変数
        /// </summary>
        BindingSource bindingSource10 = new BindingSource();
        #endregion // 内部変数

        #region イベント

        #region セルマウスアップイベント

        /// <summary>
        /// マウスアップイベントを発生させる
        /// </summary>
        [Browsable(true)]
        protected virtual void OnCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            //イベントハンドラが何も登録されていない時は、nullが返される
            DataGridViewCellMouseEventHandler handler = CellMouseUp;

            //イベントハンドラの呼び出しをする
            //コントロール側で登録している、パターンリストのp_PatternListor_CellMouseClickイベントをコールする
            if (handler != null)
            {
                // The sender passed on is this control, not the child list, so subscribers cannot
                // tell which list produced the mouse-up.
                handler(this, e);
            }
        }

        /// <summary>
        /// マウスアップイベントの実態
        /// 親フォーム側のシーケンスから登録使用される
        /// デリゲート宣言とは型を合わせること
        /// </summary>
        /// <remarks>
        /// ctlSelectにて、CellMouseUp発行時は、uctMain側の
        /// ctlSelect_CellMouseUpがイベントとして補足できない（On~Eventでも不可だった）
        /// これによって、モードチェンジイベントが発生させることができない
        /// そのため、一度画面GUI側でイベントを補足し、
        /// パターンの画面操作関わる、モードチェンジイベントを発生させる
        /// </remarks>
        public event DataGridViewCellMouseEventHandler CellMouseUp;
        #endregion // セルマウスアップイベント

        #region セルマウスダウンイベント

        /// <summary>
        /// マウスクリックイベントを発生させる
        /// </summary>
        [Browsable(true)]
        protected virtual void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //イベントハンドラが何も登録されていない時は、nullが返される
            DataGridViewCellMouseEventHandler handler = CellMouseClick;

            //イベントハンドラの呼び出しをする
            //コントロール側で登録している、パターンリストのp_PatternListor_CellMouseClickイベントをコールする
            if (handler != null)
            {
                // As with mouse-up, the sender passed on is this control and not the list that was
                // clicked.
                handler(this, e);
            }
        }

        /// <summary>
        /// マウスクリックイベントの実態
        /// 親フォーム側のシーケンスから登録使用される
        /// デリゲート宣言とは型を合わせること
        /// </summary>
        /// <remarks>
        /// ctlSelectにて、CellMouseUp発行時は、uctMain側の
        /// ctlSelect_CellMouseUpがイベントとして補足できない（On~Eventでも不可だった）
        /// これによって、モードチェンジイベントが発生させることができない
        /// そのため、一度画面GUI側でイベントを補足し、
        /// パターンの画面操作関わる、モードチェンジイベントを発生させる
        /// </remarks>
        public event DataGridViewCellMouseEventHandler CellMouseClick;

        /// <summary>
        /// 選択位置リストのセルマウスダウン
        /// </summary>
        private void patternSelectList1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EventTryCatch(() =>
            {
                // The designer wires this handler to the selection list's CellMouseDown, so
                // CellMouseClick is raised on mouse-down. The selection list's edit index is first
                // copied into the drag list through the EditStepIndex setter, so both lists agree
                // before the parent reacts.
                this.EditStepIndex = this.uctPatternSelectList.EditStepIndex;
                OnCellMouseClick(sender, e);
            }
            );
        }
        #endregion // セルマウスダウンイベント

        #region パターンリスト単独編集

        /// <summary>
        /// 選択位置列ドラッグ選択インデックスが変更された時のイベントハンドラー
        /// </summary>
        [Browsable(true)]
        protected void OnEditStepIndexChanged(EventArgs e)
        {
            // The delegate is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null to invoke.
            EventHandler handler = this.EditStepIndexChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// 選択位置列ドラッグ選択インデックスが変更された時のイベントハンドラー
        /// </summary>
        /// <remarks>
        /// ctlSelectにて、CellMouseUp発行時は、uctMain側の
        /// ctlSelect_CellMouseUpがイベントとして補足できない（On~Eventでも不可だった）
        /// これによって、モードチェンジイベントが発生させることができない
        /// そのため、一度画面GUI側でイベントを補足し、
        /// パターンの画面操作関わる、モードチェンジイベントを発生させる
        /// </remarks>
        public event EventHandler EditStepIndexChanged;

        /// <summary>
        /// 選択位置列ドラッグ選択インデックスが変更された時のイベントハンドラー
        /// </summary>
        private void patternDragList1_EditStepIndexChanged(object sender, EventArgs e)
        {
            // Index changes from both child lists arrive through the one EditStepIndexChanged
            // event with this control as sender, so a subscriber must read EditStepIndex and not
            // the sender.
            EventTryCatch(() => OnEditStepIndexChanged(e));
        }

        /// <summary>
        /// 選択位置列ドラッグ選択インデックスが変更された時のイベントハンドラー
        /// </summary>
        private void patternSelectList1_EditStepIndexChanged(object sender, EventArgs e)
        {
            // Same path as the drag-list handler; either list's change reaches the parent the same
            // way.
            EventTryCatch(() => OnEditStepIndexChanged(e));
        }
        #endregion // パターンリスト単独編集

        #region パターンリスト共通編集

        #region メニューデリートクリック

        /// <summary>
        /// 削除メニュークリックイベントを発生させる
        /// </summary>
        [Browsable(true)]
        protected virtual void OnMenuDeleteClick(EventArgs e)
        {
            //イベントハンドラが何も登録されていない時は、nullが返される
            EventHandler handler = MenuDeleteClick;

            //イベントハンドラの呼び出しをする
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 削除メニュークリックイベントの実態
        /// 親フォーム側のシーケンスから登録使用される
        /// デリゲート宣言とは型を合わせること
        /// </summary>
        /// <remarks>
        /// ctlSelectにて、CellMouseUp発行時は、uctMain側の
        /// ctlSelect_CellMouseUpがイベントとして補足できない（On~Eventでも不可だった）
        /// これによって、モードチェンジイベントが発生させることができない
        /// そのため、一度画面GUI側でイベントを補足し、
        /// パターンの画面操作関わる、モードチェンジイベントを発生させる
        /// </remarks>
        public event EventHandler MenuDeleteClick;

        /// <summary>
        /// メニューデリートクリック
        /// </summary>
        private void patternSelectList1_MenuDeleteClick(object sender, EventArgs e)
        {
            // Only the selection list raises a delete-menu event; the drag list has no such
            // handler wired.
            EventTryCatch(() => OnMenuDeleteClick(e));
        }
        #endregion // メニューデリートクリック

        #region ステップ行選択要求

        /// <summary>
        /// ステップ行選択要求イベントを発生させる
        /// </summary>
        [Browsable(true)]
        protected virtual void OnStepSelectCheckRequest(object sender, EventArgs e)
        {
            EventHandler handler = this.StepSelectCheckRequest;
            if (handler != null)
            {
                // Unlike the other relays, this passes on the original sender, so the parent can
                // see which child list asked for the step-row check.
                handler(sender, e);
            }
        }

        /// <summary>
        /// ステップ行選択要求イベントの実態
        /// 親フォーム側のシーケンスから登録使用される
        /// デリゲート宣言とは型を合わせること
        /// </summary>
        /// <remarks>
        /// ctlSelectにて、CellMouseUp発行時は、uctMain側の
        /// ctlSelect_CellMouseUpがイベントとして補足できない（On~Eventでも不可だった）
        /// これによって、モードチェンジイベントが発生させることができない
        /// そのため、一度画面GUI側でイベントを補足し、
        /// パターンの画面操作関わる、モードチェンジイベントを発生させる
        /// </remarks>
        public event EventHandler StepSelectCheckRequest;

        /// <summary>
        /// 選択位置リストのステップ行選択要求
        /// </summary>
        private void uctPatternSelectList_StepSelectCheckRequest(object sender, EventArgs e)
        {
            // Here the sender is the selection list, which is passed through unchanged.
            EventTryCatch(() => OnStepSelectCheckRequest(sender, e));
        }

        /// <summary>
        /// パターン部のステップ行選択要求
        /// </summary>
        private void uctPatternDragList_StepSelectCheckRequest(object sender, EventArgs e)
        {
            // Here the sender is the drag list, which is passed through unchanged.
            EventTryCatch(() => OnStepSelectCheckRequest(sender, e));
        }
        #endregion // ステップ行選択要求

        #endregion // パターンリスト共通編集

        #endregion // イベント

        #region 公開メソッド

        /// <summary>
        /// パターンリスト表示
        /// </summary>
        public void DispPatternList()
        {
            MethodTryCatch(() =>
            {
                // Both lists are reset to their default layout before any data is assigned. The
                // selection list is fixed to SINGLE use mode, the same mode the designer sets.
                this.uctPatternDragList.SetDefalutPatternList(); // パターンリスト初期表示
                this.uctPatternSelectList.SetDefalutPatternList(CPatternSelectList.UseModeType.SINGLE);
                // The same step list instance goes to both lists, so changes made through one list
                // are visible to the other.
                this.uctPatternDragList.ListStep = this._ListStep;
                this.uctPatternSelectList.ListStep = this._ListStep;
                // Both lists bind to this single BindingSource, so they share its current position
                // and list-change notifications.
                this.bindingSource.DataSource = this._ListPattern;
                // Keeps only rows whose RowIndex is a multiple of ten; for example, RowIndex 0, 10
                // and 20 are kept and 5 is not. ToList takes a snapshot, and ListPattern must not
                // be null at this point, because Where throws on a null source.
                this.bindingSource10.DataSource = this._ListPattern.Where(x => x.RowIndex % 10 == 0).ToList();
                this.uctPatternDragList.DataSource = this.bindingSource;
                this.uctPatternSelectList.DataSource = this.bindingSource;
                this.uctPatternDragList.DataSource10 = this.bindingSource10;
                this.uctPatternSelectList.DataSource10 = this.bindingSource10;
                //工程リストの基本表示指示 「処理描画」
                this.uctPatternDragList.DispPatternList();
                //工程リストの基本表示指示 「エリア選択」
                this.uctPatternSelectList.DispPatternList();
                //工程リストの背景色
                this.uctPatternDragList.SetColor();
                // Colors are applied only after both lists have drawn their data, so the coloring
                // works on populated rows.
                this.uctPatternSelectList.SetColor();
                //選択位置列ヘッダテキスト
                this.uctPatternSelectList.SetRowIndexColHeaderText("案内メッセージ");
            }
            );
        }

        /// <summary>
        /// コントロールのイベントハンドラー登録
        /// </summary>
        public void AddEventHandle()
        {
            MethodTryCatch(() =>
            {
                // The drag list registers without an argument; the selection list registers its
                // handlers for the pattern-edit form kind. Calling this twice without
                // RemoveEventHandle in between runs the children's registration twice.
                this.uctPatternDragList.AddEventHandle();
                this.uctPatternSelectList.AddEventHandle(FormKbn.PATTERN_EDIT);
            }
            );
        }

        /// <summary>
        /// コントロールのイベントハンドラー削除
        /// </summary>
        public void RemoveEventHandle()
        {
            MethodTryCatch(() =>
            {
                // This mirrors AddEventHandle with the same form kind, so the handlers the
                // selection list removes match the ones it added.
                this.uctPatternDragList.RemoveEventHandle();
                this.uctPatternSelectList.RemoveEventHandle(FormKbn.PATTERN_EDIT);
            }
            );
        }

        /// <summary>
        /// パターンリスト選択選択解除
        /// </summary>
        public void ClearAllSelect()
        {
            // Unlike ClearSelection, this also resets each list's drag start and end indices. A
            // later SetSelStartEnd therefore starts from an empty range.
            MethodTryCatch(() =>
            {
                // ドラッグ選択の解除
                this.uctPatternDragList.ClearSelect();

                // ドラッグ選択始点、終点インデックスもクリア
                this.uctPatternDragList.ClearSelStartEnd();

                // エリア選択の解除
                this.uctPatternSelectList.ClearSelect();

                // 選択始点、終点インデックスもクリア
                this.uctPatternSelectList.ClearSelStartEnd();
            }
            );
        }

        /// <summary>
        /// パターンリストのステップをステップのインデックスから選択する
        /// </summary>
        public void SelectPatternListStepByStepIndex(int stepIndex)
        {
            // -1 means no step. That case clears the highlighted cells in both lists but, unlike
            // ClearAllSelect, keeps the stored start and end indices.
            MethodTryCatch(() =>
            {
                // ステップインデックスが-1以外の時に選択する
                if (stepIndex != -1)
                {
                    // ドラッグ選択
                    this.uctPatternDragList.SelectStepByStepIndex(stepIndex);

                    // エリア選択
                    this.uctPatternSelectList.SelectStepByStepIndex(stepIndex);
                }
                else
                // ステップインデックスが-1の時は全て解除する
                {
                    // ドラッグ選択の解除
                    this.uctPatternDragList.ClearSelect();

                    // エリア選択の解除
                    this.uctPatternSelectList.ClearSelect();
                }
            }
            );
        }

        /// <summary>
        /// ドラッグ状態の初期化
        /// </summary>
        public void ClearSelStartEnd()
        {
            // Only the stored start and end indices are reset here; the visible cell selection is
            // left as it is.
            MethodTryCatch(() =>
            {
                // ドラッグ選択の解除
                this.uctPatternDragList.ClearSelStartEnd();

                // エリア選択の解除
                this.uctPatternSelectList.ClearSelStartEnd();
            }
            );
        }

        /// <summary>
        /// ドラッグ状態のパターンリスト選択
        /// </summary>
        public void SetSelStartEnd()
        {
            // Both lists apply their selection state in the same order as ClearSelStartEnd resets
            // it: drag list first, then the selection list.
            MethodTryCatch(() =>
            {
                // ドラッグ選択状態のセット
                this.uctPatternDragList.SetSelStartEnd();

                // エリア選択状態のセット
                this.uctPatternSelectList.SetSelStartEnd();
            }
            );
        }

        /// <summary>
        /// パターンリスト背景色の設定
        /// </summary>
        public void SetColor()
        {
            // The background colors of both lists are redrawn from their current data.
            MethodTryCatch(() =>
            {
                // ドラッグ選択
                this.uctPatternDragList.SetColor();

                // エリア選択
                this.uctPatternSelectList.SetColor();
            }
            );
        }

        /// <summary>
        /// ドラッグ始点行インデックスの取得
        /// </summary>
        public int GetSelectStartRowIndex()
        {
            // The value starts at -1 and stays -1 unless the drag list's call completes and
            // assigns it; only the drag list is asked, never the selection list.
            int result = -1;
            MethodTryCatch(() =>
            {
                result = this.uctPatternDragList.GetSelectStartRowIndex();
            }
            );
            return result;
        }

        /// <summary>
        /// ドラッグ終点行インデックスの取得
        /// </summary>
        public int GetSelectEndRowIndex()
        {
            // This has the same -1 default as the start index and also comes from the drag list
            // alone.
            int result = -1;
            MethodTryCatch(() =>
            {
                result = this.uctPatternDragList.GetSelectEndRowIndex();
            }
            );
            return result;
        }

        /// <summary>
        /// パターンリストの時刻調整
        /// </summary>
        public void AdjustStepTime(int stepIndex, AdjustMode mode, int beforeRowIndex, int afterRowIndex, AdjustTrigger trigger)
        {
            // Only the drag list changes step times. Because the selection list reads the same
            // bound rows, it is only recolored afterwards to show the new times.
            MethodTryCatch(() =>
            {
                // パターン部の時刻調整
                this.uctPatternDragList.AdjustStepTime(stepIndex, mode, beforeRowIndex, afterRowIndex, trigger);
                this.uctPatternSelectList.SetColor();
            }
            );
        }

        /// <summary>
        /// パターンリスト選択選択解除
        /// </summary>
        public void ClearSelection()
        {
            // This clears only the highlighted cells in both lists; the drag start and end indices
            // stay, which is the difference from ClearAllSelect.
            MethodTryCatch(() =>
            {
                // パターン部
                this.uctPatternDragList.ClearSelection();

                // 選択位置
                this.uctPatternSelectList.ClearSelection();
            }
            );
        }
        #endregion // 公開メソッド

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This is the left list, at x=39, which raises mouse, edit-index, delete-menu and
        /// step-check events.
        /// </summary>
        private CPatternSelectList uctPatternSelectList;
        /// <summary>
        /// This is the time scale at the left edge. Apart from its layout, no code here calls it.
        /// </summary>
        private CTimeRowHeader uctTimeRowHeader;
        /// <summary>
        /// This is the narrow list at x=190. Its mouse-up, edit-index and step-check events are
        /// relayed.
        /// </summary>
        private CPatternDragList uctPatternDragList;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent. The child lists are added to Controls,
            // and their disposal is left to the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネントデザイナーで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uctPatternSelectList = new TS_500PC.Control.CPatternSelectList();
            this.uctTimeRowHeader = new TS_500PC.Control.CTimeRowHeader();
            this.uctPatternDragList = new TS_500PC.Control.CPatternDragList();
            this.SuspendLayout();
            // 
            // uctPatternSelectList
            // 
            this.uctPatternSelectList.EditStepIndex = -1;
            this.uctPatternSelectList.IsOutputErrorLog = false;
            this.uctPatternSelectList.IsOutputTraceLog = false;
            this.uctPatternSelectList.ListPattern = null;
            this.uctPatternSelectList.ListPattern10 = null;
            this.uctPatternSelectList.ListStep = null;
            this.uctPatternSelectList.Location = new System.Drawing.Point(39, 0);
            this.uctPatternSelectList.MouseDownRowIndex = -1;
            this.uctPatternSelectList.MoveUp = TS_500PC.Base.MoveUpStatus.Non;
            this.uctPatternSelectList.MoveUpEndHour = 0;
            this.uctPatternSelectList.MoveUpEndMin = 0;
            this.uctPatternSelectList.MoveUpStartHour = 0;
            this.uctPatternSelectList.MoveUpStartMin = 0;
            this.uctPatternSelectList.Name = "uctPatternSelectList";
            this.uctPatternSelectList.Size = new System.Drawing.Size(151, 454);
            this.uctPatternSelectList.TabIndex = 0;
            this.uctPatternSelectList.UseType = TS_500PC.Control.CPatternSelectList.UseModeType.SINGLE;
            this.uctPatternSelectList.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.patternSelectList1_CellMouseUp);
            this.uctPatternSelectList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.patternSelectList1_CellMouseClick);
            this.uctPatternSelectList.EditStepIndexChanged += new System.EventHandler(this.patternSelectList1_EditStepIndexChanged);
            this.uctPatternSelectList.MenuDeleteClick += new System.EventHandler(this.patternSelectList1_MenuDeleteClick);
            this.uctPatternSelectList.StepSelectCheckRequest += new System.EventHandler(this.uctPatternSelectList_StepSelectCheckRequest);
            // 
            // uctTimeRowHeader
            // 
            this.uctTimeRowHeader.AutoSize = true;
            this.uctTimeRowHeader.LeftScale = false;
            this.uctTimeRowHeader.Location = new System.Drawing.Point(-4, 0);
            this.uctTimeRowHeader.Margin = new System.Windows.Forms.Padding(0);
            this.uctTimeRowHeader.Name = "uctTimeRowHeader";
            this.uctTimeRowHeader.RightScale = true;
            this.uctTimeRowHeader.Size = new System.Drawing.Size(56, 460);
            this.uctTimeRowHeader.TabIndex = 0;
            // 
            // uctPatternDragList
            // 
            this.uctPatternDragList.EditStepIndex = -1;
            this.uctPatternDragList.IsOutputErrorLog = false;
            this.uctPatternDragList.IsOutputTraceLog = false;
            this.uctPatternDragList.ListPattern = null;
            this.uctPatternDragList.ListPattern10 = null;
            this.uctPatternDragList.ListStep = null;
            this.uctPatternDragList.Location = new System.Drawing.Point(190, 0);
            this.uctPatternDragList.MouseDownRowIndex = -1;
            this.uctPatternDragList.Name = "uctPatternDragList";
            this.uctPatternDragList.Size = new System.Drawing.Size(45, 454);
            this.uctPatternDragList.TabIndex = 0;
            this.uctPatternDragList.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.patternDragList1_CellMouseUp);
            this.uctPatternDragList.EditStepIndexChanged += new System.EventHandler(this.patternDragList1_EditStepIndexChanged);
            this.uctPatternDragList.StepSelectCheckRequest += new System.EventHandler(this.uctPatternDragList_StepSelectCheckRequest);
            // 
            // CPatternList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.uctPatternSelectList);
            this.Controls.Add(this.uctPatternDragList);
            this.Controls.Add(this.uctTimeRowHeader);
            this.Name = "CPatternList";
            this.Size = new System.Drawing.Size(232, 458);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion // コンポーネントデザイナーで生成されたコード

        /// <summary>
        /// パターン部のセルマウスアップ
        /// </summary>
        private void patternDragList1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // After a mouse-up in the drag list, the selection list is refreshed and recolored so
            // it shows the change. Both selections are then cleared before the parent hears of it,
            // so the parent sees no highlighted cells.
            EventTryCatch(() =>
            {
                this.uctPatternSelectList.Refresh();
                this.uctPatternSelectList.SetColor();
                this.uctPatternSelectList.ClearSelection();
                this.uctPatternDragList.ClearSelection();
                OnCellMouseUp(sender, e);
            }
            );
        }

        /// <summary>
        /// 選択位置リストのセルマウスアップ
        /// </summary>
        private void patternSelectList1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // This is the mirror of the drag-list handler: here the drag list is refreshed and
            // recolored, and both selections are cleared before CellMouseUp is raised.
            EventTryCatch(() =>
            {
                this.uctPatternDragList.Refresh();
                this.uctPatternDragList.SetColor();
                this.uctPatternDragList.ClearSelection();
                this.uctPatternSelectList.ClearSelection();
                OnCellMouseUp(sender, e);
            }
            );
        }
        #endregion // Windows フォーム デザイナーで生成されたコード

    }
}
