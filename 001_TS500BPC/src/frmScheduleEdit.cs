using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.DisplayInterface;
using TS_500PC.Entities;
using TS_500PC.Share;

namespace TS_500PC
{
    /// <summary>
    /// 年間スケジュール編集画面
    /// </summary>
    public class frmScheduleEdit : frmScheduleBase
    {
        #region 定数
        /// <summary>
        /// 表示月数
        /// </summary>
        private const int DISPLAY_MONTH_COUNT = 3;
        #endregion

        #region フィールド
        private CScheduleEditLogic _logic;

        /// <summary>
        /// システム日付
        /// </summary>
        private DateTime _systemDate;

        /// <summary>
        /// システム日付の月初日
        /// </summary>
        private DateTime _systemFirstDate;

        /// <summary>
        /// カレンダー表示の基準日
        /// </summary>
        private DateTime _calendarBaseDate;

        /// <summary>
        /// 登録期間の祝日
        /// </summary>
        private List<T_CALENDAR> _holidays;

        /// <summary>
        /// 年間スケジュール一覧
        /// </summary>
        private List<DgvYear> _years = new List<DgvYear>();

        /// <summary>
        /// 登録グループへの表示反映中
        /// </summary>
        private bool _applying = false;
        #endregion

        #region コンストラクタ
        public frmScheduleEdit()
        {
            InitializeComponent();

            _logic = new CScheduleEditLogic();
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// フォームロード
        /// </summary>
        private void frmScheduleEdit_Load(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                // 起動モードが新規情報登録でない場合
                if (!ProgramBase._stInitSelect.NewSet)
                {
                    this.btnPrevious.Left = 776;
                    this.btnPrevious.Text = "閉じる";
                    this.btnNext.Visible = false;
                    this.WizardVisible = false;
                }
                else
                {
                    this.btnPrevious.Left = 12;
                    this.btnPrevious.Text = "戻る";
                    this.btnNext.Visible = true;
                    this.WizardVisible = true;
                }

                // グループ利用モードに応じたタイトル表記に変更
                if (ProgramBase._stInitSelect.GroupUse)
                {
                    this.Text = string.Format("スケジュール\u3000{0} : {1}", GroupId, GroupName);
                }

                // コンボボックスの設定
                Utility.SetCombobox(this.cmbDayOfWeekWeekly, Utility.ConvertDictionaryToDataTable(Const.DayOfWeekDictionary));
                Utility.SetCombobox(this.cmbWeekNum, Utility.ConvertDictionaryToDataTable(Const.WeekNumDictionary));
                Dictionary<DayOfWeekOrg, string> dayOfWeekDic = new Dictionary<DayOfWeekOrg, string>(Const.DayOfWeekDictionary);
                dayOfWeekDic.Remove(DayOfWeekOrg.WEEKDAY);
                dayOfWeekDic.Remove(DayOfWeekOrg.WEEKDAY_AND_SATURDAY);
                Utility.SetCombobox(this.cmbDayOfWeekMonthly, Utility.ConvertDictionaryToDataTable(dayOfWeekDic));
                Utility.SetCombobox(this.cmbSpecificDateType, Utility.ConvertDictionaryToDataTable(Const.SpecificDateTypeDictionary));
                this.cmbPatternId.DataSource = _logic.GetDayPatternForComboBox(this.GroupId);
                this.cmbPatternId.ValueMember = "PatternId";
                this.cmbPatternId.DisplayMember = "PatternName";

                // 稼動スケジュールを本日から登録期間分作成する
                _systemDate = DateTime.Today;
                _systemFirstDate = new DateTime(_systemDate.Year, _systemDate.Month, 1);
                _calendarBaseDate = _systemFirstDate;
                _holidays = _logic.GetHolidays(_systemFirstDate, _systemFirstDate.AddYears(Const.REGISTRABLE_YEAR_COUNT));
                _logic.CreateCalendars(this.GroupId, _systemDate, _holidays);

                this.rdoScheduleTypeWeekly.Checked = true;
                this.RefreshForm();
            });
        }

        /// <summary>
        /// スケジュール種類のラジオボタン変更処理
        /// </summary>
        private void rdoScheduleType_CheckedChanged(object sender, EventArgs e)
        {
            if (_applying || !((RadioButton)sender).Checked) { return; }

            this.EventTryCatch(() =>
            {
                this.ApplyRegistry(this.CreateRegistry(this.GetRegistryType(), null));
            });
        }

