namespace TS_500PC.Base
{
	/// <summary>
	/// 自動集計情報
	/// </summary>
	public struct stAutoAccount
	{
        /// <summary>
        /// 自動集計を行うか
        /// </summary>
		public bool AutoAccount;
        /// <summary>
        /// 自動集計モード
        /// </summary>
		public AutoAccountMode AutoStartMode;
        /// <summary>
        /// 週（ラジオボタンの位置で１.２.３.４）
        /// </summary>
		public int AutoStartWeek;
        /// <summary>
        /// 開始時間（時）
        /// </summary>
		public int AutoStartTimeHour;
        /// <summary>
        /// 開始時間（分）
        /// </summary>
		public int AutoStartTimeMinute;
	}
}
