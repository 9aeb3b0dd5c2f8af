namespace TS_500PC.Base
{
    /// <summary>
    /// 出力レベル
    /// </summary>
    public enum OutputLevel
    {
        /// <summary>
        /// 通常
        /// </summary>
        Normal = 0x00,
        /// <summary>
        /// 大
        /// </summary>
        Max,
        /// <summary>
        /// 最大
        /// </summary>
        Biggest
    }
}
