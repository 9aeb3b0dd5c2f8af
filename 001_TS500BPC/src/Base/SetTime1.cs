namespace TS_500PC.Base
{
    /// <summary>
    /// 停電監視時間１
    /// </summary>
    public enum SetTime1
    {
        /// <summary>
        /// 2.5S
        /// </summary>
        Time2_5s = 2500,
        /// <summary>
        /// 3.0S
        /// </summary>
        Time3_0s = 3000,
        /// <summary>
        /// 3.5S
        /// </summary>
        Time3_5s = 3500,
        /// <summary>
        /// 4.0S
        /// </summary>
        Time4_0s = 4000,
    }
}
