namespace TS_500PC.Base
{
    /// <summary>
    /// 電流停止時間５
    /// </summary>
    public enum SetTime5
    {
        /// <summary>
        /// 100ms
        /// </summary>
        Time100ms = 100,
        /// <summary>
        /// 300ms
        /// </summary>
        Time300ms = 300,
        /// <summary>
        /// 500ms
        /// </summary>
        Time500ms = 500,
        /// <summary>
        /// 700ms
        /// </summary>
        Time700ms = 700
    }
}
