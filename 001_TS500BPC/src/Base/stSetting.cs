namespace TS_500PC.Base
{
	/// <summary>
	/// 設定情報
	/// </summary>
	public struct stSetting
	{
        /// <summary>
        /// 通信接続保留時間
        /// </summary>
		public string ReservationTime;
        /// <summary>
        /// 通信断検出有無
        /// </summary>
		public string DisconnectCheck;
        /// <summary>
        /// メッセージ切れ優先
        /// </summary>
		public string MessageRepeat;
        /// <summary>
        /// メッセージ表示時間
        /// </summary>
		public string MessageTime;
        /// <summary>
        /// 予め設定のメッセージ
        /// </summary>
		public string PreMessage;
        /// <summary>
        /// 祝日振替
        /// </summary>
		public string HolidayInLieu;
        /// <summary>
        /// 時間単位集計有無
        /// </summary>
		public string TimeAccount;
        /// <summary>
        /// 日単位集計有無
        /// </summary>
		public string DayAccount;
        /// <summary>
        /// 週単位集計有無
        /// </summary>
		public string WeekAccount;
        /// <summary>
        /// 月単位集計有無
        /// </summary>
		public string MonthAccount;
        /// <summary>
        /// データ保存領域が一杯の時
        /// </summary>
		public string Overwrite;
        /// <summary>
        /// データ補正方式
        /// </summary>
		public string CorrectionWay;
        /// <summary>
        /// 補正時品番
        /// </summary>
		public string MakeTime;
        /// <summary>
        /// NTP指定：NTPアドレス
        /// </summary>
		public string NtpIpAddress;
        /// <summary>
        /// NTP指定：NTP時間（時）
        /// </summary>
		public int NtpHour;
        /// <summary>
        /// NTP指定：NTP時間（分）
        /// </summary>
		public int NtpMinute;
        /// <summary>
        /// SNMPトラップ
        /// </summary>
		public string SnmpTrap;
        /// <summary>
        /// トラップIP１
        /// </summary>
		public string TrapIpAddress1;
        /// <summary>
        /// トラップIP２
        /// </summary>
		public string TrapIpAddress2;
        /// <summary>
        /// トラップポート
        /// </summary>
		public int TrapPort;
        /// <summary>
        /// ポーリングポート
        /// </summary>
		public int PollingPort;
        /// <summary>
        /// ポーリング名
        /// </summary>
		public string Community;
        /// <summary>
        /// ポーズ時間
        /// </summary>
		public string PauseTime;
	}
}
