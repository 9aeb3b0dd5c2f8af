namespace TS_500PC.DisplayInterface
{
    /// <summary>
    /// グリッドビュー祝日
    /// </summary>
    internal class DgvHoliday
    {
        /// <summary>
        /// 表示日付
        /// </summary>
        public string DisplayDate { get; set; }

        /// <summary>
        /// 祝日名
        /// </summary>
        public string DisplayHolidayName { get; set; }

        /// <summary>
        /// 月
        /// </summary>
        public int Month { get; set; }

        /// <summary>
        /// 日
        /// </summary>
        public int Day { get; set; }
    }
}
