namespace TS_500PC.Base
{
    /// <summary>
    /// 停電監視時間３−１
    /// </summary>
    public enum SetTime3_1
    {
        /// <summary>
        /// 何も処理しない
        /// </summary>
        TimeNon = 0x00,
        /// <summary>
        /// 1秒のみ
        /// </summary>
        Time1s,
        /// <summary>
        /// 2秒のみ
        /// </summary>
        Time2s,
        /// <summary>
        /// 3秒のみ
        /// </summary>
        Time3s
    }

    /// <summary>
    /// 停電監視時間３−２
    /// </summary>
    public enum SetTime3_2
    {
        /// <summary>
        /// 何も処理しない
        /// </summary>
        TimeNon = 0x0000,
        /// <summary>
        /// 1秒のみ
        /// </summary>
        Time1s = 1000,
        /// <summary>
        /// 2秒のみ
        /// </summary>
        Time2s = 2000,
        /// <summary>
        /// 3秒のみ
        /// </summary>
        Time3s = 3000
    }
}
