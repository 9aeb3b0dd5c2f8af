namespace TS_500PC.Share
{
    /// <summary>
    /// パターン調整 調整モード
    /// </summary>
    public enum AdjustMode
    {
        /// <summary>
        /// ステップリスト用新規ステップ挿入時
        /// </summary>
        NewStepSelect = -1,
        /// <summary>
        /// 開始時刻
        /// </summary>
		Start,
        /// <summary>
        /// 終了時刻
        /// </summary>
		End,
        /// <summary>
        /// 開始・終了時刻
        /// </summary>
		Both
    }
}
