/*
 * Shows six months of schedule calendars as two stacked three-month calendar controls and lets the
 * user move that window back or forward by one or six months. The caller sets the date properties
 * before the form is shown. On Load the base date is passed through Utility.GetAddedDate with a
 * zero offset, and then DisplayCalendar runs. Each jump button updates CalendarBaseDate and calls
 * DisplayCalendar again. DisplayCalendar fetches the month data through CCalendarListLogic for
 * GroupId, fills both controls and enables or disables the jump buttons against limits measured
 * from SystemFirstDate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TS_500PC.DisplayInterface;
using TS_500PC.Base;
using TS_500PC.Share;
using TS_500PC.Control;

namespace TS_500PC
{
    /// <summary>
    /// カレンダー表示画面
    /// </summary>
    public partial class frmCalendarList : frmScheduleBase
    {
        #region "定数"
        /// <summary>
        /// Split in half by DisplayCalendar, so each calendar control shows 6 / 2 = 3 months and
        /// the lower control starts three months after the upper one.
        /// </summary>
        public const int DISPLAY_MONTH_COUNT = 6;
        #endregion

        #region フィールド
        /// <summary>
        /// Created in the constructor and used only by DisplayCalendar to build the month rows for
        /// both controls.
        /// </summary>
        private CCalendarListLogic _logic;
        /// <summary>
        /// All three dates stay at DateTime.MaxValue until the caller assigns them. Load and
        /// DisplayCalendar compute from SystemFirstDate and CalendarBaseDate, so those two must be
        /// set before the form loads.
        /// </summary>
        private DateTime _systemDate = DateTime.MaxValue;
        private DateTime _systemFirstDate = DateTime.MaxValue;
        private DateTime _calendarBaseDate = DateTime.MaxValue;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public frmCalendarList()
        {
            this.InitializeComponent();

            //ロジッククラスのインスタンスを生成します。
            _logic = new CCalendarListLogic();

            //簡易ウィザードを非表示にします。
            this.WizardVisible = false;
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 遷移元で選択されたシステム日付を取得または設定します。
        /// </summary>
        [Browsable(true)]
        [Description("遷移元で選択されたシステム日付を示します。")]
        public DateTime SystemDate
        {
            get { return _systemDate; }
            set { _systemDate = value; }
        }
        /// <summary>
        /// 遷移元で選択されたシステム日付の月初日を取得または設定します。
        /// </summary>
        [Browsable(true)]
        [Description("遷移元で選択されたシステム日付の月初日を示します。")]
        public DateTime SystemFirstDate
        {
            get { return _systemFirstDate; }
            set { _systemFirstDate = value; }
        }

        /// <summary>
        /// 遷移元で選択された基準日を取得または設定します。
        /// </summary>
        [Browsable(true)]
        [Description("遷移元で選択された基準日を示します。")]
        public DateTime CalendarBaseDate
        {
            get { return _calendarBaseDate; }
            set { _calendarBaseDate = value; }
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// Loadイベント発生時の処理をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCalendarList_Load(object sender, EventArgs e)
        {
            // ロード後描画前 
            this.EventTryCatch(() =>
            {
                //基準日を表示可能な範囲の日付に補正する。
                this.CalendarBaseDate = Utility.GetAddedDate(this.CalendarBaseDate, this.SystemFirstDate, 0, DISPLAY_MONTH_COUNT);
                //カレンダー表示
                this.DisplayCalendar();
            });
        }

        #region <ジャンプボタン>

        /// <summary>
        /// 前の6ヶ月ボタンのクリックイベント処理と6ヶ月前のカレンダー表示をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevMonth6_Click(object sender, EventArgs e)
        {
            // Every jump button passes the offset in months, together with SystemFirstDate and the
            // six-month span, to Utility.GetAddedDate, which returns the new base date.
            this.CalendarBaseDate = Utility.GetAddedDate(this.CalendarBaseDate, this.SystemFirstDate, -DISPLAY_MONTH_COUNT, DISPLAY_MONTH_COUNT);
            this.DisplayCalendar();
        }

        /// <summary>
        /// 前の月ボタンのクリックイベント処理と1ヶ月前のカレンダー表示をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevMonth1_Click(object sender, EventArgs e)
        {
            this.CalendarBaseDate = Utility.GetAddedDate(this.CalendarBaseDate, this.SystemFirstDate, -1, DISPLAY_MONTH_COUNT);
            this.DisplayCalendar();
        }

        /// <summary>
        /// 今月ボタンのクリックイベント処理と今月のカレンダー表示をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnThisMonth_Click(object sender, EventArgs e)
        {
            // 基準日を再表示
            this.EventTryCatch(() =>
            {
                // Jumps straight to SystemFirstDate without going through GetAddedDate. That date
                // is also the lower limit in DisplayCalendar, so both back buttons become
                // disabled.
                this.CalendarBaseDate = this.SystemFirstDate;
                this.DisplayCalendar();
            });
        }

        /// <summary>
        /// 次の月ボタンのクリックイベント処理と1ヶ月後のカレンダー表示をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextMonth1_Click(object sender, EventArgs e)
        {
            this.CalendarBaseDate = Utility.GetAddedDate(this.CalendarBaseDate, this.SystemFirstDate, 1, DISPLAY_MONTH_COUNT);
            this.DisplayCalendar();
        }

        /// <summary>
        /// 次の6ヶ月ボタンのクリックイベント処理と6ヶ月後のカレンダー表示をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextMonth6_Click(object sender, EventArgs e)
        {
            this.CalendarBaseDate = Utility.GetAddedDate(this.CalendarBaseDate, this.SystemFirstDate, DISPLAY_MONTH_COUNT, DISPLAY_MONTH_COUNT);
            this.DisplayCalendar();
        }
        #endregion

        /// <summary>
        /// 閉じるボタンのクリックイベント処理と画面を閉じます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 表示処理
        /// <summary>
        /// 表示データを取得、生成し、カレンダー表示を行います。
        /// </summary>
        private void DisplayCalendar()
        {
            this.MethodTryCatch(() =>
            {
                // If the base date is in month 4, the upper control gets months 4 to 6 and the
                // lower control, starting three months later, gets months 7 to 9.
                List<UctCalendar> upperSource = this._logic.GetCalendars(this.GroupId, this.CalendarBaseDate.Year, this.CalendarBaseDate.Month, DISPLAY_MONTH_COUNT / 2);
                uctMultiCalendarUpper.DataSource = Utility.ConvertListToDataTable(upperSource);
                // Data and reference date are both assigned before SetCalendar, so the control
                // draws with the new month range.
                uctMultiCalendarUpper.ReferenceDate = this.CalendarBaseDate;
                uctMultiCalendarUpper.SetCalendar();

                // AddMonths keeps the day and moves the year when needed, so month 11 plus three
                // months gives month 2 of the next year.
                DateTime lowerBaseDate = this.CalendarBaseDate.AddMonths(DISPLAY_MONTH_COUNT / 2);
                List<UctCalendar> lowerSource = this._logic.GetCalendars(this.GroupId, lowerBaseDate.Year, lowerBaseDate.Month, DISPLAY_MONTH_COUNT / 2);
                uctMultiCalendarLower.DataSource = Utility.ConvertListToDataTable(lowerSource);
                uctMultiCalendarLower.ReferenceDate = lowerBaseDate;
                uctMultiCalendarLower.SetCalendar();

                // The back buttons stay enabled only while the base date is strictly later than
                // SystemFirstDate. When the two are equal, the user cannot step before the first
                // month.
                this.btnPrevMonth6.Enabled = this.SystemFirstDate < this.CalendarBaseDate;
                this.btnPrevMonth1.Enabled = this.SystemFirstDate < this.CalendarBaseDate;

                // The upper limit is fifteen years minus six months after SystemFirstDate. If
                // SystemFirstDate is month 1 of year Y, overDate is month 7 of year Y+14. Once the
                // base date reaches that month, the six months shown end at month 12 of Y+14 and
                // both forward buttons are disabled.
                DateTime overDate = this.SystemFirstDate.AddYears(15).AddMonths(-6);
                this.btnNextMonth1.Enabled = this.CalendarBaseDate < overDate;
                this.btnNextMonth6.Enabled = this.CalendarBaseDate < overDate;
            });
        }
        #endregion
    }
}
