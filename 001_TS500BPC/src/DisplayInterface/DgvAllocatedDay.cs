namespace TS_500PC.DisplayInterface
{
    /// <summary>
    /// グリッドビュー割当日
    /// </summary>
    internal class DgvAllocatedDay
    {
        /// <summary>
        /// 表示日付
        /// </summary>
        public string DisplayDate { get; set; }

        /// <summary>
        /// 表示曜日
        /// </summary>
        public string DisplayDayOfWeek { get; set; }

        /// <summary>
        /// 表示パターン
        /// </summary>
        public string DisplayPattern { get; set; }

        /// <summary>
        /// 表示備考
        /// </summary>
        public string DisplayRemark { get; set; }

        /// <summary>
        /// 年
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// 月
        /// </summary>
        public int Month { get; set; }

        /// <summary>
        /// 日
        /// </summary>
        public int Day { get; set; }

        /// <summary>
        /// 週番号
        /// </summary>
        public int WeekNum { get; set; }

        /// <summary>
        /// 曜日
        /// </summary>
        public int Week { get; set; }

        /// <summary>
        /// パターンID
        /// </summary>
        public int PatternId { get; set; }

        /// <summary>
        /// スケジュールタイプ
        /// </summary>
        public int ScheduleType { get; set; }
    }
}
