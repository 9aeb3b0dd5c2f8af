namespace TS_500PC.Share
{
    /// <summary>
    /// 年間スケジュールの週番号・曜日の指定
    /// </summary>
    public enum Week
    {
        /// <summary>
        /// 指定なし
        /// </summary>
        WeekNone = DayOfWeekOrg.NOTHING
    }
}
