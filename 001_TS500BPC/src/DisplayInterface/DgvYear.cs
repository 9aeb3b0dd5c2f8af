namespace TS_500PC.DisplayInterface
{
    /// <summary>
    /// 年スケジュールリスト
    /// </summary>
    public class DgvYear
    {
        /// <summary>
        /// 表示スケジュールタイプ
        /// </summary>
        public string DisplayScheduleType { get; set; }

        /// <summary>
        /// 表示パターンID
        /// </summary>
        public string DisplayPatternId { get; set; }

        /// <summary>
        /// グループコード
        /// </summary>
        public int GroupId { get; set; }

        /// <summary>
        /// スケジュール種別(0～2)(0:週、1:年、2:カレンダー)
        /// </summary>
        public int ScheduleType { get; set; }

        /// <summary>
        /// 優先度(小さいほど大きい)
        /// </summary>
        public int Priority { get; set; }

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
        /// 曜日(0..月 1..火 2..水 3..木 4..金 5..土 6..日)
        /// </summary>
        public int Week { get; set; }

        /// <summary>
        /// パターンID
        /// </summary>
        public int PatternId { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string Comment { get; set; }
    }
}
