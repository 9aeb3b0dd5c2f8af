namespace TS_500PC.Share
{
    /// <summary>
    /// 年
    /// </summary>
    public enum YearCondition
    {
    	/// <summary>
        /// 全て
        /// </summary>
        ALL = 0,
        /// <summary>
        /// スケジュール週次
        /// </summary>
        SCHEDULE_WEEKLY = 1,
        /// <summary>
        /// スケジュール月次
        /// </summary>
        SCHEDULE_MONTHLY = 2,
        /// <summary>
        /// 祝日
        /// </summary>
        HOLIDAY = 3,
        /// <summary>
        /// 特別日
        /// </summary>
        SPECIFIC_DATE = 4
    }
}
