using System;

namespace TS_500PC.Base
{
    /// <summary>
    /// ローカルファイルの情報
    /// </summary>
	public struct stLocalData
	{
        /// <summary>
        /// ログインステータス
        /// </summary>
		public bool LoginStatus;
        /// <summary>
        /// ログインユーザー
        /// </summary>
		public LoginUserMode LoginUser;
        /// <summary>
        /// ログインパスワード
        /// </summary>
		public string Password;
        /// <summary>
        /// ファイル有無
        /// </summary>
		public bool File;
        /// <summary>
        /// 前回アクセス日時
        /// </summary>
		public DateTime LastAccessTime;
        /// <summary>
        /// デバッグレベル
        /// </summary>
		public int DebugLevel;
	}
}
