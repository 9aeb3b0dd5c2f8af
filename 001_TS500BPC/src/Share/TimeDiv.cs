namespace TS_500PC.Share
{
    /// <summary>
    /// 時間　開始終了区分
    /// </summary>
    public enum TimeDiv
    {
        /// <summary>
        /// 開始
        /// </summary>
        Start = 0,
        /// <summary>
        /// 終了
        /// </summary>
        End = 1
    }
}
