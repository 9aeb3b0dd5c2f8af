namespace TS_500PC.Base
{
	/// <summary>
	/// Sequrityユーザ―情報
	/// </summary>
	public struct stSequrityUser
	{
        /// <summary>
        /// ユーザ名
        /// </summary>
		public string UserUse;
        /// <summary>
        /// パスワード
        /// </summary>
		public string Pass;
        /// <summary>
        /// パスワード確認用
        /// </summary>
		public string PassCheck;
        /// <summary>
        /// パスワード期限から
        /// </summary>
		public string PassPeriodStartTime;
        /// <summary>
        /// パスワード期限まで
        /// </summary>
		public string PassPeriodEndTime;
        /// <summary>
        /// 各種設定：停電監視時間設定（ベース）
        /// </summary>
		public string Auth1;
        /// <summary>
        /// 各種設定：電流値監視設定（オプション）
        /// </summary>
		public string Auth2;
        /// <summary>
        /// 各種設定：その他の設定
        /// </summary>
		public string Auth3;
        /// <summary>
        /// パターンメンテナンス：全般
        /// </summary>
		public string Auth4;
        /// <summary>
        /// パターンメンテナンス：代表データ登録
        /// </summary>
		public string Auth5;
        /// <summary>
        /// パターンメンテナンス：復元
        /// </summary>
		public string Auth6;
        /// <summary>
        /// パターンメンテナンス：ファイル転送
        /// </summary>
		public string Auth7;
        /// <summary>
        /// シーケンス：全般
        /// </summary>
		public string Auth8;
        /// <summary>
        /// シーケンス：編集
        /// </summary>
		public string Auth9;
        /// <summary>
        /// シーケンス：一時停止
        /// </summary>
		public string Auth10;
        /// <summary>
        /// 測定開始・終了・緊急停止
        /// </summary>
		public string Auth11;
        /// <summary>
        /// スケジュール
        /// </summary>
		public string Auth12;
        /// <summary>
        /// 汎用パネルモニタ
        /// </summary>
		public string Auth13;
	}
}
