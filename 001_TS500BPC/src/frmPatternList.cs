/*
 * Lists, names, copies and deletes the numbered daily schedule patterns (1 to 20) for the current
 * group. DispInfo loads the pattern and step lists through CPatternListLogic and caches them in
 * _DayPatternList and _DayStepList. It passes both lists to the multi-pattern user control and
 * binds the two number combo boxes. The selected pattern combo and the user control keep each
 * other in step through their change handlers. Copy, delete and register call the logic and then
 * rebuild the screen through RefreshInfo, after which button states are recomputed from the cached
 * lists. Navigation buttons set NextForm and close the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Entities;
using TS_500PC.Share;

namespace TS_500PC
{
    /// <summary>
    /// 日課パターンリストフォーム
    /// </summary>
    public class frmPatternList : frmScheduleBase
    {
        /// <summary>
        /// パターン情報
        /// </summary>
        private CPatternListLogic _Logic;

        /// <summary>
        /// コピー元日課パターン番号
        /// </summary>
        private int _PatternNoCopySource;

        /// <summary>
        /// コピー先日課パターン番号
        /// </summary>
        private int _PatternNoCopyDestination;

        /// <summary>
        /// 日課ステップ
        /// </summary>
        private List<T_DAYSTEP> _DayStepList;

        /// <summary>
        /// 日課パターン
        /// </summary>
        private List<T_DAYPATTERN> _DayPatternList;

        /// <summary>
        /// コピー元日課パターン番号
        /// </summary>
        public int PatternNoCopySource
        {
            // Filled by the copy button (from cmbPatternCopy) or by a drop on the user control,
            // just before CopyPattern reads it.
            get { return _PatternNoCopySource; }
            set { _PatternNoCopySource = value; }
        }

        /// <summary>
        /// コピー先日課パターン番号
        /// </summary>
        public int PatternNoCopyDestination
        {
            // Filled together with PatternNoCopySource. With the copy button it is the number
            // chosen in cmbPattern.
            get { return _PatternNoCopyDestination; }
            set { _PatternNoCopyDestination = value; }
        }

        /// <summary>
        /// パターン情報
        /// </summary>
        internal CPatternListLogic Logic
        {
            // Every data read and write on this screen goes through this object. The constructor
            // creates it.
            get { return this._Logic; }
            set { this._Logic = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmPatternList()
        {
            // The logic object is created here so it already exists when the Load handler calls
            // DispInfo.
            this.InitializeComponent();

            // ロジック
            this.Logic = new CPatternListLogic();
        }

        #region イベント処理、メソッド

        /// <summary>
        /// フォームロード
        /// </summary>
        private void frmPatternList_Load(object sender, EventArgs e)
        {
            // When NewSet is off, the form acts as a standalone editor. The back button moves to
            // x=776, where the hidden next button sits, and becomes a close button. DispInfo must
            // run before the two enable checks, because they read the cached lists and the bound
            // combo values. The user control's handlers are added last so that filling it does not
            // raise its events. The combo handlers are not attached until Shown.
            this.EventTryCatch(() =>
            {
                // 起動モードが新規情報登録でない場合
                if (!ProgramBase._stInitSelect.NewSet)
                {
                    /* ボタンの表示位置を変更する */
                    this.btnPrevious.Left = 776;

                    /* 表示名称を変更する */
                    this.btnPrevious.Text = "閉じる";

                    /* n/x表示を非表示にする */
                    this.btnNext.Visible = false;

                    /* タブ位置と指示文を非表示にする */
                    this.WizardVisible = false;

                    /* 日課パターン変更ボタンを表示する */
                    this.btnPatternSetting.Visible = true;
                }
                else
                {
                    /* ボタンの表示位置を変更する */
                    this.btnPrevious.Left = 12;

                    /* 表示名称を変更する */
                    this.btnPrevious.Text = "戻る";

                    /* n/x表示を表示する */
                    this.btnNext.Visible = true;

                    /* タブ位置と指示文を表示する */
                    this.WizardVisible = true;

                    /* 日課パターン変更ボタンを非表示する */
                    this.btnPatternSetting.Visible = false;
                }

                // グループ利用モードに応じたタイトル表記に変更
                if (ProgramBase._stInitSelect.GroupUse)
                {
                    this.Text = string.Format("スケジュール\u3000{0} : {1}", GroupId, GroupName);
                }
                else
                {
                    this.Text = "スケジュール";
                }

                // デフォルト値をセット
                this.uctMultiPatternList.DefaultSetting();

                // 画面の情報を設定
                this.DispInfo();

                // コピーボタン制御
                this.ControlEnableCopy();

                // 削除ボタン制御
                this.ControlEnableDelete();

                // ユーザーコントロールのイベントハンドルを追加する
                this.uctMultiPatternList.AddEventHandle();
            });
        }

        /// <summary>
        /// コピー元コンボボックス変更処理
        /// </summary>
        private void cmbPatternCopy_SelectedValueChanged(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                // The cast to int holds because SetPatternCommbo binds an int Key column as the
                // ValueMember. Copy is re-checked because it depends on the source number.
                this.txtPatternCopyName.Text = this.GetPatternName((int)this.cmbPatternCopy.SelectedValue);
                this.ControlEnableCopy();
            });
        }

        /// <summary>
        /// パターンコンボボックス変更処理
        /// </summary>
        private void cmbPattern_SelectedValueChanged(object sender, EventArgs e)
        {
            // A change of the main pattern updates the name box, the user control's PatternNo,
            // both button states and the drawn pattern, in that order.
            this.EventTryCatch(() =>
            {
                // パターン名
                this.cmbPatternName.Text = this.GetPatternName((int)this.cmbPattern.SelectedValue);

                // ユーザーコントロールに選択パターン番号を渡す
                this.uctMultiPatternList.PatternNo = (int)this.cmbPattern.SelectedValue;

                // コピーボタン制御
                this.ControlEnableCopy();

                // 削除ボタン制御
                this.ControlEnableDelete();

                // 現在のパターン表示
                this.uctMultiPatternList.ShowCurrentPattaern();
            });
        }

        /// <summary>
        /// フォーム表示
        /// </summary>
        private void frmPatternList_Shown(object sender, EventArgs e)
        {
            // Attaching the combo handlers only after the form is shown keeps the bindings made
            // during Load from running these handlers.
            this.EventTryCatch(() =>
            {
                // 画面のイベントハンドルを追加する
                this.AddEventHandle();
            });
        }

        /// <summary>
        /// ユーザーコントロール選択変更処理
        /// </summary>
        private void multiPatternList_SelectPatternChanged(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                // A selection made in the user control is pushed back to the main combo. If the
                // value differs and handlers are attached, cmbPattern_SelectedValueChanged then
                // refreshes the name and the buttons.
                this.cmbPattern.SelectedValue = this.uctMultiPatternList.PatternNo;
            });
        }

        /// <summary>
        /// ユーザーコントロールドロップ処理
        /// </summary>
        private void multiPatternList_DragDrop(object sender, EventArgs e)
        {
            // A drag between patterns in the user control runs the same sequence as the copy
            // button. Source and destination come from the control instead of the combos. Layout
            // is suspended so the reload inside CopyPattern and the redraw happen as one update.
            this.EventTryCatch(() =>
            {
                // ドラッグ＆ドロップ情報取得
                this.PatternNoCopySource = uctMultiPatternList.PatternNoCopySource;
                this.PatternNoCopyDestination = uctMultiPatternList.PatternNoCopyDestination;

                // ユーザーコントロールのレイアウト停止
                this.uctMultiPatternList.SuspendLayout();

                // パターンコピー
                this.CopyPattern();

                // コピーボタン制御
                this.ControlEnableCopy();

                // 削除ボタン制御
                this.ControlEnableDelete();

                // 現在のパターン表示
                this.uctMultiPatternList.ShowCurrentPattaern();

                // ユーザーコントロールのレイアウト再開
                this.uctMultiPatternList.ResumeLayout();
            });
        }

        /// <summary>
        /// コピーボタン押下処理
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copies from the pattern in the right-hand copy-source combo into the pattern
            // selected in the main combo. For example, source 4 and destination 7 copy pattern 4
            // into 7.
            this.EventTryCatch(() =>
            {
                // コピー情報取得
                this.PatternNoCopySource = (int)this.cmbPatternCopy.SelectedValue;
                this.PatternNoCopyDestination = (int)this.cmbPattern.SelectedValue;

                // ユーザーコントロールのレイアウト停止
                this.uctMultiPatternList.SuspendLayout();

                // パターンコピー
                this.CopyPattern();

                // コピーボタン制御
                this.ControlEnableCopy();

                // 削除ボタン制御
                this.ControlEnableDelete();

                // 現在のパターン表示
                this.uctMultiPatternList.ShowCurrentPattaern();

                // ユーザーコントロールのレイアウト再開
                this.uctMultiPatternList.ResumeLayout();
            });
        }

        /// <summary>
        /// 削除ボタン押下処理
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the pattern selected in cmbPattern. The button states are then recomputed
            // from the reloaded lists.
            this.EventTryCatch(() =>
            {
                // ユーザーコントロールのレイアウト停止
                this.uctMultiPatternList.SuspendLayout();

                // パターン削除
                this.DeletePattern();

                // コピーボタン制御
                this.ControlEnableCopy();

                // 削除ボタン制御
                this.ControlEnableDelete();

                // ユーザーコントロールのレイアウト再開
                this.uctMultiPatternList.ResumeLayout();
            });
        }

        /// <summary>
        /// 登録ボタン押下処理
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // The name is checked before anything is saved.
            this.EventTryCatch(() =>
            {
                // ユーザ記入全角１０文字以内チェック
                string strMessage = "";
                // A limit of 10 is passed to LengthCheck, and strMessage receives the text to show
                // when the check fails.
                if (!TS_500PC.Base.ProgramBase.LengthCheck("パターン名", this.cmbPatternName.Text, 10, ref strMessage))
                {
                    MessageBox.Show(strMessage, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // On failure, the typed text is replaced by the stored name of the selected
                    // pattern and nothing is registered.
                    this.cmbPatternName.Text = this.GetPatternName((int)this.cmbPattern.SelectedValue);
                    return;
                }

                // ユーザーコントロールのレイアウト停止
                this.uctMultiPatternList.SuspendLayout();

                // パターン登録
                this.RegistPattern();

                // 現在のパターン表示
                this.uctMultiPatternList.ShowCurrentPattaern();

                // ユーザーコントロールのレイアウト再開
                this.uctMultiPatternList.ResumeLayout();
            });
        }

        /// <summary>
        /// 日課パターン編集ボタン押下処理
        /// </summary>
        private void btnPatternEdit_Click(object sender, EventArgs e)
        {
            // ユーザーコントロールのレイアウト停止
            this.uctMultiPatternList.SuspendLayout();

            // Opens the modal pattern editor for the number held by the user control. Once the
            // dialog closes, RefreshInfo reloads with the number currently in cmbPattern, so the
            // same pattern stays selected after the edit.
            using (frmPatternEdit frmPatternEdit = new frmPatternEdit())
            {
                // グループID
                frmPatternEdit.GroupId = this.GroupId;

                // グループ名
                frmPatternEdit.GroupName = this.GroupName;

                // パターン番号
                frmPatternEdit.PatternNo = Convert.ToInt32(this.uctMultiPatternList.PatternNo);

                // パターン編集画面表示
                frmPatternEdit.ShowDialog(this);
            }

            // 情報更新
            this.RefreshInfo((int)this.cmbPattern.SelectedValue);

            // コピーボタン制御
            this.ControlEnableCopy();

            // 削除ボタン制御
            this.ControlEnableDelete();

            // ユーザーコントロールのレイアウト再開
            this.uctMultiPatternList.ResumeLayout();
        }

        /// <summary>
        /// 戻るボタン押下処理
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // In new-set (wizard) mode, going back leads to group selection when groups are used,
            // and to line setting otherwise. Outside that mode NextForm is left as it is and the
            // form only closes.
            this.Visible = false;

            if (ProgramBase._stInitSelect.NewSet)
            {
                if (TS_500PC.Base.ProgramBase._stInitSelect.GroupUse == true)
                {
                    this.NextForm = TabForm.GROUP_SELECT;
                }
                else
                {
                    this.NextForm = TabForm.LINE_SETTING;
                }
            }

            // フォームを閉じます
            Close();
        }

        /// <summary>
        /// 次へボタン押下処理
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Moves the wizard forward to the schedule edit screen.
            this.NextForm = TabForm.SCHEDULE_EDIT;

            Close();
        }

        /// <summary>
        /// 日課パターン設定ボタン押下処理
        /// </summary>
        private void btnPatternSetting_Click(object sender, EventArgs e)
        {
            // Leads to the same screen as the next button. This tab button is shown only when
            // NewSet is off.
            this.NextForm = TabForm.SCHEDULE_EDIT;

            Close();
        }

        /// <summary>
        /// マウスカーソルがタブ上に来た時に画像を変更
        /// </summary>
        private void btnPatternSetting_MouseEnter(object sender, EventArgs e)
        {
            // Hover image for the tab. MouseLeave restores the normal image.
            this.btnPatternSetting.BackgroundImage = Properties.Resources.TS500上部タブ_日課パターン設定03;
        }

        /// <summary>
        /// マウスカーソルがタブから離れた時に画像を変更
        /// </summary>
        private void btnPatternSetting_MouseLeave(object sender, EventArgs e)
        {
            // Restores the same image the designer sets as the default.
            this.btnPatternSetting.BackgroundImage = Properties.Resources.TS500上部タブ_日課パターン設定02;
        }

        #region 共通処理

        /// <summary>
        /// 日課ステップ情報再取得、画面再表示
        /// </summary>
        /// <param name="patternNo">パターン番号(初期値1)</param>
        private void RefreshInfo(int patternNo = 1)
        {
            // Handlers are detached while data is rebound, so the new DataSource does not fire the
            // combo handlers midway. After they are reattached, selecting patternNo runs
            // cmbPattern_SelectedValueChanged if the value differs. Copy, delete and register call
            // this without an argument, so the selection first returns to 1, and each caller then
            // sets the control's PatternNo itself.
            this.MethodTryCatch(() =>
            {
                // イベントハンドルを削除する
                this.uctMultiPatternList.RemoveEventHandle();
                // Removing an absent handler is harmless for C# events, so this is also fine
                // before the first Add.
                this.RemoveEventHandle();

                // 画面の情報を設定
                this.DispInfo(patternNo);

                // イベントハンドルを追加する
                this.AddEventHandle();
                this.uctMultiPatternList.AddEventHandle();

                // パターン選択
                this.cmbPattern.SelectedValue = patternNo;
            });
        }

        /// <summary>
        /// DayStep情報読込、画面表示
        /// </summary>
        /// <param name="patternNo">パターン番号(初期値1)</param>
        private void DispInfo(int patternNo = 1)
        {
            // Both lists are fetched first because GetPatternName and the enable checks read these
            // cached copies, not the database.
            this.MethodTryCatch(() =>
            {
                // 日課パターン情報を取得
                this._DayPatternList = this.Logic.GetPattern(this.GroupId);

                // 日課ステップ情報を取得
                this._DayStepList = this.Logic.GetDayStepInfo(this.GroupId);

                // ユーザコントロールに値渡し
                this.uctMultiPatternList.DayPattern = this._DayPatternList;
                // The user control receives the same list instances that this form caches.
                this.uctMultiPatternList.DayStep = this._DayStepList;

                // 日課ステップ情報再読込、描画
                this.uctMultiPatternList.DispInfo(this.GroupId, patternNo);

                // コンボボックスの値を設定
                this.SetPatternCommbo(cmbPattern);
                // Both combos get their own DataTable of 1 to 20, so they keep independent
                // selections.
                this.SetPatternCommbo(cmbPatternCopy);

                // パターン名
                Share.Utility.SetCombobox(this.cmbPatternName, Share.Utility.ConvertListToDataTable(this.Logic.GetFixedPatternName()), "KeyValue", "DefaultValue");
                // The name combo lists fixed names from GetFixedPatternName, but its text is then
                // set to the stored name of the selected pattern.
                this.cmbPatternName.Text = this.GetPatternName((int)this.cmbPattern.SelectedValue);

                // パターン名
                this.txtPatternCopyName.Text = this.GetPatternName((int)this.cmbPatternCopy.SelectedValue);
            });
        }

        /// <summary>
        /// イベントハンドルを追加する
        /// </summary>
        private void AddEventHandle()
        {
            // Each call adds one more subscription. Calling this twice without RemoveEventHandle
            // would make each handler run twice per change, so it is paired with RemoveEventHandle
            // in RefreshInfo.
            this.MethodTryCatch(() =>
            {
                // イベントハンドルを追加する
                this.cmbPattern.SelectedValueChanged += this.cmbPattern_SelectedValueChanged;
                this.cmbPatternCopy.SelectedValueChanged += this.cmbPatternCopy_SelectedValueChanged;
            });
        }

        /// <summary>
        /// イベントハンドルを削除する
        /// </summary>
        private void RemoveEventHandle()
        {
            this.MethodTryCatch(() =>
            {
                // イベントハンドルを削除する
                this.cmbPattern.SelectedValueChanged -= this.cmbPattern_SelectedValueChanged;
                this.cmbPatternCopy.SelectedValueChanged -= this.cmbPatternCopy_SelectedValueChanged;
            });
        }

        /// <summary>
        /// コピー処理
        /// </summary>
        private void CopyPattern()
        {
            // The checks run in order and either one stops the copy. The source must have steps
            // (IsSetStep), and the user must confirm overwriting the destination. After the copy,
            // RefreshInfo resets the selection and the destination number is selected again in the
            // user control.
            this.MethodTryCatch(() =>
            {
                int groupId = this.GroupId;
                int patternNoSource = this.PatternNoCopySource;
                int patternNoDestination = this.PatternNoCopyDestination;
                // The variable holds the source pattern's stored name, and this is the name
                // argument handed to Logic.CopyPattern.
                string groupNameDestionation = this.GetPatternName(this.PatternNoCopySource);

                // コピー元の日課パターンが設定されているか
                if (!this.CheckStepFlag(groupId, patternNoSource)) return;

                // コピー先の日課パターンを使用しているか
                if (!this.CheckUseFlag(groupId, patternNoDestination, CheckType.COPY)) return;

                // ロジック側コピー処理
                this.Logic.CopyPattern(this.GroupId, patternNoSource, patternNoDestination, groupNameDestionation);

                // 情報更新
                this.RefreshInfo();

                // 選択パターンをセット
                this.uctMultiPatternList.PatternNo = this.PatternNoCopyDestination;
            });
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        private void DeletePattern()
        {
            // Asks for confirmation using the used or unused wording, deletes the pattern, then
            // registers the same number again with a default name. For example, deleting pattern 3
            // registers "パターン3". The screen is reloaded and pattern 3 stays selected in the user
            // control.
            this.MethodTryCatch(() =>
            {
                int groupId = this.GroupId;
                int patternNo = (int)this.cmbPattern.SelectedValue;

                // 日課パターンを使用しているか
                if (!this.CheckUseFlag(groupId, patternNo, CheckType.DELETE)) return;

                // 削除処理
                this.Logic.DeletePattern(this.GroupId, patternNo);

                // デフォルトの値で登録が必要
                this.Logic.RegistPattern(groupId, patternNo, string.Format("パターン{0}", patternNo));

                // 情報更新
                this.RefreshInfo();

                // 選択パターンをセット
                this.uctMultiPatternList.PatternNo = patternNo;
            });
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        private void RegistPattern()
        {
            // Saves the text in cmbPatternName as the name of the selected pattern number. The
            // screen is then reloaded and the same number is reselected in the user control.
            this.MethodTryCatch(() =>
            {
                int groupId = this.GroupId;
                int patternId = (int)this.cmbPattern.SelectedValue;

                // ロジック側登録処理
                this.Logic.RegistPattern(groupId, patternId, this.cmbPatternName.Text);

                // 情報更新
                this.RefreshInfo();

                // 選択パターンをセット
                this.uctMultiPatternList.PatternNo = patternId;
            });
        }

        /// <summary>
        /// 日課パターン使用チェック
        /// </summary>
        private bool CheckUseFlag(int groupId, int patternNo, CheckType checkType)
        {
            // Starts as true and becomes false only when the user answers No. The lambda writes
            // the captured local, and the method returns it after MethodTryCatch.
            bool returnValue = true;

            this.MethodTryCatch(() =>
            {
                string msg = string.Empty;

                // The wording depends on whether a schedule uses the pattern and on the operation.
                // For example, deleting a pattern in use shows the used-pattern delete question.
                if (this.Logic.IsUsePattern(groupId, patternNo))
                {
                    switch (checkType)
                    {
                        case CheckType.DELETE:  // 削除時

                            msg = "選択されたパターンはスケジュールで使用されています。\r\n削除してよろしいですか？";
                            break;

                        case CheckType.COPY:    // コピー時

                            msg = "コピー先のパターンはスケジュールで使用されています。\r\nコピーしてよろしいですか？";
                            break;
                    }
                }
                else
                {
                    switch (checkType)
                    {
                        case CheckType.DELETE:  // 削除時

                            msg = "選択されたパターンを削除してよろしいですか？";
                            break;

                        case CheckType.COPY:    // コピー時

                            msg = "コピーしてよろしいですか？";
                            break;
                    }
                }

                // Any answer other than No leaves returnValue true, so the operation proceeds.
                if (TS_500PC.Share.Utility.ShowConfirmMessageBox(msg, this.Text) == DialogResult.No)
                {
                    returnValue = false;
                    return;
                }
            });

            return returnValue;
        }

        private bool CheckStepFlag(int groupId, int patternNo)
        {
            // Returns false after a warning when the source pattern has no steps registered, which
            // stops CopyPattern before any change is made.
            bool returnValue = true;

            this.MethodTryCatch(() =>
            {
                if (!this.Logic.IsSetStep(groupId, patternNo))
                {
                    Utility.ShowExclamationMessageBox("コピー元のパターンは未登録のためコピーできません。", this.Text);
                    returnValue = false;
                }
            });

            return returnValue;
        }

        #region コントロール制御

        /// <summary>
        /// コピーボタン制御
        /// </summary>
        private void ControlEnableCopy()
        {
            // Both tests read the combos and the cached step list, so this must run after
            // DispInfo. For example, source 2 and destination 2 disable copy. Source 3 with no
            // T_DAYSTEP row whose PatternId is 3 also disables it.
            this.MethodTryCatch(() =>
            {
                // 選択情報が同じであればコピー不可とする
                if ((int)this.cmbPatternCopy.SelectedValue == (int)this.cmbPattern.SelectedValue)
                {
                    this.btnCopy.Enabled = false;
                    return;
                }

                // ステップ情報が存在していなければ、コピー不可とする
                if (!this._DayStepList.Any(x => x.PatternId == (int)this.cmbPatternCopy.SelectedValue))
                {
                    this.btnCopy.Enabled = false;
                    return;
                }

                this.btnCopy.Enabled = true;
            });
        }

        /// <summary>
        /// 削除ボタン制御
        /// </summary>
        private void ControlEnableDelete()
        {
            // Delete is enabled only when the cached row for the selected pattern has StepFlag 1.
            // With no matching row, FirstOrDefault gives the type's default, which is not 1, so
            // the button stays disabled.
            this.MethodTryCatch(() =>
            {
                // パターン情報、選択情報から設定済みか判断する。
                int patternId = (int)this.cmbPattern.SelectedValue;

                var pattern = this._DayPatternList.Where(x => x.PatternId == patternId).Select(x => x.StepFlag).FirstOrDefault();

                // ステップ情報が設定されていれば、削除可とする
                if (pattern == 1)
                {
                    this.btnDelete.Enabled = true;
                    return;
                }

                this.btnDelete.Enabled = false;
            });
        }

        /// <summary>
        /// コンビネーションボックスにコピーパターン設定
        /// </summary>
        private void SetPatternCommbo(System.Windows.Forms.ComboBox cmb)
        {
            // Builds rows 1 to 20 with identical Key and Value. Key is typed int so that
            // SelectedValue can be cast to int elsewhere.
            this.MethodTryCatch(() =>
            {
                DataTable dt = new DataTable();

                // パターンリストをセットする
                dt.Columns.Add("Key", typeof(int));
                dt.Columns.Add("Value", typeof(int));

                for (int i = 1; i <= 20; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["Key"] = i;
                    dr["Value"] = i;
                    dt.Rows.Add(dr);
                }

                cmb.DataSource = dt;
                cmb.ValueMember = "Key";
                cmb.DisplayMember = "Value";
            });
        }

        /// <summary>
        /// パターン情報よりパターン名取得
        /// </summary>
        public string GetPatternName(int patternId)
        {
            // Looks the name up in the cached pattern list, so it reflects the last DispInfo. It
            // returns null when no row has that PatternId.
            string returnValue = string.Empty;

            this.MethodTryCatch(() =>
            {
                returnValue = this._DayPatternList
                    .Where(x => x.PatternId == patternId)
                    .Select(x => x.PatternName)
                    .FirstOrDefault();
            });

            return returnValue;
        }

        #endregion

        #endregion

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Holds designer components released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TS_500PC.Control.CMultiPatternList uctMultiPatternList;
        private System.Windows.Forms.GroupBox grpSetting;
        private System.Windows.Forms.ComboBox cmbPattern;
        private System.Windows.Forms.Label lblPatternSelect;
        private System.Windows.Forms.ComboBox cmbPatternName;
        private System.Windows.Forms.Button btnPatternEdit;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox grpCopySource;
        private System.Windows.Forms.ComboBox cmbPatternCopy;
        private System.Windows.Forms.Label lblPatternCopySelect;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.TextBox txtPatternCopyName;
        private System.Windows.Forms.Label lblPatternNameCopy;
        private System.Windows.Forms.Label lblPatternName;
        private System.Windows.Forms.PictureBox picCopyArrow;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.PictureBox picTitle;
        private System.Windows.Forms.Button btnPatternSetting;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose and only if the container was
            // created. The base form is always disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that marks this screen as step 3 of 6 in the wizard. It enables dropping
        /// on the user control and wires its DragDrop and SelectPatternChanged events. The combo
        /// SelectedValueChanged events are not wired here; AddEventHandle adds them later.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPatternList));
            this.uctMultiPatternList = new TS_500PC.Control.CMultiPatternList();
            this.grpSetting = new System.Windows.Forms.GroupBox();
            this.btnPatternEdit = new System.Windows.Forms.Button();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cmbPatternName = new System.Windows.Forms.ComboBox();
            this.lblPatternName = new System.Windows.Forms.Label();
            this.cmbPattern = new System.Windows.Forms.ComboBox();
            this.lblPatternSelect = new System.Windows.Forms.Label();
            this.grpCopySource = new System.Windows.Forms.GroupBox();
            this.lblPatternNameCopy = new System.Windows.Forms.Label();
            this.txtPatternCopyName = new System.Windows.Forms.TextBox();
            this.cmbPatternCopy = new System.Windows.Forms.ComboBox();
            this.lblPatternCopySelect = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.picCopyArrow = new System.Windows.Forms.PictureBox();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.btnPatternSetting = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.grpSetting.SuspendLayout();
            this.grpCopySource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCopyArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // wmcWizard
            // 
            this.wmcWizard.WizardNum = 6;
            this.wmcWizard.WizardPosition = 3;
            // 
            // picWizardTitle
            // 
            this.picWizardTitle.Image = Properties.Resources.TS500上部タブ_日課パターン一覧;
            // 
            // uctMultiPatternList
            // 
            this.uctMultiPatternList.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.uctMultiPatternList.AllowDrop = true;
            this.uctMultiPatternList.AutoScroll = true;
            this.uctMultiPatternList.DayPattern = null;
            this.uctMultiPatternList.DayStep = null;
            this.uctMultiPatternList.IsOutputErrorLog = false;
            this.uctMultiPatternList.IsOutputTraceLog = false;
            this.uctMultiPatternList.Location = new System.Drawing.Point(18, 155);
            this.uctMultiPatternList.Name = "uctMultiPatternList";
            this.uctMultiPatternList.PatternNo = 0;
            this.uctMultiPatternList.PatternNoCopyDestination = 0;
            this.uctMultiPatternList.PatternNoCopySource = 0;
            this.uctMultiPatternList.Size = new System.Drawing.Size(841, 480);
            this.uctMultiPatternList.TabIndex = 4;
            this.uctMultiPatternList.DragDrop += new System.EventHandler(this.multiPatternList_DragDrop);
            this.uctMultiPatternList.SelectPatternChanged += new System.EventHandler(this.multiPatternList_SelectPatternChanged);
            // 
            // grpSetting
            // 
            this.grpSetting.Controls.Add(this.btnPatternEdit);
            this.grpSetting.Controls.Add(this.btnRegist);
            this.grpSetting.Controls.Add(this.btnDelete);
            this.grpSetting.Controls.Add(this.cmbPatternName);
            this.grpSetting.Controls.Add(this.lblPatternName);
            this.grpSetting.Controls.Add(this.cmbPattern);
            this.grpSetting.Controls.Add(this.lblPatternSelect);
            this.grpSetting.Location = new System.Drawing.Point(62, 49);
            this.grpSetting.Name = "grpSetting";
            this.grpSetting.Size = new System.Drawing.Size(349, 100);
            this.grpSetting.TabIndex = 1;
            this.grpSetting.TabStop = false;
            this.grpSetting.Text = "設定";
            // 
            // btnPatternEdit
            // 
            this.btnPatternEdit.Location = new System.Drawing.Point(16, 70);
            this.btnPatternEdit.Name = "btnPatternEdit";
            this.btnPatternEdit.Size = new System.Drawing.Size(106, 23);
            this.btnPatternEdit.TabIndex = 5;
            this.btnPatternEdit.Text = "日課パターン編集";
            this.btnPatternEdit.UseVisualStyleBackColor = true;
            this.btnPatternEdit.Click += new System.EventHandler(this.btnPatternEdit_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(244, 41);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(87, 23);
            this.btnRegist.TabIndex = 4;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(137, 70);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmbPatternName
            // 
            this.cmbPatternName.FormattingEnabled = true;
            this.cmbPatternName.Location = new System.Drawing.Point(86, 43);
            this.cmbPatternName.MaxLength = 10;
            this.cmbPatternName.Name = "cmbPatternName";
            this.cmbPatternName.Size = new System.Drawing.Size(145, 20);
            this.cmbPatternName.TabIndex = 3;
            // 
            // lblPatternName
            // 
            this.lblPatternName.AutoSize = true;
            this.lblPatternName.Location = new System.Drawing.Point(14, 46);
            this.lblPatternName.Name = "lblPatternName";
            this.lblPatternName.Size = new System.Drawing.Size(54, 12);
            this.lblPatternName.TabIndex = 2;
            this.lblPatternName.Text = "パターン名";
            // 
            // cmbPattern
            // 
            this.cmbPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPattern.FormattingEnabled = true;
            this.cmbPattern.Location = new System.Drawing.Point(86, 17);
            this.cmbPattern.Name = "cmbPattern";
            this.cmbPattern.Size = new System.Drawing.Size(121, 20);
            this.cmbPattern.TabIndex = 1;
            // 
            // lblPatternSelect
            // 
            this.lblPatternSelect.AutoSize = true;
            this.lblPatternSelect.Location = new System.Drawing.Point(14, 20);
            this.lblPatternSelect.Name = "lblPatternSelect";
            this.lblPatternSelect.Size = new System.Drawing.Size(66, 12);
            this.lblPatternSelect.TabIndex = 0;
            this.lblPatternSelect.Text = "パターン選択";
            // 
            // grpCopySource
            // 
            this.grpCopySource.Controls.Add(this.lblPatternNameCopy);
            this.grpCopySource.Controls.Add(this.txtPatternCopyName);
            this.grpCopySource.Controls.Add(this.cmbPatternCopy);
            this.grpCopySource.Controls.Add(this.lblPatternCopySelect);
            this.grpCopySource.Location = new System.Drawing.Point(570, 49);
            this.grpCopySource.Name = "grpCopySource";
            this.grpCopySource.Size = new System.Drawing.Size(241, 100);
            this.grpCopySource.TabIndex = 2;
            this.grpCopySource.TabStop = false;
            this.grpCopySource.Text = "パターンコピー元";
            // 
            // lblPatternNameCopy
            // 
            this.lblPatternNameCopy.AutoSize = true;
            this.lblPatternNameCopy.Location = new System.Drawing.Point(13, 46);
            this.lblPatternNameCopy.Name = "lblPatternNameCopy";
            this.lblPatternNameCopy.Size = new System.Drawing.Size(54, 12);
            this.lblPatternNameCopy.TabIndex = 2;
            this.lblPatternNameCopy.Text = "パターン名";
            // 
            // txtPatternCopyName
            // 
            this.txtPatternCopyName.Enabled = false;
            this.txtPatternCopyName.Location = new System.Drawing.Point(85, 43);
            this.txtPatternCopyName.Name = "txtPatternCopyName";
            this.txtPatternCopyName.Size = new System.Drawing.Size(135, 19);
            this.txtPatternCopyName.TabIndex = 3;
            // 
            // cmbPatternCopy
            // 
            this.cmbPatternCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPatternCopy.FormattingEnabled = true;
            this.cmbPatternCopy.Location = new System.Drawing.Point(85, 17);
            this.cmbPatternCopy.Name = "cmbPatternCopy";
            this.cmbPatternCopy.Size = new System.Drawing.Size(121, 20);
            this.cmbPatternCopy.TabIndex = 1;
            // 
            // lblPatternCopySelect
            // 
            this.lblPatternCopySelect.AutoSize = true;
            this.lblPatternCopySelect.Location = new System.Drawing.Point(13, 20);
            this.lblPatternCopySelect.Name = "lblPatternCopySelect";
            this.lblPatternCopySelect.Size = new System.Drawing.Size(66, 12);
            this.lblPatternCopySelect.TabIndex = 0;
            this.lblPatternCopySelect.Text = "パターン選択";
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(448, 124);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(87, 23);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "コピー";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // picCopyArrow
            // 
            this.picCopyArrow.Image = Properties.Resources.コピー矢印;
            this.picCopyArrow.Location = new System.Drawing.Point(470, 58);
            this.picCopyArrow.Name = "picCopyArrow";
            this.picCopyArrow.Size = new System.Drawing.Size(40, 60);
            this.picCopyArrow.TabIndex = 4;
            this.picCopyArrow.TabStop = false;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(12, 651);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(100, 30);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "戻る";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(776, 651);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 30);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // picTitle
            // 
            this.picTitle.BackgroundImage = Properties.Resources.TS500上部タブ_日課パターン一覧;
            this.picTitle.Location = new System.Drawing.Point(30, 8);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(150, 35);
            this.picTitle.TabIndex = 7;
            this.picTitle.TabStop = false;
            // 
            // btnPatternSetting
            // 
            this.btnPatternSetting.BackgroundImage = Properties.Resources.TS500上部タブ_日課パターン設定02;
            this.btnPatternSetting.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPatternSetting.FlatAppearance.BorderSize = 0;
            this.btnPatternSetting.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnPatternSetting.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnPatternSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPatternSetting.Location = new System.Drawing.Point(190, 8);
            this.btnPatternSetting.Name = "btnPatternSetting";
            this.btnPatternSetting.Size = new System.Drawing.Size(150, 35);
            this.btnPatternSetting.TabIndex = 0;
            this.btnPatternSetting.UseVisualStyleBackColor = true;
            this.btnPatternSetting.Click += new System.EventHandler(this.btnPatternSetting_Click);
            this.btnPatternSetting.MouseEnter += new System.EventHandler(this.btnPatternSetting_MouseEnter);
            this.btnPatternSetting.MouseLeave += new System.EventHandler(this.btnPatternSetting_MouseLeave);
            // 
            // frmPatternList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(888, 693);
            this.Controls.Add(this.btnPatternSetting);
            this.Controls.Add(this.picTitle);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.picCopyArrow);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.grpCopySource);
            this.Controls.Add(this.grpSetting);
            this.Controls.Add(this.uctMultiPatternList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPatternList";
            this.Text = "スケジュール";
            this.WizardNum = 6;
            this.WizardPosition = 3;
            this.WizardTitleImage = Properties.Resources.TS500上部タブ_日課パターン一覧;
            this.WizardVisible = true;
            this.Load += new System.EventHandler(this.frmPatternList_Load);
            this.Shown += new System.EventHandler(this.frmPatternList_Shown);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            this.Controls.SetChildIndex(this.uctMultiPatternList, 0);
            this.Controls.SetChildIndex(this.grpSetting, 0);
            this.Controls.SetChildIndex(this.grpCopySource, 0);
            this.Controls.SetChildIndex(this.btnCopy, 0);
            this.Controls.SetChildIndex(this.picCopyArrow, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.picTitle, 0);
            this.Controls.SetChildIndex(this.btnPatternSetting, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.grpSetting.ResumeLayout(false);
            this.grpSetting.PerformLayout();
            this.grpCopySource.ResumeLayout(false);
            this.grpCopySource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCopyArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// チェック種別
        /// </summary>
        private enum CheckType
        {
            REGIST = 0,
            /// <summary>
            /// CheckUseFlag picks its confirmation text from this value, with separate used and
            /// unused wording for DELETE and for COPY.
            /// </summary>
            DELETE = 1,
            COPY = 2,
        }
    }
}
