namespace TS_500PC.Share
{
    /// <summary>
    /// 曜日
    /// </summary>
    public enum DayOfWeekOrg
    {
        /// <summary>
        /// 未選択
        /// </summary>
        NOTHING = 0,
        /// <summary>
        /// 日曜日
        /// </summary>
        SUNDAY,
        /// <summary>
        /// 月曜日
        /// </summary>
        MONDAY,
        /// <summary>
        /// 火曜日
        /// </summary>
        TUESDAY,
        /// <summary>
        /// 水曜日
        /// </summary>
        WEDNESDAY,
        /// <summary>
        /// 木曜日
        /// </summary>
        THURSDAY,
        /// <summary>
        /// 金曜日
        /// </summary>
        FRIDAY,
        /// <summary>
        /// 土曜日
        /// </summary>
        SATURDAY,
        /// <summary>
        /// 平日
        /// </summary>
        WEEKDAY,
        /// <summary>
        /// 平日＋土日
        /// </summary>
        WEEKDAY_AND_SATURDAY
    }
}
