namespace TS_500PC.Logic
{
    /// <summary>
    /// Log用　詳細ID
    /// </summary>
	public enum LOG_CODE_DET_ID
	{
        /// <summary>
        /// ログ抽出開始
        /// </summary>
		TS500_LOG_CODE_DET_ID_START = 0x00,
        /// <summary>
        /// ログ抽出完了
        /// </summary>
		TS500_LOG_CODE_DET_ID_END = 0x01,
        /// <summary>
        /// ノート抽出　放置
        /// </summary>
		TS500_LOG_CODE_DET_ID_NOTE = 0xF0,
        /// <summary>
        /// 異常時
        /// </summary>
		TS500_LOG_CODE_DET_ID_INVALID = 0xF1,
		/// <summary> ログ検索 補正処理 </summary>		
		TS500_LOG_CODE_DET_ID_SECRET = 0xFF
	}
}
