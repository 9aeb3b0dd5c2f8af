namespace TS_500PC.Share
{
    /// <summary>
    /// スケジュール属性
    /// </summary>
    public enum ScheduleType
    {
        /// <summary>
        /// 停止(年間スケジュールの指定なし)
        /// </summary>
        Stop = 0,
        /// <summary>
        /// 稼動
        /// </summary>
        Work = 1
    }
}
