namespace TS_500PC.Share
{
    /// <summary>
    /// 祝日設定種類
    /// </summary>
    public enum HolidayCategory
    {
        /// <summary>
        /// INITIAL
        /// </summary>
        INITIAL = 0x00,
        /// <summary>
        /// デフォルト
        /// </summary>
        DEFAULT,
        /// <summary>
        /// 祝日設定
        /// </summary>
        SETTING,
        /// <summary>
        /// 初期祭日 (マスタデータベース)
        /// </summary>
        Fact = INITIAL,
        /// <summary>
        /// 祝日設定 (登録済みチェック対象)
        /// </summary>
        Master = SETTING
    }
}
