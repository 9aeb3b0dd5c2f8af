namespace TS_500PC.Base
{
    /// <summary>
    /// Log種別
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 情報
        /// </summary>
        INFO = 0x00,
        /// <summary>
        /// 復旧
        /// </summary>
        RECOVERY,
        /// <summary>
        /// 警告
        /// </summary>
        WARNING,
        /// <summary>
        /// 注意
        /// </summary>
        CAUTION,
        /// <summary>
        /// 不明
        /// </summary>
        UNKNOWN,
    }
}
