using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using TS_500PC.Base;

namespace TS_500PC.Database
{
    /// <summary>
    /// SQLite データベースアクセスクラス (ts-500.db 1 接続分)
    /// </summary>
    public class CSqLite
    {
        #region 構造体
        /// <summary>
        /// SQL パラメータ (:p01～:pNN に順番に割り当てる)
        /// </summary>
        public struct stParameter
        {
            public DbType[] Type;
            public int[] Size;
            public ParameterDirection[] Direction;
            public object[] Value;
        }
        #endregion

        #region 定数
        /// <summary> テンプレートデータベースファイル名 (実行ファイルと同じフォルダ) </summary>
        private const string MASTER_DB_FILE = "ts-500.db";
        /// <summary> ts-500.db のパスワード (SqlitePassSet で付与、Open で使用) </summary>
        private const string DB_PASSWORD = "TS-500BPC";
        #endregion

        #region メンバー変数
        /// <summary> 接続 </summary>
        private SQLiteConnection _Conn = null;
        /// <summary> トランザクション </summary>
        private SQLiteTransaction _Tran = null;
        /// <summary> エラーメッセージ </summary>
        private string _ErrorMessage = string.Empty;
        #endregion

        #region プロパティ
        /// <summary>
        /// 接続
        /// </summary>
        public SQLiteConnection Conn
        {
            get { return _Conn; }
        }

        /// <summary>
        /// エラーメッセージ取得
        /// </summary>
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }
        #endregion

        /// <summary>
        /// 生成子
        /// </summary>
        public CSqLite()
        {
        }

        /// <summary>
        /// データベース (ts-500.db) オープン
        /// </summary>
        /// <returns>true:成功,false:失敗</returns>
        public bool Open()
        {
            return Open(ProgramBase._DataBaseFilePath, DB_PASSWORD);
        }

        /// <summary>
        /// マスタデータベース (実行フォルダのテンプレート ts-500.db) オープン
        /// </summary>
        /// <returns>true:成功,false:失敗</returns>
        public bool OpenMaster()
        {
            return Open(Path.Combine(Application.StartupPath, MASTER_DB_FILE), null);
        }

        /// <summary>
        /// 指定ファイルのオープン (ファイルが無ければ失敗)
        /// </summary>
        private bool Open(string path, string password)
        {
            _ErrorMessage = string.Empty;
            try
            {
                if (_Conn != null)
                {
                    Close(true);
                }

                SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
                builder.DataSource = Path.GetFullPath(path);
                builder.FailIfMissing = true;
                if (password != null)
                {
                    builder.Password = password;
                }

                _Conn = new SQLiteConnection(builder.ToString());
                _Conn.Open();
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                if (_Conn != null)
                {
                    _Conn.Dispose();
                    _Conn = null;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// データベースクローズ
        /// </summary>
        /// <param name="dispose">true:接続を破棄する</param>
        public void Close(bool dispose)
        {
            if (_Tran != null)
            {
                _Tran.Dispose();
                _Tran = null;
            }

            if (_Conn != null)
            {
                _Conn.Close();
                if (dispose)
                {
                    _Conn.Dispose();
                    _Conn = null;
                }
            }
        }

        /// <summary>
        /// トランザクション開始
        /// </summary>
        /// <returns>true:成功,false:失敗</returns>
        public bool StartTransaction()
        {
            try
            {
                _Tran = _Conn.BeginTransaction();
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// コミット
        /// </summary>
        public void Commit()
        {
            if (_Tran != null)
            {
                _Tran.Commit();
                _Tran.Dispose();
                _Tran = null;
            }
        }

        /// <summary>
        /// ロールバック
        /// </summary>
        public void Rollback()
        {
            if (_Tran != null)
            {
                _Tran.Rollback();
                _Tran.Dispose();
                _Tran = null;
            }
        }

        /// <summary>
        /// SQL 実行 (結果行なし)
        /// </summary>
        /// <param name="sql">SQL 文</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool ExecNonQuery(string sql)
        {
            return ExecNonQuery(sql, new stParameter());
        }

        /// <summary>
        /// SQL 実行 (結果行なし)
        /// </summary>
        /// <param name="sql">SQL 文</param>
        /// <param name="param">パラメータ (:p01～)</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool ExecNonQuery(string sql, stParameter param)
        {
            try
            {
                using (SQLiteCommand cmd = CreateCommand(sql, param))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// SQL 実行 (結果をテーブルへ)
        /// </summary>
        /// <param name="sql">SQL 文</param>
        /// <param name="table">結果格納テーブル</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool ExecFill(string sql, ref DataTable table)
        {
            try
            {
                using (SQLiteCommand cmd = CreateCommand(sql, new stParameter()))
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                {
                    if (table == null)
                    {
                        table = new DataTable();
                    }
                    adapter.Fill(table);
                }
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 初回コピー直後のデータベースへパスワード付与
        /// </summary>
        /// <returns>true:成功,false:失敗</returns>
        public bool SqlitePassSet()
        {
            string path = Path.GetFullPath(ProgramBase._DataBaseFilePath);
            string work = path + ".enc";

            _ErrorMessage = string.Empty;
            try
            {
                if (!File.Exists(path))
                {
                    _ErrorMessage = "データベースファイルがありません。" + path;
                    return false;
                }
                if (File.Exists(work))
                {
                    File.Delete(work);
                }

                // SQLCipher: パスワードなしのファイルを開き、パスワード付きの新しいファイルへ書き出してから置き換える
                SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
                builder.DataSource = path;
                using (SQLiteConnection conn = new SQLiteConnection(builder.ToString()))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = string.Format("ATTACH DATABASE '{0}' AS encrypted KEY '{1}'", work.Replace("'", "''"), DB_PASSWORD);
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "SELECT sqlcipher_export('encrypted')";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "DETACH DATABASE encrypted";
                        cmd.ExecuteNonQuery();
                    }
                }
                File.Copy(work, path, true);
                File.Delete(work);
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// コマンド作成 (パラメータは :p01 から順に割り当てる)
        /// </summary>
        private SQLiteCommand CreateCommand(string sql, stParameter param)
        {
            SQLiteCommand cmd = _Conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = _Tran;

            if (param.Value != null)
            {
                for (int i = 0; i < param.Value.Length; i++)
                {
                    SQLiteParameter prm = cmd.CreateParameter();
                    prm.ParameterName = string.Format(":p{0:00}", i + 1);
                    if (param.Type != null) { prm.DbType = param.Type[i]; }
                    if (param.Size != null) { prm.Size = param.Size[i]; }
                    if (param.Direction != null) { prm.Direction = param.Direction[i]; }
                    prm.Value = param.Value[i] ?? DBNull.Value;
                    cmd.Parameters.Add(prm);
                }
            }

            return cmd;
        }
    }
}
