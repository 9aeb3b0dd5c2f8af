namespace Common.Database
{
    /// <summary>
    /// SQLite 接続の初期化
    /// </summary>
    public static class CSqLiteCommandConnectionHelper
    {
        /// <summary>
        /// 最初のデータベース使用前の初期化
        /// </summary>
        public static void Initialise()
        {
            // System.Data.SQLite (2.0.4) は初回の接続時に自身で初期化するため、ここで行う処理は無い。
            // (ネイティブの e_sqlite3 は System.Data.SQLite.dll.config の dllmap で SQLCipher (libsqlcipher.so.0) を読み込む)
        }
    }
}
