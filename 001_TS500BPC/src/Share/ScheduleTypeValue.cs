namespace TS_500PC.Share
{
    /// <summary>
    /// スケジュール種別値
    /// </summary>
    public enum ScheduleTypeValue
    {
        /// <summary>
        /// 該当データなし
        /// </summary>
        NOTHING = 0,
        /// <summary>
        /// スケジュール週次
        /// </summary>
        SCHEDULE_WEEKLY = 0,
        /// <summary>
        /// スケジュール月次
        /// </summary>
        SCHEDULE_MONTHLY = 4,
        /// <summary>
        /// 祝日
        /// </summary>
        HOLIDAY = 1,
        /// <summary>
        /// 振替休日
        /// </summary>
        COMPENSATION_HOLIDAY = 2,
        /// <summary>
        /// 日付指定
        /// </summary>
        SPECIFIC_DATE = 3
    }
}
