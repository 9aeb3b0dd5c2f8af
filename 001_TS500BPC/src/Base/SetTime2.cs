namespace TS_500PC.Base
{
    /// <summary>
    /// 停電監視時間２−１
    /// </summary>
    public enum SetTime2_1
    {
        /// <summary>
        /// 1秒
        /// </summary>
        Time1s = 0x00,
        /// <summary>
        /// 2秒
        /// </summary>
        Time2s,
        /// <summary>
        /// 3秒
        /// </summary>
        Time3s
    }

    /// <summary>
    /// 停電監視時間２−２
    /// </summary>
    public enum SetTime2_2
    {
        /// <summary>
        /// 1秒
        /// </summary>
        Time1s = 1000,
        /// <summary>
        /// 2秒
        /// </summary>
        Time2s = 2000,
        /// <summary>
        /// 3秒
        /// </summary>
        Time3s = 3000
    }
}
