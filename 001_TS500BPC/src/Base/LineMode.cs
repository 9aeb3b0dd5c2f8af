namespace TS_500PC.Base
{
    /// <summary>
    /// ラインモード
    /// </summary>
    public enum LineMode
    {
        /// <summary>
        /// 通常ライン
        /// </summary>
        LineTypeNormal = 0x00,
        /// <summary>
        /// ND-Line
        /// </summary>
        LineTypeNd,
        /// <summary>
        /// NT-Line
        /// </summary>
        LineTypeNt,
        /// <summary>
        /// TK-Line
        /// </summary>
        LineTypeTk
    }
}
