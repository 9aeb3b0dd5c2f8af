namespace TS_500PC.Base
{
    /// <summary>
    /// 代表データ設定ステータス
    /// </summary>
    public enum MoveUpStatus
    {
        /// <summary>
        /// 未指定
        /// </summary>
        Non = 0x00,
        /// <summary>
        /// 設定済
        /// </summary>
        Set,
        /// <summary>
        /// 規定済
        /// </summary>
        Already
    }
}
