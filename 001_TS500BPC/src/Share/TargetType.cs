namespace TS_500PC.Share
{
    /// <summary>
    /// 年間スケジュールの対象種別(値は優先度 Priority と同じ)
    /// </summary>
    public enum TargetType
    {
        /// <summary>
        /// 毎週の曜日(第X週指定なし)
        /// </summary>
        MonthlyPattern = Priority.SCHEDULE_WEEKLY,
        /// <summary>
        /// 第X週の曜日
        /// </summary>
        WeeklyPattern = Priority.SCHEDULE_MONTHLY,
        /// <summary>
        /// 祝日
        /// </summary>
        HolidayPattern = Priority.HOLIDAY,
        /// <summary>
        /// 毎月の日
        /// </summary>
        Day = Priority.SPECIFIC_DATE_MONTHLY,
        /// <summary>
        /// 毎年の月日
        /// </summary>
        MonthDay = Priority.SPECIFIC_DATE_YEARLY,
        /// <summary>
        /// 年月日(単日)
        /// </summary>
        All = Priority.SPECIFIC_DATE_ONE_DAY
    }
}
