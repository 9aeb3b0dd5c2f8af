/*
 * Reads and updates rows of the "t_Message" SQLite table through the CSqLite wrapper, reporting
 * success as a bool and failure text through ErrorMessage. The constructor chosen fixes the
 * connection mode: without an argument every method opens its own CSqLite, does its work and
 * closes it, while with a supplied instance the methods use it as given and never open, close,
 * commit or roll it back. Reads go either through ExecFill into a DataTable or through a LINQ to
 * SQL DataContext over the wrapper's connection. Writes format one parameterized UPDATE template
 * and, in self-connecting mode, wrap it in a transaction that is committed on success and rolled
 * back on failure.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using TS_500PC.SoundLogic;

namespace TS_500PC.Database
{
    /// <summary>
    /// メッセージテーブルマッパー
    /// </summary>
    public class CDbTable_Message
    {
        #region Const -------------
        /// <summary>
        /// Placeholder {0} takes the table, {1} to {9} the SET columns and {10} the key column;
        /// parameters :p01 to :p10 match by position the entries of the stParameter arrays, so the
        /// Value order must follow the column order given to string.Format.
        /// </summary>
        private const string SQL_UPDATE_MESSAGE = "UPDATE \"{0}\" SET \"{1}\" = :p01, \"{2}\" = :p02, " +
                                                "\"{3}\" = :p03, \"{4}\" = :p04, " +
                                                "\"{5}\" = :p05, \"{6}\" = :p06, " +
                                                "\"{7}\" = :p07, \"{8}\" = :p08, " +
                                                "\"{9}\" = :p09 WHERE \"{10}\" = :p10";
        #endregion

        #region Field -------------
        /// <summary>
        /// In self-connecting mode this is replaced by a new CSqLite on every call; otherwise it is
        /// the caller's instance, set once by the constructor.
        /// </summary>
        private CSqLite _Db;
        /// <summary>
        /// True means each method opens and closes its own connection and, for writes, its own
        /// transaction; false means the caller owns both.
        /// </summary>
        private bool _ConnectMode = true;
        /// <summary>
        /// Only overwritten when a method copies the wrapper's message, so after a successful LINQ
        /// read it still holds whatever an earlier call left.
        /// </summary>
        private string _ErrorMessage = string.Empty;
        #endregion

        #region CDbTable_Message() -------------
        /// <summary>
        /// コンストラクタ
        /// db操作ごとにDataBaseを作成
        /// </summary>
        public CDbTable_Message()
        {
            this._ConnectMode = true;
        }
        /// <summary>
        /// コンストラクタ２
        /// 指定　DataBase
        /// </summary>
        /// <param name="db"></param>
        public CDbTable_Message(CSqLite db)
        {
            // The supplied database is kept as is; no method of this class opens or closes it.
            this._ConnectMode = false;
            this._Db = db;
        }
        #endregion

        #region ErrorMessage -------------
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get { return this._ErrorMessage; }
        }
        #endregion

        #region public bool ReadMessageTbl() -------------
        /// <summary>
        /// メッセージテーブル読込み
        /// </summary>
        /// <param name="messageTbl">メッセージテーブル格納</param>
        /// <returns>true/false</returns>
        public bool ReadMessageTbl(ref DataTable messageTbl)
        {
            #region 変数定義
            string sSql = string.Empty;
            #endregion

            #region DataBase Null -> 接続
            // An open failure returns false with the wrapper's message before any query runs.
            if (this._ConnectMode)
            {
                // 自動 DataBase 接続
                this._Db = new CSqLite();
                if (!this._Db.Open())
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    return false;
                }
            }
            #endregion

            #region SELECT句作成
            sSql = "SELECT * FROM \"t_Message\"";
            #endregion

            #region SELECT実行
            // The error text is copied whether or not the fill succeeded, so it always reflects
            // this call.
            bool ret = this._Db.ExecFill(sSql, ref messageTbl);
            this._ErrorMessage = this._Db.ErrorMessage;
            #endregion

            #region DataBase 解放
            // Closes only the connection this method opened; a supplied connection stays open.
            if (this._ConnectMode)
            {
                // 自動接続解放
                this._Db.Close(true);
            }
            #endregion

            return ret;
        }

        /// <summary>
        /// メッセージテーブル読込み
        /// </summary>
        /// <param name="messageTbl">メッセージテーブル格納</param>
        /// <returns>true/false</returns>
        public bool ReadMessageTbl(ref List<Entities.T_MESSAGE> messageTbl)
        {
            // Never changed afterwards, so this overload returns false only when opening the
            // connection fails.
            bool ret = true;

            // 自動 DataBase 接続
            if (this._ConnectMode)
            {
                this._Db = new CSqLite();
                if (!this._Db.Open())
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    return false;
                }
            }

            // Logging to the console writes the generated SQL to standard output; ToList
            // materializes all rows before the connection is closed, so the list stays usable
            // afterwards.
            DataContext dc = new DataContext(this._Db.Conn);
            dc.Log = System.Console.Out;
            messageTbl = dc.GetTable<Entities.T_MESSAGE>().ToList();

            // 自動接続解放
            if (this._ConnectMode)
            {
                this._Db.Close(true);
            }

            return ret;
        }

        /// <summary>
        /// メッセージテーブル読込み
        /// </summary>
        /// <param name="messageTbl">メッセージテーブル格納</param>
        /// <returns>true/false</returns>
        public bool ReadMessageTbl(ref List<Entities.T_MESSAGE> messageTbl, int id)
        {
            bool ret = true;

            // 自動 DataBase 接続
            if (this._ConnectMode)
            {
                this._Db = new CSqLite();
                if (!this._Db.Open())
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    return false;
                }
            }

            DataContext dc = new DataContext(this._Db.Conn);
            dc.Log = System.Console.Out;
            // Matches MessageId exactly; an id with no row yields an empty list, not a false
            // result.
            messageTbl = dc.GetTable<Entities.T_MESSAGE>().Where(x => x.MessageId == id).ToList();

            // 自動接続解放
            if (this._ConnectMode)
            {
                this._Db.Close(true);
            }

            return ret;
        }

        /// <summary>
        /// メッセージテーブル読込み
        /// </summary>
        /// <param name="messageTbl">メッセージテーブル格納</param>
        /// <returns>true/false</returns>
        public bool ReadMessageTbl(ref List<Entities.T_MESSAGE> messageTbl, int start_id, int channel_num)
        {
            bool ret = true;

            // 自動 DataBase 接続
            if (this._ConnectMode)
            {
                this._Db = new CSqLite();
                if (!this._Db.Open())
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    return false;
                }
            }

            DataContext dc = new DataContext(this._Db.Conn);
            dc.Log = System.Console.Out;
            // Keeps MessageIds from start_id to start_id + channel_num - 1 inclusive: start_id 5
            // and channel_num 3 give ids 5, 6 and 7, and a channel_num of zero or less gives an
            // empty list.
            messageTbl = dc.GetTable<Entities.T_MESSAGE>().Where(x => start_id - 1 < x.MessageId && x.MessageId < (start_id + channel_num)).ToList();

            // 自動接続解放
            if (this._ConnectMode)
            {
                this._Db.Close(true);
            }

            return ret;
        }

        /// <summary>
        /// メッセージ使用/未使用の切り替え（t_Message：UseFlagの更新）
        /// </summary>
        public void UpdateUseFlag(List<Entities.T_DAYSTEP> dayStep)
        {
            // Distinct is deferred, so this sequence, and dayStep with it, is enumerated again for
            // every message tested in the loop below.
            IEnumerable<int> listUniqueChannel = dayStep.Select(x => x.MessageChannel).Distinct();

            // 自動 DataBase 接続
            if (this._ConnectMode)
            {
                this._Db = new CSqLite();
                if (!this._Db.Open())
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    return;
                }
            }

            // The same DataContext loads the rows and later submits them, because its change
            // tracking is what turns the UseFlag assignments into updates.
            DataContext dc = new DataContext(this._Db.Conn);
            {
                // Loads every row, ordered by MessageChannelId, into a list before any flag is
                // changed.
                foreach(Entities.T_MESSAGE message in dc.GetTable<Entities.T_MESSAGE>().OrderBy(x => x.MessageChannelId).ToList())
                {
                    // A row is marked used when any distinct day-step channel maps through
                    // CCommonLogic.GetMessageId with the current ActMode to its MessageId; if the
                    // channels map to ids 10 and 12, the row with id 11 gets 0 and those two get
                    // 1. The result depends on ActMode, so the same steps can mark different rows
                    // in another mode.
                    if(listUniqueChannel.Where(x => CCommonLogic.GetMessageId(x, Base.ProgramBase._stInitSelect.ActMode) == message.MessageId).ToList().Count == 0) //ビデオ再生しない
                    {
                        message.UseFlag = 0;
                    }
                    else                                                                                                                               //ビデオ再生する
                    {
                        message.UseFlag = 1;
                    }
                }
            }
            dc.Log = System.Console.Out;
            // Sends updates for the tracked rows whose UseFlag changed; the method returns
            // nothing, so a failed open is visible only through ErrorMessage.
            dc.SubmitChanges();

            // 自動接続解放
            if (this._ConnectMode)
            {
                this._Db.Close(true);
            }
        }

        #endregion

        #region public bool WriteMessageTbl(int,int,string,string,int,int,int,int,int,int) -------------
        /// <summary>
        /// メッセージテーブル更新
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="ch">チャンネルID</param>
        /// <param name="name">チャンネル名</param>
        /// <param name="wavefile">Waveファイル</param>
        /// <param name="length">録音長</param>
        /// <param name="color">表示色</param>
        /// <param name="hoya">保夜音</param>
        /// <param name="use">録音使用</param>
        /// <param name="exist">ファイル存在</param>
        /// <param name="format">Format</param>
        /// <returns>true/false</returns>
        public bool WriteMessageTbl(int id, int ch, string name, string wavefile, int length, int color, int hoya, int use, int exist, int format)
        {
            #region 変数定義
            CSqLite.stParameter stParam = new CSqLite.stParameter();
            bool ret = true;
            #endregion

            #region 初期処理
            // 自動　DataBase 接続
            if (this._ConnectMode)
            {
                this._Db = new CSqLite();
                if (!this._Db.Open())
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    return false;
                }
                // A transaction is started only in self-connecting mode, and on failure the
                // just-opened connection is closed before returning.
                if (!this._Db.StartTransaction())
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    this._Db.Close(true);
                    return false;
                }
            }
            #endregion

            #region パラメータ設定
            // Type, Size, Direction and Value are parallel arrays; index 0 binds :p01 and index 9
            // binds :p10, with the two strings sized 30 and 200.
            stParam.Type = new DbType[]{	DbType.String,
                                            DbType.String,
										    DbType.Int32,
										    DbType.Int32,
										    DbType.Int32,
										    DbType.Int32,
										    DbType.Int32,
										    DbType.Int32,
										    DbType.Int32,
										    DbType.Int32};
            stParam.Size = new int[]{	30,
                                        200,
                                        4,
                                        4,
                                        1,
                                        1,
                                        1,
                                        1,
                                        4,
                                        4};
            stParam.Direction = new ParameterDirection[]{	ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input};
            // name through ch fill the nine SET columns in template order and id fills the WHERE
            // key, so reordering this array or the column list rebinds values to the wrong
            // columns.
            stParam.Value = new object[]{	name,
                                            wavefile,
											length,
											color,
											hoya,
											use,
                                            exist,
                                            format,
                                            ch,
											id};
            #endregion

            #region SQL文作成
            // Table and column names are fixed literals placed into the template; only the values
            // travel as parameters.
            string sql = string.Format(SQL_UPDATE_MESSAGE,
                                        // UPDATE 文
                                        "t_Message",	// T_MESSAGE
                                        // 設定
                                        "MessageChannelName",	// メッセージチャンネル名
                                        "WaveFile",	// Waveファイル名
                                        "RecordLength",	// 録音長
                                        "ViewColor",	// 表示色
                                        "HoyaFlag",	// 保夜音使用
                                        "UseFlag",	// 録音使用
                                        "ExistFlag",	// Waveファイル存在チェック
                                        "Format",     // Waveフォーマット
                                        "MessageChannelId",	// メッセージチャンネルID
                                        // WHERE句
                                        "MessageId");	// メッセージID
            #endregion

            #region SQL実行
            // A failed statement only sets ret here; the commit or rollback decision is made
            // below.
            if (! this._Db.ExecNonQuery(sql, stParam))
            {
                this._ErrorMessage = this._Db.ErrorMessage;
                ret = false;
            }
            #endregion

            #region 後処理
            // 自動接続解放
            if (this._ConnectMode)
            {
                // Commits or rolls back only the transaction this method started; with a supplied
                // connection the caller decides.
                if (ret)
                {
                    this._Db.Commit();
                }
                else
                {
                    // Takes the wrapper's message again before the rollback, so the reported error
                    // stays the statement's.
                    this._ErrorMessage = this._Db.ErrorMessage;
                    this._Db.Rollback();
                }
                this._Db.Close(true);
            }
            #endregion

            return ret;
        }
        #endregion

        #region public bool WriteMessageTbl(List<T_MESSAGE>) -------------
        /// <summary>
        /// メッセージテーブル更新
        /// </summary>
        /// <returns>true/false</returns>
        public bool WriteMessageTbl(List<Entities.T_MESSAGE> tblMes)
        {
            #region 変数定義
            CSqLite.stParameter stParam = new CSqLite.stParameter();
            bool ret = true;
            string sql = string.Empty;
            #endregion

            #region 初期処理
            // 自動　DataBase 接続
            if (this._ConnectMode)
            {
                this._Db = new CSqLite();
                if (!this._Db.Open())
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    return false;
                }
                if (!this._Db.StartTransaction())
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    this._Db.Close(true);
                    return false;
                }
            }
            #endregion

            #region パラメータ設定
            // The type, size and direction arrays are built once and reused for every row; only
            // Value is replaced per row.
            stParam.Type = new DbType[]{	    DbType.String,
                                                DbType.String,
										        DbType.Int32,
										        DbType.Int32,
										        DbType.Int32,
										        DbType.Int32,
										        DbType.Int32,
										        DbType.Int32,
										        DbType.Int32,
										        DbType.Int32};
            stParam.Size = new int[]{	        30,
                                                200,
                                                4,
                                                4,
                                                1,
                                                1,
                                                1,
                                                1,
                                                4,
                                                4};
            stParam.Direction = new ParameterDirection[]{	ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input,
														    ParameterDirection.Input};
            #endregion

            // Each entity becomes one UPDATE keyed by its MessageId; an empty list runs no
            // statement, returns true and commits an empty transaction in self-connecting mode.
            foreach (Entities.T_MESSAGE msg in tblMes)
            {
                // Same column order as the single-row overload, with MessageChannelId in the SET
                // list and MessageId as the key.
                stParam.Value = new object[]{   msg.MessageChannelName,
                                                msg.WaveFile,
											    msg.RecordLength,
											    msg.ViewColor,
											    msg.HoyaFlag,
											    msg.UseFlag,
                                                msg.ExistFlag,
                                                msg.Format,
                                                msg.MessageChannelId,
											    msg.MessageId };

                #region SQL文作成
                // Gives the same SQL on every pass, since only the bound values differ between
                // rows.
                sql = string.Format(SQL_UPDATE_MESSAGE,
                                            // UPDATE 文
                                            "t_Message",	// T_MESSAGE
                                            // 設定
                                            "MessageChannelName",	// メッセージチャンネル名
                                            "WaveFile",	// Waveファイル名
                                            "RecordLength",	// 録音長
                                            "ViewColor",	// 表示色
                                            "HoyaFlag",	// 保夜音使用
                                            "UseFlag",	// 録音使用
                                            "ExistFlag",	// Waveファイル存在チェック
                                            "Format",     // Waveフォーマット
                                            "MessageChannelId",	// メッセージチャンネルID
                                            // WHERE句
                                            "MessageId");	// メッセージID
                #endregion

                #region SQL実行
                if (!this._Db.ExecNonQuery(sql, stParam))
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    ret = false;
                    // Stops at the first failing row; in self-connecting mode the rollback below
                    // undoes the rows already updated, while with a supplied connection those
                    // earlier updates stay pending for the caller.
                    break;
                }
                #endregion
            }

            #region 後処理
            // 自動接続解放
            if (this._ConnectMode)
            {
                // Commit keeps every row's update at once; rollback discards all of them together.
                if (ret)
                {
                    this._Db.Commit();
                }
                else
                {
                    this._ErrorMessage = this._Db.ErrorMessage;
                    this._Db.Rollback();
                }
                this._Db.Close(true);
            }
            #endregion

            return ret;
        }
        #endregion

    }
}
