namespace TS_500PC.Share
{
    /// <summary>
    /// 優先度
    /// </summary>
    public enum Priority
    {
        /// <summary>
        /// 未選択
        /// </summary>
        NOTHING,
        /// <summary>
        /// スケジュール週次
        /// </summary>
        SCHEDULE_WEEKLY,
        /// <summary>
        /// スケジュール月次
        /// </summary>
        SCHEDULE_MONTHLY,
        /// <summary>
        /// 祝日
        /// </summary>
        HOLIDAY,
        /// <summary>
        /// 日付指定月次
        /// </summary>
        SPECIFIC_DATE_MONTHLY,
        /// <summary>
        /// 日付指定年次
        /// </summary>
        SPECIFIC_DATE_YEARLY,
        /// <summary>
        /// 日付指定一日
        /// </summary>
        SPECIFIC_DATE_ONE_DAY
    }
}
