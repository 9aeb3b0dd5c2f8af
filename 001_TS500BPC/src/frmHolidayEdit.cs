/*
 * Lets the user edit the SETTING holiday list. The grid shows the rows returned by
 * CHolidayEditLogic.GetDisplayHolidays, and the group box beside it loads the chosen row, edits
 * its name and date, and writes it back through the logic object. Each change follows the same
 * cycle: a _logic call, then DisplayForm to rebind the grid and reset the inputs, then
 * SelectHoliday to load a row into the registry group again. The bound List<DgvHoliday>, read by
 * casting the grid's DataSource to BindingSource, is the state most handlers share. Most handlers
 * run their bodies inside EventTryCatch, and the helper methods run theirs inside MethodTryCatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.DisplayInterface;
using TS_500PC.Entities;
using TS_500PC.Logic;
using TS_500PC.Share;

namespace TS_500PC
{
    /// <summary>
    /// 祝日編集画面のクラス
    /// </summary>
    public partial class frmHolidayEdit : frmScheduleBase
    {
        #region 定数
        /// <summary>
        /// 月の末日が31日の場合の日数
        /// </summary>
        private const int DAY_COUNT_LONG_MONTH = 31;

        /// <summary>
        /// 月の末日が30日の場合の日数
        /// </summary>
        private const int DAY_COUNT_SHORT_MONTH = 30;

        /// <summary>
        /// 2月の場合の日数
        /// </summary>
        private const int DAY_COUNT_FEBRUARY = 29;
        #endregion

        #region フィールド
        /// <summary>
        /// 日付のロジック
        /// </summary>
        private CHolidayEditLogic _logic;

        /// <summary>
        /// 月と日数をペアにしたディクショナリ
        /// </summary>
        private Dictionary<int, int> dayCountDictionary;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// frmHolidayEditの新しいインスタンスを初期化します。
        /// </summary>
        public frmHolidayEdit()
        {
            // InitializeComponent has to run first, because the NumericUpDown edit boxes reached
            // at the end of the constructor must already exist.
            InitializeComponent();

            // One logic object is created here and kept for the form's lifetime; every load,
            // update, delete and category copy below goes through it.
            _logic = new CHolidayEditLogic();
            // Maps months 1 to 12 to their last day. February gets 29, so a leap-day holiday can
            // be entered. numMonth_ValueChanged reads this map to cap numDay, and the map has no
            // key for 0 or 13.
            dayCountDictionary = new Dictionary<int, int>();
            dayCountDictionary[1] = DAY_COUNT_LONG_MONTH;
            dayCountDictionary[2] = DAY_COUNT_FEBRUARY;
            dayCountDictionary[3] = DAY_COUNT_LONG_MONTH;
            dayCountDictionary[4] = DAY_COUNT_SHORT_MONTH;
            dayCountDictionary[5] = DAY_COUNT_LONG_MONTH;
            dayCountDictionary[6] = DAY_COUNT_SHORT_MONTH;
            dayCountDictionary[7] = DAY_COUNT_LONG_MONTH;
            dayCountDictionary[8] = DAY_COUNT_LONG_MONTH;
            dayCountDictionary[9] = DAY_COUNT_SHORT_MONTH;
            dayCountDictionary[10] = DAY_COUNT_LONG_MONTH;
            dayCountDictionary[11] = DAY_COUNT_SHORT_MONTH;
            dayCountDictionary[12] = DAY_COUNT_LONG_MONTH;

            // ウィザードのフッター操作部が非表示のプロパティで操作
            this.WizardVisible = false;

            //テキストボックスの最大長を設定する
            ((TextBox)this.numMonth.Controls[1]).MaxLength = 2;
            ((TextBox)this.numDay.Controls[1]).MaxLength = 2;
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 画面生成時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">発生イベント</param>
        private void frmHolidayEdit_Load(object sender, EventArgs e)
        {
            // The two combo boxes are filled before DisplayForm runs, because SetToRegistryGroup
            // selects values in them when the first row is loaded.
            EventTryCatch(() =>
            {
                // 週番号コンボボックスをセットする
                Utility.SetCombobox(this.cmbWeekNum, Utility.ConvertDictionaryToDataTable(Const.WeekNumDictionary), "Key", "Value");

                // 曜日コンボボックスをセットする
                Dictionary<DayOfWeekOrg, string> dayOfWeekDic = new Dictionary<DayOfWeekOrg, string>(Const.DayOfWeekDictionary);
                // The removals are made on a copy, so the shared Const.DayOfWeekDictionary is left
                // unchanged and the combo offers only the remaining entries.
                dayOfWeekDic.Remove(DayOfWeekOrg.WEEKDAY);
                dayOfWeekDic.Remove(DayOfWeekOrg.WEEKDAY_AND_SATURDAY);
                Utility.SetCombobox(this.cmbDayOfWeek, Utility.ConvertDictionaryToDataTable(dayOfWeekDic), "Key", "Value");

                // 編集画面の表示
                this.DisplayForm(HolidayCategory.SETTING);
                // Index 0 assumes GetDisplayHolidays returned at least one row; SelectHoliday then
                // fills the registry group from that first row.
                List<DgvHoliday> dgvHolidayList = (List<DgvHoliday>)((BindingSource)dgvHoliday.DataSource).DataSource;
                SelectHoliday(dgvHolidayList[0]);

                // 行の色を明示的に設定する(Desginerで行の色を設定すると編集ができなくなってしまう)
                dgvHoliday.RowsDefaultCellStyle.BackColor = ProgramBase.LISTVIEW_EVENROW_COLOR;
                dgvHoliday.AlternatingRowsDefaultCellStyle.BackColor = ProgramBase.LISTVIEW_ODDROW_COLOR;
            });
        }

        /// <summary>
        /// dgvHolidayの行の描画が終った時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">発生イベント</param>
        private void dgvHoliday_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Runs after each row is painted so that Utility.SetRowNumber can draw the row number
            // into the row header.
            EventTryCatch(() => {
                // 行番号を表示する
                Utility.SetRowNumber(dgvHoliday, sender, e);
            });
        }
        
        /// <summary>
        /// dgvHolidayのセルをクリックした時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoliday_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            EventTryCatch(() => {
                // A click on a column header gives a RowIndex of -1 and is ignored.
                if (e.RowIndex < 0) { return; }

                // The clicked holiday is looked up through CurrentRow, the grid's current row
                // after the click, and indexes the bound list directly.
                List<DgvHoliday> dgvHolidayList = (List<DgvHoliday>)((BindingSource)dgvHoliday.DataSource).DataSource;
                DgvHoliday holidaySelected = dgvHolidayList[dgvHoliday.CurrentRow.Index];

                SelectHoliday(holidaySelected);
            });
        }

        /// <summary>
        /// dgvHolidayの選択位置が変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoliday_SelectionChanged(object sender, EventArgs e)
        {
            // フォーカスの移動のたびにCellClickとSelectionChangedが呼び出されないよう調整する
            if (this.dgvHoliday.SelectedRows.Count == 0 && this.dgvHoliday.Rows.Count != 0 && this.dgvHoliday.CurrentRow != null)
            {
                // When the selection has been cleared, for example by ClearSelection in
                // DisplayForm, while a current row still exists, that row is selected again. This
                // keeps the highlighted row matching the one loaded in the registry group.
                dgvHoliday.Rows[dgvHoliday.CurrentRow.Index].Selected = true;
            }
        }

        /// <summary>
        /// dgvHolidayでキーが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoliday_KeyDown(object sender, KeyEventArgs e)
        {
            EventTryCatch(() => {
                // フォーカスの移動のたびにCellClickとSelectionChangedが呼び出されないよう調整する
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    // Marking these keys handled stops the grid from acting on them. The loaded
                    // row then changes only through clicks and the SelectHoliday calls made by the
                    // buttons.
                    e.Handled = true;
                }
            });
        }

        /// <summary>
        /// txtHolidayNameにフォーカスが入った時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">発生イベント</param>
        private void txtHolidayName_Enter(object sender, EventArgs e)
        {
            EventTryCatch(() =>
            {
                // Selecting all text on entry lets typing replace the name. SetToRegistryGroup
                // cancels this right after its own Focus call.
                this.txtHolidayName.SelectAll();
            });
        }

        /// <summary>
        /// numMonthの値が変更された時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">発生イベント</param>
        private void numMonth_ValueChanged(object sender, EventArgs e)
        {
            // RotateNumericValue runs first because the dictionary lookup has only the keys 1 to
            // 12, while the Maximum of 13 allows one step past December. The day is clamped before
            // its Maximum is narrowed. Example: with 31 shown and the month changed to 2, days is
            // 29, so numDay becomes 29 and its Maximum becomes 30. That is one above the last day,
            // matching the designer's 32 for a 31-day month.
            EventTryCatch(() =>
            {
                //不正値を補正する
                Utility.RotateNumericValue(this.numMonth, false);

                //月に応じて日のmax値を設定する
                int days = dayCountDictionary[(int)numMonth.Value];
                if ((int)this.numDay.Value > days)
                {
                    this.numDay.Value = days;
                }
                numDay.Maximum = days + 1;
            });
        }

        /// <summary>
        /// numDayの値が変更された時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">発生イベント</param>
        private void numDay_ValueChanged(object sender, EventArgs e)
        {
            // numDay's range also runs from its Minimum up to one past the last valid day, so each
            // change is passed to RotateNumericValue before anything reads the value.
            EventTryCatch(() =>
            {
                //不正値を補正する
                Utility.RotateNumericValue(this.numDay, false);
            });
        }

        /// <summary>
        /// numMonthからフォーカスが出る時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">発生イベント</param>
        private void numMonth_Leave(object sender, EventArgs e)
        {
            // Called when focus leaves the month box; unlike the ValueChanged handlers, this call
            // is not wrapped in EventTryCatch.
            Utility.SetEmptyNumericValue(this.numMonth);
        }

        /// <summary>
        /// numDayからフォーカスが出る時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">発生イベント</param>
        private void numDay_Leave(object sender, EventArgs e)
        {
            // Same as numMonth_Leave, applied to the day box.
            Utility.SetEmptyNumericValue(this.numDay);
        }

        /// <summary>
        /// numMonthまたはnumDayでキーが押された時の処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">発生イベント</param>
        public void numericUpDown_KeyDown(Object sender, KeyEventArgs e)
        {
            // 不正値の場合、直前の値に丸めてキー操作を無効にする
            if (e.KeyData == Keys.Enter)
            {
                // Shared by numMonth and numDay, so sender is cast back to whichever box raised
                // the event. For Enter, RotateNumericValue gets true, where the ValueChanged
                // handlers pass false.
                EventTryCatch(() => {
                    Utility.RotateNumericValue((NumericUpDown)sender, true);
                });
            }
            else if (Utility.NumericUpDown_KeyInputCheck(e.KeyData) == false)
            {
                // Keys rejected by NumericUpDown_KeyInputCheck are dropped before they reach the
                // edit box.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// 「固定日」ラジオボタンのCheckedChanged時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoFixedDate_CheckedChanged(object sender, EventArgs e)
        {
            EventTryCatch(() => {
                // Switching between the two radios raises CheckedChanged on both. Each call
                // re-runs ControlRegistryGroupEnabled, so numDay follows the fixed radio and the
                // two week combos follow the variable radio.
                ControlRegistryGroupEnabled(true);
            });
        }

        /// <summary>
        /// 「変動日」ラジオボタンのCheckedChanged時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoVariableDate_CheckedChanged(object sender, EventArgs e)
        {
            EventTryCatch(() => {
                // Same as rdoFixedDate_CheckedChanged; the state of both radios is re-read on
                // every call.
                ControlRegistryGroupEnabled(true);
            });
        }

        /// <summary>
        /// （登録）を押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdateHoliday_Click(object sender, EventArgs e)
        {
            // The name is checked first by CInputCheckLogic.HolidayName and then by
            // ProgramBase.LengthCheck with a limit of 10, matching txtHolidayName.MaxLength.
            // Either failure shows its message and leaves the data untouched.
            EventTryCatch(() => {
                CInputCheckLogic inputCheck = new CInputCheckLogic();

                // 祝日名の正否チェック
                if (!inputCheck.HolidayName(this.txtHolidayName.Text))
                {
                    Utility.ShowExclamationMessageBox(inputCheck.ErrorMessage, this.Text);
                    return;
                }

                // 文字列の長さチェック
                string message = "";
                if (!ProgramBase.LengthCheck("祝日名", this.txtHolidayName.Text, 10, ref message))
                {
                    MessageBox.Show(message, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The list is read once here. It serves both the duplicate check and the
                // selected-row lookup, so both work on the data as last displayed.
                BindingSource dataSource = (BindingSource)this.dgvHoliday.DataSource;
                List<DgvHoliday> dgvHolidays = (List<DgvHoliday>)dataSource.DataSource;

                //画面で入力された日付からT_HOLIDAYを作成
                T_HOLIDAY newHoliday = null;
                // The new record is built from whichever radio is checked. Each of the three
                // branches stores Category SETTING with all three pattern fields set to 0.
                if (rdoFixedDate.Checked)
                {
                    newHoliday = new T_HOLIDAY()
                    {
                        Category = (int)HolidayCategory.SETTING,
                        Month = (int)this.numMonth.Value,
                        Day = (int)this.numDay.Value,
                        Name = this.txtHolidayName.Text,
                        NationalHolidayPattern = 0,
                        MondayPattern = 0,
                        SundayPattern = 0
                    };
                }
                else if (rdoVariableDate.Checked)
                {
                    // For a variable date, Day holds the value that GetValiableDate builds from
                    // the week number and the day of week. SetToRegistryGroup reads it back with
                    // DayToWeekNum and DayToDayOfWeek.
                    newHoliday = new T_HOLIDAY()
                    {
                        Category = (int)HolidayCategory.SETTING,
                        Month = (int)this.numMonth.Value,
                        Day = Utility.GetValiableDate((int)this.cmbWeekNum.SelectedValue, (int)this.cmbDayOfWeek.SelectedValue),
                        Name = this.txtHolidayName.Text,
                        NationalHolidayPattern = 0,
                        MondayPattern = 0,
                        SundayPattern = 0
                    };
                }
                else
                {
                    //春分の日、秋分の日、国民の休日
                    DgvHoliday holidaySelected = dgvHolidays[dgvHoliday.CurrentRow.Index];
                    // Neither radio is checked after SetToRegistryGroup loads a row with Day 35 or
                    // 36. So month and day are copied from the selected row and only the name
                    // comes from the input. A listed Month of 0 is stored as 13.
                    newHoliday = new T_HOLIDAY()
                    {
                        Category = (int)HolidayCategory.SETTING,
                        Month = holidaySelected.Month == 0 ? 13 : holidaySelected.Month,
                        Day = holidaySelected.Day,
                        Name = this.txtHolidayName.Text,
                        NationalHolidayPattern = 0,
                        MondayPattern = 0,
                        SundayPattern = 0
                    };
                }

                //T_HOLIDAYの更新か追加か分岐
                if (IsSelectedRegisteredHoliday(dataSource))
                {
                    //T_HOLIDAYの年月日更新/祝日名のみの更新
                    DgvHoliday selectedHoliday = dgvHolidays[dgvHoliday.CurrentRow.Index];
                    // oldHoliday identifies the stored record by the selected row's Month and Day
                    // and carries its displayed name. The comparison below therefore catches a
                    // rename even when the date is unchanged.
                    T_HOLIDAY oldHoliday = new T_HOLIDAY()
                    {
                        Category = (int)HolidayCategory.SETTING,
                        Month = selectedHoliday.Month,
                        Day = selectedHoliday.Day,
                        Name = selectedHoliday.DisplayHolidayName,
                        NationalHolidayPattern = 0,
                        MondayPattern = 0,
                        SundayPattern = 0
                    };

                    //日付変更の場合はその日付のものが存在するかどうか
                    if ((newHoliday.Month != oldHoliday.Month) || (newHoliday.Day != oldHoliday.Day))
                    {
                        // The duplicate check runs only when the date changed, because the
                        // selected row matches its own date and would reject an unchanged one.
                        // Example: moving a holiday to 5/3 while another row holds 5/3 stops here.
                        if (dgvHolidays.Where(x => x.Month == newHoliday.Month && x.Day == newHoliday.Day).Any())
                        {
                            Utility.ShowExclamationMessageBox("日付が他の祝日と重複しています。", this.Text);
                            return;
                        }
                    }

                    // When nothing changed, a notice is shown and no update runs, but the grid is
                    // still rebound and reselected at the end.
                    if ((newHoliday.Category == oldHoliday.Category)
                          && (newHoliday.Month == oldHoliday.Month) && (newHoliday.Day == oldHoliday.Day)
                          && (newHoliday.Name == oldHoliday.Name))
                    {
                        // 変更がない場合は更新しない
                        Utility.ShowExclamationMessageBox("祝日が変更されていません。", this.Text);
                    }
                    else
                    {
                        // 更新
                        if (Utility.ShowConfirmMessageBox("祝日を更新してよろしいですか？", "祝日更新") == DialogResult.No)
                        {
                            return;
                        }
                        // UpdateHoliday receives the old record, which gives the stored key, and
                        // the new values.
                        _logic.UpdateHoliday(oldHoliday, newHoliday);
                    }
                }
                else
                {
                    //(最終行でデータがある場合は行追加ができないので)
                    if (dgvHoliday[1, dgvHoliday.RowCount - 1].Value != null)
                    {
                        // A value in the last row's name column means no empty row is left, so
                        // adding is refused.
                        Utility.ShowErrorMessageBox("これ以上登録できません。", this.Text);
                        return;
                    }

                    // When _logic.Exist reports the new holiday as already present, the add
                    // becomes an overwrite: UpdateHoliday gets newHoliday as both the old and the
                    // new record.
                    if (_logic.Exist(newHoliday))
                    {
                        //同日付が存在する場合は上書きするか
                        if (Utility.ShowConfirmMessageBox("同じ日付の登録があります。\r\n上書きしてよろしいですか？", "祝日登録") == DialogResult.No)
                        {
                            return;
                        }
                        _logic.UpdateHoliday(newHoliday, newHoliday);
                    }
                    else
                    {
                        if (Utility.ShowConfirmMessageBox("祝日を登録してよろしいですか？", "祝日登録") == DialogResult.No)
                        {
                            return;
                        }
                        // Reached only for a date that Exist did not report and after the user
                        // confirms.
                        _logic.AddHoliday(newHoliday);
                    }
                }

                //編集画面の表示
                DisplayForm(HolidayCategory.SETTING);
                // After rebinding, the saved row is found again by Month and Day so that the
                // registry group shows what was just written.
                SelectHoliday(newHoliday);
            });
        }

        /// <summary>
        /// （削除）を押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteHoliday_Click(object sender, EventArgs e)
        {
            // The confirmation text depends on whether the selected row's Day is 35 or 36; after
            // deleting, the grid is rebound and a row is selected again.
            EventTryCatch(() => {
                List<DgvHoliday> dgvHolidays = (List<DgvHoliday>)((BindingSource)dgvHoliday.DataSource).DataSource;

                //削除対象のチェック
                DgvHoliday selectedHoliday = dgvHolidays[dgvHoliday.CurrentRow.Index];
                if (selectedHoliday.Day == 35
                        || selectedHoliday.Day == 36)
                {
                    // 国民の休日は(日付が固定ではないので)、ここには入って来ない
                    if (Utility.ShowConfirmMessageBox("春分の日、秋分の日、国民の休日は削除すると再登録できません。\r\n削除してよろしいですか？", "祝日削除") == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    // 春分の日、秋分の日でなければ、メッセージ表示を切り替える
                    if (Utility.ShowConfirmMessageBox("祝日を削除してよろしいですか？", "祝日削除") == DialogResult.No)
                    {
                        return;
                    }
                }

                // 削除後に削除した行の前の行を選択するための考慮
                int selectedIndex = dgvHoliday.CurrentRow.Index;

                //移動用
                T_HOLIDAY holiday = new T_HOLIDAY();
                // Only Category, Month and Day are set; the name is not passed to DeleteHoliday.
                holiday = new T_HOLIDAY()
                {
                    Category = (int)HolidayCategory.SETTING,
                    Month = selectedHoliday.Month,
                    Day = selectedHoliday.Day
                };

                _logic.DeleteHoliday(holiday);

                //編集画面の表示
                DisplayForm(HolidayCategory.SETTING);
                dgvHolidays = (List<DgvHoliday>)((BindingSource)dgvHoliday.DataSource).DataSource;
                // selectedIndex is reused on the reloaded list, so whichever row now sits at the
                // deleted row's position is loaded. This needs the reloaded list to still reach
                // that index.
                SelectHoliday(dgvHolidays[selectedIndex]);
            });
        }

        /// <summary>
        /// （工場出荷時に戻す）を押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInitialization_Click(object sender, EventArgs e)
        {
            EventTryCatch(() => {
                // The three bulk buttons each ask first, copy one whole category over another
                // through _logic, then rebind and load the grid's current row. Here INITIAL is
                // copied into SETTING through CopyFromFact.
                if (Utility.ShowConfirmMessageBox("祝日を工場出荷時の状態に戻してよろしいですか？", "祝日初期化") == DialogResult.No)
                {
                    return;
                }

                _logic.CopyFromFact(HolidayCategory.INITIAL, HolidayCategory.SETTING);

                //編集画面の表示
                DisplayForm(HolidayCategory.SETTING);
                List<DgvHoliday> dgvHolidayList = (List<DgvHoliday>)((BindingSource)dgvHoliday.DataSource).DataSource;
                // After DisplayForm, CurrentRow is whichever row the rebound grid made current,
                // and its index picks the list entry to load.
                SelectHoliday(dgvHolidayList[dgvHoliday.CurrentRow.Index]);
            });
        }

        /// <summary>
        /// （初期値として登録）を押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAsDefault_Click(object sender, EventArgs e)
        {
            EventTryCatch(() => {
                if (Utility.ShowConfirmMessageBox("この変更は新規に作成されるファイルに影響します。\r\n初期値として登録してよろしいですか？\n", "祝日保存") == DialogResult.No)
                {
                    return;
                }

                // SETTING is copied into DEFAULT. The grid shows SETTING, so its rows stay the
                // same, but the registry group is still reset and refilled.
                _logic.CopyTo(HolidayCategory.SETTING, HolidayCategory.DEFAULT);

                //編集画面の表示
                DisplayForm(HolidayCategory.SETTING);
                List<DgvHoliday> dgvHolidayList = (List<DgvHoliday>)((BindingSource)dgvHoliday.DataSource).DataSource;
                SelectHoliday(dgvHolidayList[dgvHoliday.CurrentRow.Index]);
            });
        }

        /// <summary>
        /// （初期値に戻す）を押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadDefault_Click(object sender, EventArgs e)
        {
            EventTryCatch(() => {
                if (Utility.ShowConfirmMessageBox("祝日を初期値に戻してよろしいですか？", "既定値読み込み") == DialogResult.No)
                {
                    return;
                }

                // DEFAULT is copied back into SETTING, the reverse of btnSaveAsDefault_Click.
                _logic.CopyTo(HolidayCategory.DEFAULT, HolidayCategory.SETTING);

                //編集画面の表示
                DisplayForm(HolidayCategory.SETTING);
                List<DgvHoliday> dgvHolidayList = (List<DgvHoliday>)((BindingSource)dgvHoliday.DataSource).DataSource;
                SelectHoliday(dgvHolidayList[dgvHoliday.CurrentRow.Index]);
            });
        }

        /// <summary>
        /// chkUseCompensationDayOffのCheckedChanged時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUseCompensationDayOff_CheckedChanged(object sender, EventArgs e)
        {
            EventTryCatch(() =>
            {
                // The checkbox state goes to the logic object as soon as it changes, not through a
                // save button. When DisplayForm sets Checked from GetCompensationDayOff and that
                // changes the box, this handler writes the same value back.
                _logic.ChangeCompensationDayOff(this.chkUseCompensationDayOff.Checked);
            });
        }

        /// <summary>
        /// （閉じる)を押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Only closes the form; each edit was already passed to _logic by its own handler.
            this.Close();
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 祝日編集画面を表示する
        /// </summary>
        /// <param name="category"></param>
        private void DisplayForm(HolidayCategory category)
        {
            // Rebinds the grid to the given category and resets the registry group. Callers follow
            // it with SelectHoliday to load a row again.
            MethodTryCatch(() =>
            {
                // Turning AutoGenerateColumns off before binding keeps the grid to its two
                // designer columns, bound to the DisplayDate and DisplayHolidayName properties of
                // the items.
                dgvHoliday.AutoGenerateColumns = false;
                // Each call wraps a fresh list in a new BindingSource, which is why handlers read
                // DataSource again after calling DisplayForm.
                BindingSource bindingSource = new BindingSource(_logic.GetDisplayHolidays(category), string.Empty);
                ColumnDate.DataPropertyName = "DisplayDate";
                ColumnHolidayName.DataPropertyName = "DisplayHolidayName";
                dgvHoliday.DataSource = bindingSource;

                // 選択を解除する
                this.dgvHoliday.ClearSelection();

                // 登録グループの初期化
                this.txtHolidayName.Text = string.Empty;
                // Minimum + 1 gives 1, since the designer leaves Minimum at its default of 0.
                // Checking rdoFixedDate makes numDay the active date input.
                this.numMonth.Value = (this.numMonth.Minimum + 1);
                this.numDay.Value = (this.numDay.Minimum + 1);
                this.rdoFixedDate.Checked = true;
                ControlRegistryGroupEnabled(true);

                // 振替休日スケジュールの表示
                bool isUsed = _logic.GetCompensationDayOff();
                this.chkUseCompensationDayOff.Checked = isUsed;
            });
        }

        /// <summary>
        /// 登録グループの操作性を変更する
        /// </summary>
        /// <param name="isMonthEnabled">「月」を入力可とするか</param>
        private void ControlRegistryGroupEnabled(bool isMonthEnabled)
        {
            // The false argument comes only from SelectHoliday for Day 35 or 36 rows. It disables
            // the month and both radios. SetToRegistryGroup unchecked both radios for those rows,
            // so numDay and the week combos go off as well, and only the name stays editable.
            MethodTryCatch(() =>
            {
                // 行が選択中かどうか
                bool isSelectedOneRow = (this.dgvHoliday.SelectedRows.Count <= 1);

                numMonth.Enabled = isMonthEnabled;
                rdoFixedDate.Enabled = isMonthEnabled;
                numDay.Enabled = rdoFixedDate.Checked;
                rdoVariableDate.Enabled = isMonthEnabled;
                cmbWeekNum.Enabled = rdoVariableDate.Checked;
                cmbDayOfWeek.Enabled = rdoVariableDate.Checked;
                // The count is true for zero or one selected row. So the register button stays
                // usable with nothing selected, and a click then takes the add path.
                this.btnUpdateHoliday.Enabled = isSelectedOneRow;
                // Delete is offered only for a selected row whose Day is above 0.
                this.btnDeleteHoliday.Enabled = IsSelectedRegisteredHoliday((BindingSource)this.dgvHoliday.DataSource);
            });
        }

        /// <summary>
        /// 選択された祝日を登録グループに登録する
        /// </summary>
        /// <param name="selectedHoliday"></param>
        private void SetToRegistryGroup(DgvHoliday selectedHoliday)
        {
            MethodTryCatch(() =>
            {
                // Every field is reset first (name, month 1, day 1, first week number, Monday), so
                // each branch below sets only what applies and nothing from the previous row
                // remains.
                this.txtHolidayName.Text = selectedHoliday.DisplayHolidayName;
                this.numMonth.Value = (this.numMonth.Minimum + 1);
                this.numDay.Value = (this.numDay.Minimum + 1);
                this.cmbWeekNum.SelectedIndex = 0;
                this.cmbDayOfWeek.SelectedValue = DayOfWeekOrg.MONDAY;

                // The variable-date test runs before the fixed-date test. Day 35 and 36 are
                // reached only when neither helper accepts the day, and any other value falls to
                // the last branch.
                if (Utility.IsVariableDate(selectedHoliday.Day))
                {
                    //変動日
                    this.numMonth.Value = selectedHoliday.Month;
                    this.rdoVariableDate.Checked = true;
                    this.cmbWeekNum.SelectedValue = Utility.DayToWeekNum(selectedHoliday.Day);
                    this.cmbDayOfWeek.SelectedValue = Utility.DayToDayOfWeek(selectedHoliday.Day);
                }
                else if (Utility.IsFixedDate(selectedHoliday.Day))
                {
                    //固定日
                    this.numMonth.Value = selectedHoliday.Month;
                    this.rdoFixedDate.Checked = true;
                    this.numDay.Value = selectedHoliday.Day;
                }
                else if (selectedHoliday.Day == 35)
                {
                    //春分の日
                    this.numMonth.Value = selectedHoliday.Month;
                    // Unchecking both radios sends the update handler into its third branch, which
                    // keeps the row's own month and day.
                    this.rdoFixedDate.Checked = false;
                    this.rdoVariableDate.Checked = false;
                }
                else if (selectedHoliday.Day == 36)
                {
                    //秋分の日
                    this.rdoFixedDate.Checked = false;
                    // In this branch the month keeps its reset value of 1.
                    this.rdoVariableDate.Checked = false;
                }
                else
                {
                    //国民の休日
                    this.rdoFixedDate.Checked = true;
                }

                // Focus raises txtHolidayName_Enter, which selects all the text; setting
                // SelectionLength to 0 right after undoes that when a row is loaded.
                this.txtHolidayName.Focus();
                this.txtHolidayName.SelectionLength = 0;
            });

        }

        /// <summary>
        /// 選択した行を表示する
        /// 引数でnull許容
        /// </summary>
        /// <param name="target">祝日</param>
        private void SelectHoliday(T_HOLIDAY target)
        {
            // Finds the row with the same Month and Day. When none matches, FirstOrDefault gives
            // null and the overload below changes nothing.
            List<DgvHoliday> DgvHolidays = (List<DgvHoliday>)((BindingSource)dgvHoliday.DataSource).DataSource;
            SelectHoliday(DgvHolidays.Where(x => x.Month == target.Month && x.Day == target.Day).FirstOrDefault());
        }

        /// <summary>
        /// 指定した祝日を表示する
        /// 引数でnull許容
        /// </summary>
        /// <param name="target"></param>
        private void SelectHoliday(DgvHoliday target)
        {
            List<DgvHoliday> dgvHolidayList = (List<DgvHoliday>)((BindingSource)dgvHoliday.DataSource).DataSource;
            if (target != null)
            {
                // Setting CurrentCell to column 0 at the target's index moves the grid's current
                // row there, and FullRowSelect highlights the whole row. IndexOf compares against
                // the items in this list, so target should be one of them.
                dgvHoliday.CurrentCell = dgvHoliday[0, dgvHolidayList.IndexOf(target)];
                SetToRegistryGroup(target);
                // This call comes last because the radio changes in SetToRegistryGroup raise
                // CheckedChanged, which enables the month again. For Day 35 or 36, this call then
                // disables the month and date inputs.
                ControlRegistryGroupEnabled((target.Day != 35) && (target.Day != 36));
            }
        }

        /// <summary>
        /// 選択された祝日が登録済の祝日か判別する
        /// </summary>
        /// <param name="bs"></param>
        private bool IsSelectedRegisteredHoliday(BindingSource bs)
        {
            // result stays false unless the lambda assigns it.
            bool result = false;
            MethodTryCatch(() =>
            {
                // A registered holiday here means a row is selected and its bound item has Day
                // above 0. The item is looked up through CurrentRow, so the current row must be
                // the selected one.
                result = (dgvHoliday.SelectedRows.Count > 0)
                        && ((List<DgvHoliday>)bs.DataSource)[dgvHoliday.CurrentRow.Index].Day > 0;
            });
            return result;
        }

        #endregion
    }
}