        /// <summary>
        /// 日付指定の種類変更処理
        /// </summary>
        private void cmbSpecificDateType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_applying || !this.rdoScheduleTypeSpecificDate.Checked) { return; }

            this.EventTryCatch(() =>
            {
                this.ApplyRegistry(this.CreateRegistry(this.GetRegistryType(), null));
            });
        }

        /// <summary>
        /// 年間スケジュール一覧のクリック処理
        /// </summary>
        private void dgvYear_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.EventTryCatch(() =>
            {
                if (e.RowIndex < 0) { return; }

                DgvYear year = _years[e.RowIndex];
                this.ApplyRegistry(this.CreateRegistry((Priority)year.Priority, year));
            });
        }

        /// <summary>
        /// 追加ボタン押下処理
        /// </summary>
        private void btnAddYear_Click(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                List<T_YEAR> targets = this.CreateYears();
                if (targets.Count == 0) { return; }

                if (_logic.Exist(targets).Count > 0)
                {
                    Utility.ShowExclamationMessageBox("同じ日付のスケジュールが登録されています。", this.Text);
                    return;
                }

                if (Utility.ShowConfirmMessageBox("スケジュールを登録してよろしいですか？", this.Text) == DialogResult.No)
                {
                    return;
                }

                _logic.AddYear(targets, _holidays);
                this.RefreshForm();
            });
        }

        /// <summary>
        /// 更新ボタン押下処理
        /// </summary>
        private void btnUpdateYear_Click(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                DgvYear year = this.GetSelectedYear();
                if (year == null) { return; }

                int patternId = Convert.ToInt32(this.cmbPatternId.SelectedValue);
                if (patternId == year.PatternId)
                {
                    Utility.ShowExclamationMessageBox("日課パターンが変更されていません。", this.Text);
                    return;
                }

                if (Utility.ShowConfirmMessageBox("スケジュールを更新してよろしいですか？", this.Text) == DialogResult.No)
                {
                    return;
                }

                _logic.UpdateYear(new List<T_YEAR> { ToYear(year, year.PatternId) }, new List<T_YEAR> { ToYear(year, patternId) }, patternId);
                this.RefreshForm();
            });
        }

        /// <summary>
        /// 削除ボタン押下処理
        /// </summary>
        private void btnDeleteYear_Click(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                DgvYear year = this.GetSelectedYear();
                if (year == null) { return; }

                if (Utility.ShowConfirmMessageBox("スケジュールを削除してよろしいですか？", this.Text) == DialogResult.No)
                {
                    return;
                }

                _logic.DeleteYear(new List<T_YEAR> { ToYear(year, year.PatternId) }, _holidays);
                this.RefreshForm();
            });
        }

        /// <summary>
        /// 祝日編集ボタン押下処理
        /// </summary>
        private void btnShowHolidayEdit_Click(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                using (frmHolidayEdit dialog = new frmHolidayEdit())
                {
                    dialog.ShowDialog(this);
                }

                // 変更された祝日を稼動スケジュールに反映する
                _holidays = _logic.GetHolidays(_systemFirstDate, _systemFirstDate.AddYears(Const.REGISTRABLE_YEAR_COUNT));
                _logic.UpdateHoliday(this.GroupId, _holidays);
                this.DisplayCalendar();
            });
        }

        /// <summary>
        /// 割当日一覧ボタン押下処理
        /// </summary>
        private void btnShowAllocatedDaysList_Click(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                DgvYear year = this.GetSelectedYear();
                if (year == null) { return; }

                CSqLite db = new CSqLite();
                if (!db.Open())
                {
                    Utility.ShowErrorMessageBox(db.ErrorMessage, this.Text);
                    return;
                }
                List<T_CALENDAR> calendars = new CDbTable_Calendar(db.Conn).FindAllocatedDays(this.GroupId, year.Year, year.Month, year.Day, year.WeekNum, year.Week,
                    year.Priority == (int)Priority.HOLIDAY ? (int)Flag.ON : (int)Flag.OFF);
                db.Close(true);

                this.dgvAllocatedDay.DataSource = calendars
                    .Where(x => x.Priority == year.Priority)
                    .Select(x => new DgvAllocatedDay
                    {
                        DisplayDate = string.Format("{0}/{1:00}/{2:00}", x.Year, x.Month, x.Day),
                        DisplayDayOfWeek = Const.DisplayDayOfWeekDictionary[x.Week],
                        DisplayPattern = year.DisplayPatternId,
                        DisplayRemark = x.Comment,
                        Year = x.Year,
                        Month = x.Month,
                        Day = x.Day,
                        WeekNum = x.WeekNum,
                        Week = x.Week,
                        PatternId = x.PatternId,
                        ScheduleType = x.ScheduleType
                    })
                    .ToList();
            });
        }

        /// <summary>
        /// カレンダーのダブルクリック処理(その日を日付指定に設定する)
        /// </summary>
        private void uctMultiCalendar_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.EventTryCatch(() =>
            {
                T_CALENDAR calendar = this.uctMultiCalendar.SelectedCalendar;
                if (calendar == null) { return; }

                GrpScheduleRegistry registry = this.CreateRegistry(Priority.SPECIFIC_DATE_ONE_DAY, null);
                registry.DtpSpecificDateFromValue = new DateTime(calendar.Year, calendar.Month, calendar.Day);
                registry.DtpSpecificDateToValue = registry.DtpSpecificDateFromValue;
                this.ApplyRegistry(registry);
            });
        }

        /// <summary>
        /// 前月ボタン押下処理
        /// </summary>
        private void btnPrevMonth_Click(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                _calendarBaseDate = Utility.GetAddedDate(_calendarBaseDate, _systemFirstDate, -1, DISPLAY_MONTH_COUNT);
                this.DisplayCalendar();
            });
        }

        /// <summary>
        /// 翌月ボタン押下処理
        /// </summary>
        private void btnNextMonth_Click(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                _calendarBaseDate = Utility.GetAddedDate(_calendarBaseDate, _systemFirstDate, 1, DISPLAY_MONTH_COUNT);
                this.DisplayCalendar();
            });
        }

        /// <summary>
        /// カレンダー表示ボタン押下処理(6ヶ月表示)
        /// </summary>
        private void btnShowCalendarList_Click(object sender, EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                using (frmCalendarList dialog = new frmCalendarList())
                {
                    dialog.GroupId = this.GroupId;
                    dialog.GroupName = this.GroupName;
                    dialog.SystemDate = _systemDate;
                    dialog.SystemFirstDate = _systemFirstDate;
                    dialog.CalendarBaseDate = _calendarBaseDate;
                    dialog.ShowDialog(this);
                }
            });
        }

        /// <summary>
        /// 戻るボタン押下処理
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.Visible = false;

            if (ProgramBase._stInitSelect.NewSet)
            {
                this.NextForm = TabForm.PATTERN_LIST;
            }

            Close();
        }

        /// <summary>
        /// 次へボタン押下処理(メッセージ編集へ)
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            int exitCode = 0;

            this.Visible = false;

            ProgramBase.ExecuteOtherApplication(ref exitCode, true, "メッセージ編集",
                                                ProgramBase.MakeFullPath("SoundApp.exe"),
                                                ProgramBase.MakeUserLoginArguments(true, ProgramBase._stInitSelect.ScheduleUse));
            ProgramBase.UpdateLastCtrlTime();

            if (exitCode == 2) // ファイル選択画面へ
            {
                this.NextForm = TabForm.FILE;
            }
            else if (exitCode == 1) // スケジュール画面へ
            {
                this.NextForm = TabForm.SCHEDULE_EDIT;
            }
            else
            {
                ProgramBase._stInitSelect.NewSet = false;
                Application.Exit();
            }

            Close();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 年間スケジュール一覧とカレンダーを再表示する
        /// </summary>
        private void RefreshForm()
        {
            this.MethodTryCatch(() =>
            {
                _years = _logic.GetDisplayYears(this.GroupId)
                    .OrderBy(x => x.Priority).ThenBy(x => x.Year).ThenBy(x => x.Month).ThenBy(x => x.Day).ThenBy(x => x.WeekNum).ThenBy(x => x.Week)
                    .ToList();
                this.dgvYear.AutoGenerateColumns = false;
                this.dgvYear.DataSource = new BindingSource(_years, string.Empty);
                this.dgvYear.ClearSelection();
                this.dgvAllocatedDay.AutoGenerateColumns = false;
                this.dgvAllocatedDay.DataSource = null;

                this.ApplyRegistry(this.CreateRegistry(this.GetRegistryType(), null));
                this.DisplayCalendar();
            });
        }

        /// <summary>
        /// 稼動スケジュールをカレンダーに表示する
        /// </summary>
        private void DisplayCalendar()
        {
            this.MethodTryCatch(() =>
            {
                List<UctCalendar> source = _logic.GetCalendars(this.GroupId, _calendarBaseDate.Year, _calendarBaseDate.Month, DISPLAY_MONTH_COUNT);
                this.uctMultiCalendar.DataSource = Utility.ConvertListToDataTable(source);
                this.uctMultiCalendar.ReferenceDate = _calendarBaseDate;
                this.uctMultiCalendar.SetCalendar();

                this.btnPrevMonth.Enabled = _systemFirstDate < _calendarBaseDate;
                this.btnNextMonth.Enabled = _calendarBaseDate < _systemFirstDate.AddYears(Const.REGISTRABLE_YEAR_COUNT).AddMonths(-DISPLAY_MONTH_COUNT);
            });
        }

        /// <summary>
        /// 選択中のスケジュール種類を取得する
        /// </summary>
        private Priority GetRegistryType()
        {
            if (this.rdoScheduleTypeWeekly.Checked) { return Priority.SCHEDULE_WEEKLY; }
            if (this.rdoScheduleTypeMonthly.Checked) { return Priority.SCHEDULE_MONTHLY; }
            if (this.rdoScheduleTypeHoliday.Checked) { return Priority.HOLIDAY; }
            return (Priority)Convert.ToInt32(this.cmbSpecificDateType.SelectedValue);
        }

        /// <summary>
        /// 登録グループの表示内容を作成する
        /// </summary>
        /// <param name="type">スケジュール種類</param>
        /// <param name="year">一覧で選択された年間スケジュール(未選択はnull)</param>
        private GrpScheduleRegistry CreateRegistry(Priority type, DgvYear year)
        {
            GrpScheduleRegistry registry = null;

            this.MethodTryCatch(() =>
            {
                bool weekly = type == Priority.SCHEDULE_WEEKLY;
                bool monthly = type == Priority.SCHEDULE_MONTHLY;
                bool holiday = type == Priority.HOLIDAY;
                bool specific = !weekly && !monthly && !holiday;
                bool selected = year != null;

                DateTime from = this.dtpSpecificDateFrom.Value;
                if (selected && specific)
                {
                    from = Utility.GetEndAdjustedDate(year.Year == 0 ? from.Year : year.Year, year.Month == 0 ? from.Month : year.Month, year.Day);
                }

                string format = "yyyy/MM/dd";
                if (type == Priority.SPECIFIC_DATE_YEARLY) { format = "MM/dd"; }
                if (type == Priority.SPECIFIC_DATE_MONTHLY) { format = "dd"; }

                registry = new GrpScheduleRegistry
                {
                    RdoScheduleTypeWeeklyChecked = weekly,
                    CmbDayOfWeekWeeklyEnabled = weekly,
                    CmbDayOfWeekWeeklyValue = (selected && weekly) ? year.Week : Convert.ToInt32(this.cmbDayOfWeekWeekly.SelectedValue),
                    RdoScheduleTypeMonthlyChecked = monthly,
                    CmbWeekNumEnabled = monthly,
                    CmbWeekNumValue = (selected && monthly) ? year.WeekNum : Convert.ToInt32(this.cmbWeekNum.SelectedValue),
                    CmbDayOfWeekMonthlyEnabled = monthly,
                    CmbDayOfWeekMonthlyValue = (selected && monthly) ? year.Week : Convert.ToInt32(this.cmbDayOfWeekMonthly.SelectedValue),
                    RdoScheduleTypeHolidayChecked = holiday,
                    BtnShowHolidayEditEnabled = holiday,
                    RdoScheduleTypeSpecificDateChecked = specific,
                    CmbSpecificDateTypeEnabled = specific,
                    CmbSpecificDateTypeValue = specific ? (int)type : Convert.ToInt32(this.cmbSpecificDateType.SelectedValue),
                    DtpSpecificDateCustomFormat = format,
                    DtpSpecificDateShowUpDown = type != Priority.SPECIFIC_DATE_ONE_DAY,
                    DtpSpecificDateFromEnabled = specific,
                    DtpSpecificDateFromValue = from,
                    DtpSpecificDateToVisible = type == Priority.SPECIFIC_DATE_ONE_DAY,
                    DtpSpecificDateToValue = selected ? from : this.dtpSpecificDateTo.Value,
                    CmbPatternIdEnabled = true,
                    CmbPatternIdValue = selected ? year.PatternId : Convert.ToInt32(this.cmbPatternId.SelectedValue),
                    BtnDeleteYearEnabled = selected,
                    BtnUpdateYearEnabled = selected,
                    BtnShowAllocatedDaysListEnabled = selected
                };
            });

            return registry;
        }

        /// <summary>
        /// 登録グループに表示内容を反映する
        /// </summary>
        private void ApplyRegistry(GrpScheduleRegistry registry)
        {
            this.MethodTryCatch(() =>
            {
                _applying = true;

                this.rdoScheduleTypeWeekly.Checked = registry.RdoScheduleTypeWeeklyChecked;
                this.cmbDayOfWeekWeekly.Enabled = registry.CmbDayOfWeekWeeklyEnabled;
                this.cmbDayOfWeekWeekly.SelectedValue = registry.CmbDayOfWeekWeeklyValue;
                this.rdoScheduleTypeMonthly.Checked = registry.RdoScheduleTypeMonthlyChecked;
                this.cmbWeekNum.Enabled = registry.CmbWeekNumEnabled;
                this.cmbWeekNum.SelectedValue = registry.CmbWeekNumValue;
                this.cmbDayOfWeekMonthly.Enabled = registry.CmbDayOfWeekMonthlyEnabled;
                this.cmbDayOfWeekMonthly.SelectedValue = registry.CmbDayOfWeekMonthlyValue;
                this.rdoScheduleTypeHoliday.Checked = registry.RdoScheduleTypeHolidayChecked;
                this.btnShowHolidayEdit.Enabled = registry.BtnShowHolidayEditEnabled;
                this.rdoScheduleTypeSpecificDate.Checked = registry.RdoScheduleTypeSpecificDateChecked;
                this.cmbSpecificDateType.Enabled = registry.CmbSpecificDateTypeEnabled;
                this.cmbSpecificDateType.SelectedValue = registry.CmbSpecificDateTypeValue;
                this.dtpSpecificDateFrom.CustomFormat = registry.DtpSpecificDateCustomFormat;
                this.dtpSpecificDateFrom.ShowUpDown = registry.DtpSpecificDateShowUpDown;
                this.dtpSpecificDateFrom.Enabled = registry.DtpSpecificDateFromEnabled;
                this.dtpSpecificDateFrom.Value = registry.DtpSpecificDateFromValue;
                this.dtpSpecificDateTo.CustomFormat = registry.DtpSpecificDateCustomFormat;
                this.dtpSpecificDateTo.Visible = registry.DtpSpecificDateToVisible;
                this.dtpSpecificDateTo.Enabled = registry.DtpSpecificDateFromEnabled;
                this.dtpSpecificDateTo.Value = registry.DtpSpecificDateToValue;
                this.cmbPatternId.Enabled = registry.CmbPatternIdEnabled;
                this.cmbPatternId.SelectedValue = registry.CmbPatternIdValue;
                this.btnDeleteYear.Enabled = registry.BtnDeleteYearEnabled;
                this.btnUpdateYear.Enabled = registry.BtnUpdateYearEnabled;
                this.btnShowAllocatedDaysList.Enabled = registry.BtnShowAllocatedDaysListEnabled;

                _applying = false;
            });
        }

        /// <summary>
        /// 登録グループの入力から年間スケジュールを作成する
        /// </summary>
        private List<T_YEAR> CreateYears()
        {
            List<T_YEAR> years = new List<T_YEAR>();

            this.MethodTryCatch(() =>
            {
                Priority type = this.GetRegistryType();
                int patternId = Convert.ToInt32(this.cmbPatternId.SelectedValue);
                DateTime from = this.dtpSpecificDateFrom.Value.Date;

                switch (type)
                {
                    case Priority.SCHEDULE_WEEKLY:
                        DayOfWeekOrg dayOfWeek = (DayOfWeekOrg)Convert.ToInt32(this.cmbDayOfWeekWeekly.SelectedValue);
                        DayOfWeekOrg last = dayOfWeek;
                        if (dayOfWeek == DayOfWeekOrg.WEEKDAY)
                        {
                            dayOfWeek = DayOfWeekOrg.MONDAY;
                            last = DayOfWeekOrg.FRIDAY;
                        }
                        else if (dayOfWeek == DayOfWeekOrg.WEEKDAY_AND_SATURDAY)
                        {
                            dayOfWeek = DayOfWeekOrg.MONDAY;
                            last = DayOfWeekOrg.SATURDAY;
                        }
                        for (DayOfWeekOrg week = dayOfWeek; week <= last; week++)
                        {
                            years.Add(CreateYear(type, 0, 0, 0, 0, (int)week, patternId));
                        }
                        break;
                    case Priority.SCHEDULE_MONTHLY:
                        years.Add(CreateYear(type, 0, 0, 0, Convert.ToInt32(this.cmbWeekNum.SelectedValue), Convert.ToInt32(this.cmbDayOfWeekMonthly.SelectedValue), patternId));
                        break;
                    case Priority.HOLIDAY:
                        years.Add(CreateYear(type, 0, 0, 0, 0, 0, patternId));
                        break;
                    case Priority.SPECIFIC_DATE_MONTHLY:
                        years.Add(CreateYear(type, 0, 0, from.Day, 0, 0, patternId));
                        break;
                    case Priority.SPECIFIC_DATE_YEARLY:
                        years.Add(CreateYear(type, 0, from.Month, from.Day, 0, 0, patternId));
                        break;
                    case Priority.SPECIFIC_DATE_ONE_DAY:
                        for (DateTime date = from; date <= this.dtpSpecificDateTo.Value.Date; date = date.AddDays(1))
                        {
                            years.Add(CreateYear(type, date.Year, date.Month, date.Day, 0, 0, patternId));
                        }
                        break;
                }
            });

            return years;
        }

        /// <summary>
        /// 年間スケジュールレコードを作成する
        /// </summary>
        private T_YEAR CreateYear(Priority type, int year, int month, int day, int weekNum, int week, int patternId)
        {
            return new T_YEAR
            {
                GroupId = this.GroupId,
                ScheduleType = (int)ScheduleType.Work,
                Priority = (int)type,
                Year = year,
                Month = month,
                Day = day,
                WeekNum = weekNum,
                Week = week,
                PatternId = patternId,
                Comment = string.Empty
            };
        }

        /// <summary>
        /// 一覧の行から年間スケジュールレコードを作成する
        /// </summary>
        private static T_YEAR ToYear(DgvYear year, int patternId)
        {
            return new T_YEAR
            {
                GroupId = year.GroupId,
                ScheduleType = year.ScheduleType,
                Priority = year.Priority,
                Year = year.Year,
                Month = year.Month,
                Day = year.Day,
                WeekNum = year.WeekNum,
                Week = year.Week,
                PatternId = patternId,
                Comment = year.Comment ?? string.Empty
            };
        }

        /// <summary>
        /// 一覧で選択中の年間スケジュールを取得する
        /// </summary>
        private DgvYear GetSelectedYear()
        {
            if (this.dgvYear.SelectedRows.Count == 0) { return null; }

            return _years[this.dgvYear.SelectedRows[0].Index];
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpScheduleRegistry;
        private System.Windows.Forms.RadioButton rdoScheduleTypeWeekly;
        private System.Windows.Forms.ComboBox cmbDayOfWeekWeekly;
        private System.Windows.Forms.RadioButton rdoScheduleTypeMonthly;
        private System.Windows.Forms.ComboBox cmbWeekNum;
        private System.Windows.Forms.ComboBox cmbDayOfWeekMonthly;
        private System.Windows.Forms.RadioButton rdoScheduleTypeHoliday;
        private System.Windows.Forms.Button btnShowHolidayEdit;
        private System.Windows.Forms.RadioButton rdoScheduleTypeSpecificDate;
        private System.Windows.Forms.ComboBox cmbSpecificDateType;
        private System.Windows.Forms.DateTimePicker dtpSpecificDateFrom;
        private System.Windows.Forms.DateTimePicker dtpSpecificDateTo;
        private System.Windows.Forms.Label lblPatternId;
        private System.Windows.Forms.ComboBox cmbPatternId;
        private System.Windows.Forms.Button btnAddYear;
        private System.Windows.Forms.Button btnUpdateYear;
        private System.Windows.Forms.Button btnDeleteYear;
        private System.Windows.Forms.DataGridView dgvYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayScheduleType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayPatternId;
        private System.Windows.Forms.Button btnShowAllocatedDaysList;
        private System.Windows.Forms.DataGridView dgvAllocatedDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayDayOfWeek;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayPattern;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayRemark;
        private TS_500PC.Control.CMultiCalendar uctMultiCalendar;
        private System.Windows.Forms.Button btnPrevMonth;
        private System.Windows.Forms.Button btnNextMonth;
        private System.Windows.Forms.Button btnShowCalendarList;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpScheduleRegistry = new System.Windows.Forms.GroupBox();
            this.rdoScheduleTypeWeekly = new System.Windows.Forms.RadioButton();
            this.cmbDayOfWeekWeekly = new System.Windows.Forms.ComboBox();
            this.rdoScheduleTypeMonthly = new System.Windows.Forms.RadioButton();
            this.cmbWeekNum = new System.Windows.Forms.ComboBox();
            this.cmbDayOfWeekMonthly = new System.Windows.Forms.ComboBox();
            this.rdoScheduleTypeHoliday = new System.Windows.Forms.RadioButton();
            this.btnShowHolidayEdit = new System.Windows.Forms.Button();
            this.rdoScheduleTypeSpecificDate = new System.Windows.Forms.RadioButton();
            this.cmbSpecificDateType = new System.Windows.Forms.ComboBox();
            this.dtpSpecificDateFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpSpecificDateTo = new System.Windows.Forms.DateTimePicker();
            this.lblPatternId = new System.Windows.Forms.Label();
            this.cmbPatternId = new System.Windows.Forms.ComboBox();
            this.btnAddYear = new System.Windows.Forms.Button();
            this.btnUpdateYear = new System.Windows.Forms.Button();
            this.btnDeleteYear = new System.Windows.Forms.Button();
            this.dgvYear = new System.Windows.Forms.DataGridView();
            this.colDisplayScheduleType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayPatternId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnShowAllocatedDaysList = new System.Windows.Forms.Button();
            this.dgvAllocatedDay = new System.Windows.Forms.DataGridView();
            this.colDisplayDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayDayOfWeek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayPattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uctMultiCalendar = new TS_500PC.Control.CMultiCalendar();
            this.btnPrevMonth = new System.Windows.Forms.Button();
            this.btnNextMonth = new System.Windows.Forms.Button();
            this.btnShowCalendarList = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.grpScheduleRegistry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllocatedDay)).BeginInit();
            this.SuspendLayout();
            // 
            // wmcWizard
            // 
            this.wmcWizard.WizardNum = 6;
            this.wmcWizard.WizardPosition = 4;
            // 
            // grpScheduleRegistry
            // 
            this.grpScheduleRegistry.Controls.Add(this.rdoScheduleTypeWeekly);
            this.grpScheduleRegistry.Controls.Add(this.cmbDayOfWeekWeekly);
            this.grpScheduleRegistry.Controls.Add(this.rdoScheduleTypeMonthly);
            this.grpScheduleRegistry.Controls.Add(this.cmbWeekNum);
            this.grpScheduleRegistry.Controls.Add(this.cmbDayOfWeekMonthly);
            this.grpScheduleRegistry.Controls.Add(this.rdoScheduleTypeHoliday);
            this.grpScheduleRegistry.Controls.Add(this.btnShowHolidayEdit);
            this.grpScheduleRegistry.Controls.Add(this.rdoScheduleTypeSpecificDate);
            this.grpScheduleRegistry.Controls.Add(this.cmbSpecificDateType);
            this.grpScheduleRegistry.Controls.Add(this.dtpSpecificDateFrom);
            this.grpScheduleRegistry.Controls.Add(this.dtpSpecificDateTo);
            this.grpScheduleRegistry.Controls.Add(this.lblPatternId);
            this.grpScheduleRegistry.Controls.Add(this.cmbPatternId);
            this.grpScheduleRegistry.Controls.Add(this.btnAddYear);
            this.grpScheduleRegistry.Controls.Add(this.btnUpdateYear);
            this.grpScheduleRegistry.Controls.Add(this.btnDeleteYear);
            this.grpScheduleRegistry.Location = new System.Drawing.Point(12, 50);
            this.grpScheduleRegistry.Name = "grpScheduleRegistry";
            this.grpScheduleRegistry.Size = new System.Drawing.Size(420, 215);
            this.grpScheduleRegistry.TabIndex = 0;
            this.grpScheduleRegistry.TabStop = false;
            this.grpScheduleRegistry.Text = "スケジュール登録";
            // 
            // rdoScheduleTypeWeekly
            // 
            this.rdoScheduleTypeWeekly.AutoSize = true;
            this.rdoScheduleTypeWeekly.Location = new System.Drawing.Point(10, 22);
            this.rdoScheduleTypeWeekly.Name = "rdoScheduleTypeWeekly";
            this.rdoScheduleTypeWeekly.TabIndex = 0;
            this.rdoScheduleTypeWeekly.Text = "曜日";
            this.rdoScheduleTypeWeekly.CheckedChanged += new System.EventHandler(this.rdoScheduleType_CheckedChanged);
            // 
            // cmbDayOfWeekWeekly
            // 
            this.cmbDayOfWeekWeekly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayOfWeekWeekly.Location = new System.Drawing.Point(100, 20);
            this.cmbDayOfWeekWeekly.Name = "cmbDayOfWeekWeekly";
            this.cmbDayOfWeekWeekly.Size = new System.Drawing.Size(150, 20);
            this.cmbDayOfWeekWeekly.TabIndex = 1;
            // 
            // rdoScheduleTypeMonthly
            // 
            this.rdoScheduleTypeMonthly.AutoSize = true;
            this.rdoScheduleTypeMonthly.Location = new System.Drawing.Point(10, 50);
            this.rdoScheduleTypeMonthly.Name = "rdoScheduleTypeMonthly";
            this.rdoScheduleTypeMonthly.TabIndex = 2;
            this.rdoScheduleTypeMonthly.Text = "変動日";
            this.rdoScheduleTypeMonthly.CheckedChanged += new System.EventHandler(this.rdoScheduleType_CheckedChanged);
            // 
            // cmbWeekNum
            // 
            this.cmbWeekNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeekNum.Location = new System.Drawing.Point(100, 48);
            this.cmbWeekNum.Name = "cmbWeekNum";
            this.cmbWeekNum.Size = new System.Drawing.Size(60, 20);
            this.cmbWeekNum.TabIndex = 3;
            // 
            // cmbDayOfWeekMonthly
            // 
            this.cmbDayOfWeekMonthly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayOfWeekMonthly.Location = new System.Drawing.Point(170, 48);
            this.cmbDayOfWeekMonthly.Name = "cmbDayOfWeekMonthly";
            this.cmbDayOfWeekMonthly.Size = new System.Drawing.Size(100, 20);
            this.cmbDayOfWeekMonthly.TabIndex = 4;
            // 
            // rdoScheduleTypeHoliday
            // 
            this.rdoScheduleTypeHoliday.AutoSize = true;
            this.rdoScheduleTypeHoliday.Location = new System.Drawing.Point(10, 78);
            this.rdoScheduleTypeHoliday.Name = "rdoScheduleTypeHoliday";
            this.rdoScheduleTypeHoliday.TabIndex = 5;
            this.rdoScheduleTypeHoliday.Text = "祝日";
            this.rdoScheduleTypeHoliday.CheckedChanged += new System.EventHandler(this.rdoScheduleType_CheckedChanged);
            // 
            // btnShowHolidayEdit
            // 
            this.btnShowHolidayEdit.Location = new System.Drawing.Point(100, 75);
            this.btnShowHolidayEdit.Name = "btnShowHolidayEdit";
            this.btnShowHolidayEdit.Size = new System.Drawing.Size(100, 23);
            this.btnShowHolidayEdit.TabIndex = 6;
            this.btnShowHolidayEdit.Text = "祝日編集";
            this.btnShowHolidayEdit.UseVisualStyleBackColor = true;
            this.btnShowHolidayEdit.Click += new System.EventHandler(this.btnShowHolidayEdit_Click);
            // 
            // rdoScheduleTypeSpecificDate
            // 
            this.rdoScheduleTypeSpecificDate.AutoSize = true;
            this.rdoScheduleTypeSpecificDate.Location = new System.Drawing.Point(10, 106);
            this.rdoScheduleTypeSpecificDate.Name = "rdoScheduleTypeSpecificDate";
            this.rdoScheduleTypeSpecificDate.TabIndex = 7;
            this.rdoScheduleTypeSpecificDate.Text = "特定日";
            this.rdoScheduleTypeSpecificDate.CheckedChanged += new System.EventHandler(this.rdoScheduleType_CheckedChanged);
            // 
            // cmbSpecificDateType
            // 
            this.cmbSpecificDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpecificDateType.Location = new System.Drawing.Point(100, 104);
            this.cmbSpecificDateType.Name = "cmbSpecificDateType";
            this.cmbSpecificDateType.Size = new System.Drawing.Size(90, 20);
            this.cmbSpecificDateType.TabIndex = 8;
            this.cmbSpecificDateType.SelectedValueChanged += new System.EventHandler(this.cmbSpecificDateType_SelectedValueChanged);
            // 
            // dtpSpecificDateFrom
            // 
            this.dtpSpecificDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSpecificDateFrom.Location = new System.Drawing.Point(200, 104);
            this.dtpSpecificDateFrom.Name = "dtpSpecificDateFrom";
            this.dtpSpecificDateFrom.Size = new System.Drawing.Size(100, 19);
            this.dtpSpecificDateFrom.TabIndex = 9;
            // 
            // dtpSpecificDateTo
            // 
            this.dtpSpecificDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSpecificDateTo.Location = new System.Drawing.Point(310, 104);
            this.dtpSpecificDateTo.Name = "dtpSpecificDateTo";
            this.dtpSpecificDateTo.Size = new System.Drawing.Size(100, 19);
            this.dtpSpecificDateTo.TabIndex = 10;
            // 
            // lblPatternId
            // 
            this.lblPatternId.AutoSize = true;
            this.lblPatternId.Location = new System.Drawing.Point(10, 145);
            this.lblPatternId.Name = "lblPatternId";
            this.lblPatternId.TabIndex = 11;
            this.lblPatternId.Text = "日課パターン";
            // 
            // cmbPatternId
            // 
            this.cmbPatternId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPatternId.Location = new System.Drawing.Point(100, 142);
            this.cmbPatternId.Name = "cmbPatternId";
            this.cmbPatternId.Size = new System.Drawing.Size(200, 20);
            this.cmbPatternId.TabIndex = 12;
            // 
            // btnAddYear
            // 
            this.btnAddYear.Location = new System.Drawing.Point(100, 178);
            this.btnAddYear.Name = "btnAddYear";
            this.btnAddYear.Size = new System.Drawing.Size(87, 23);
            this.btnAddYear.TabIndex = 13;
            this.btnAddYear.Text = "追加";
            this.btnAddYear.UseVisualStyleBackColor = true;
            this.btnAddYear.Click += new System.EventHandler(this.btnAddYear_Click);
            // 
            // btnUpdateYear
            // 
            this.btnUpdateYear.Location = new System.Drawing.Point(200, 178);
            this.btnUpdateYear.Name = "btnUpdateYear";
            this.btnUpdateYear.Size = new System.Drawing.Size(87, 23);
            this.btnUpdateYear.TabIndex = 14;
            this.btnUpdateYear.Text = "更新";
            this.btnUpdateYear.UseVisualStyleBackColor = true;
            this.btnUpdateYear.Click += new System.EventHandler(this.btnUpdateYear_Click);
            // 
            // btnDeleteYear
            // 
            this.btnDeleteYear.Location = new System.Drawing.Point(300, 178);
            this.btnDeleteYear.Name = "btnDeleteYear";
            this.btnDeleteYear.Size = new System.Drawing.Size(87, 23);
            this.btnDeleteYear.TabIndex = 15;
            this.btnDeleteYear.Text = "削除";
            this.btnDeleteYear.UseVisualStyleBackColor = true;
            this.btnDeleteYear.Click += new System.EventHandler(this.btnDeleteYear_Click);
            // 
            // dgvYear
            // 
            this.dgvYear.AllowUserToAddRows = false;
            this.dgvYear.AllowUserToDeleteRows = false;
            this.dgvYear.AllowUserToResizeRows = false;
            this.dgvYear.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvYear.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDisplayScheduleType,
            this.colDisplayPatternId});
            this.dgvYear.Location = new System.Drawing.Point(450, 55);
            this.dgvYear.MultiSelect = false;
            this.dgvYear.Name = "dgvYear";
            this.dgvYear.ReadOnly = true;
            this.dgvYear.RowHeadersVisible = false;
            this.dgvYear.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvYear.Size = new System.Drawing.Size(420, 120);
            this.dgvYear.TabIndex = 1;
            this.dgvYear.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvYear_CellClick);
            // 
            // colDisplayScheduleType
            // 
            this.colDisplayScheduleType.DataPropertyName = "DisplayScheduleType";
            this.colDisplayScheduleType.HeaderText = "スケジュール";
            this.colDisplayScheduleType.Name = "colDisplayScheduleType";
            this.colDisplayScheduleType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDisplayScheduleType.Width = 200;
            // 
            // colDisplayPatternId
            // 
            this.colDisplayPatternId.DataPropertyName = "DisplayPatternId";
            this.colDisplayPatternId.HeaderText = "日課パターン";
            this.colDisplayPatternId.Name = "colDisplayPatternId";
            this.colDisplayPatternId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDisplayPatternId.Width = 200;
            // 
            // btnShowAllocatedDaysList
            // 
            this.btnShowAllocatedDaysList.Location = new System.Drawing.Point(450, 180);
            this.btnShowAllocatedDaysList.Name = "btnShowAllocatedDaysList";
            this.btnShowAllocatedDaysList.Size = new System.Drawing.Size(100, 23);
            this.btnShowAllocatedDaysList.TabIndex = 2;
            this.btnShowAllocatedDaysList.Text = "割当日一覧";
            this.btnShowAllocatedDaysList.UseVisualStyleBackColor = true;
            this.btnShowAllocatedDaysList.Click += new System.EventHandler(this.btnShowAllocatedDaysList_Click);
            // 
            // dgvAllocatedDay
            // 
            this.dgvAllocatedDay.AllowUserToAddRows = false;
            this.dgvAllocatedDay.AllowUserToDeleteRows = false;
            this.dgvAllocatedDay.AllowUserToResizeRows = false;
            this.dgvAllocatedDay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAllocatedDay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDisplayDate,
            this.colDisplayDayOfWeek,
            this.colDisplayPattern,
            this.colDisplayRemark});
            this.dgvAllocatedDay.Location = new System.Drawing.Point(450, 208);
            this.dgvAllocatedDay.MultiSelect = false;
            this.dgvAllocatedDay.Name = "dgvAllocatedDay";
            this.dgvAllocatedDay.ReadOnly = true;
            this.dgvAllocatedDay.RowHeadersVisible = false;
            this.dgvAllocatedDay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAllocatedDay.Size = new System.Drawing.Size(420, 100);
            this.dgvAllocatedDay.TabIndex = 3;
            // 
            // colDisplayDate
            // 
            this.colDisplayDate.DataPropertyName = "DisplayDate";
            this.colDisplayDate.HeaderText = "日付";
            this.colDisplayDate.Name = "colDisplayDate";
            this.colDisplayDate.Width = 90;
            // 
            // colDisplayDayOfWeek
            // 
            this.colDisplayDayOfWeek.DataPropertyName = "DisplayDayOfWeek";
            this.colDisplayDayOfWeek.HeaderText = "曜日";
            this.colDisplayDayOfWeek.Name = "colDisplayDayOfWeek";
            this.colDisplayDayOfWeek.Width = 40;
            // 
            // colDisplayPattern
            // 
            this.colDisplayPattern.DataPropertyName = "DisplayPattern";
            this.colDisplayPattern.HeaderText = "日課パターン";
            this.colDisplayPattern.Name = "colDisplayPattern";
            this.colDisplayPattern.Width = 150;
            // 
            // colDisplayRemark
            // 
            this.colDisplayRemark.DataPropertyName = "DisplayRemark";
            this.colDisplayRemark.HeaderText = "備考";
            this.colDisplayRemark.Name = "colDisplayRemark";
            this.colDisplayRemark.Width = 120;
            // 
            // uctMultiCalendar
            // 
            this.uctMultiCalendar.DataSource = null;
            this.uctMultiCalendar.Location = new System.Drawing.Point(46, 345);
            this.uctMultiCalendar.Name = "uctMultiCalendar";
            this.uctMultiCalendar.ReferenceDate = new System.DateTime(0L);
            this.uctMultiCalendar.SelectedCalendar = null;
            this.uctMultiCalendar.Size = new System.Drawing.Size(801, 270);
            this.uctMultiCalendar.TabIndex = 7;
            this.uctMultiCalendar.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uctMultiCalendar_CellDoubleClick);
            // 
            // btnPrevMonth
            // 
            this.btnPrevMonth.Location = new System.Drawing.Point(49, 316);
            this.btnPrevMonth.Name = "btnPrevMonth";
            this.btnPrevMonth.Size = new System.Drawing.Size(40, 23);
            this.btnPrevMonth.TabIndex = 4;
            this.btnPrevMonth.Text = "<";
            this.btnPrevMonth.UseVisualStyleBackColor = true;
            this.btnPrevMonth.Click += new System.EventHandler(this.btnPrevMonth_Click);
            // 
            // btnNextMonth
            // 
            this.btnNextMonth.Location = new System.Drawing.Point(95, 316);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Size = new System.Drawing.Size(40, 23);
            this.btnNextMonth.TabIndex = 5;
            this.btnNextMonth.Text = ">";
            this.btnNextMonth.UseVisualStyleBackColor = true;
            this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            // 
            // btnShowCalendarList
            // 
            this.btnShowCalendarList.Location = new System.Drawing.Point(141, 316);
            this.btnShowCalendarList.Name = "btnShowCalendarList";
            this.btnShowCalendarList.Size = new System.Drawing.Size(120, 23);
            this.btnShowCalendarList.TabIndex = 6;
            this.btnShowCalendarList.Text = "スケジュール確認";
            this.btnShowCalendarList.UseVisualStyleBackColor = true;
            this.btnShowCalendarList.Click += new System.EventHandler(this.btnShowCalendarList_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(12, 651);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(100, 30);
            this.btnPrevious.TabIndex = 8;
            this.btnPrevious.Text = "戻る";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(776, 651);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 30);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmScheduleEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(888, 693);
            this.Controls.Add(this.grpScheduleRegistry);
            this.Controls.Add(this.dgvYear);
            this.Controls.Add(this.btnShowAllocatedDaysList);
            this.Controls.Add(this.dgvAllocatedDay);
            this.Controls.Add(this.btnPrevMonth);
            this.Controls.Add(this.btnNextMonth);
            this.Controls.Add(this.btnShowCalendarList);
            this.Controls.Add(this.uctMultiCalendar);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScheduleEdit";
            this.Text = "スケジュール";
            this.WizardNum = 6;
            this.WizardPosition = 4;
            this.WizardTitleImage = Properties.Resources.TS500上部タブ_日課パターン設定02;
            this.Load += new System.EventHandler(this.frmScheduleEdit_Load);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.grpScheduleRegistry.ResumeLayout(false);
            this.grpScheduleRegistry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllocatedDay)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
