namespace TS_500PC.Share
{
    /// <summary>
    /// パターン調整 調整契機
    /// </summary>
    public enum AdjustTrigger
    {
    	/// <summary>
        /// 契機なし
        /// </summary>
        None = -1,
        /// <summary>
        /// ステップリスト
        /// </summary>
        StepList = 0,
        /// <summary>
        /// パターンリスト
        /// </summary>
        PatternList = 1
    }
}
