namespace TS_500PC.Base
{
    /// <summary>
    /// 電流値出力時間４
    /// </summary>
    public enum SetTime4
    {
        /// <summary>
        /// 6ms
        /// </summary>
        Time6ms = 6,
        /// <summary>
        /// 600ms
        /// </summary>
        Time600ms = 600
    }
}
