/*
 * Reads and changes day-step rows (T_DAYSTEP), each a start time within a group's day pattern tied
 * to a message channel. Queries, inserts, deletes, copies and updates go through LINQ to SQL
 * DataContexts built on the constructor's connection, each wrapped in the inherited
 * MethodTryCatch. Each call creates a fresh context, so no entities are carried between calls.
 * CopyStep and GetDayStepCount reuse GetDayStepInfo. ReadDayStepTbl and WriteDayStepTbl open their
 * own CSqLite connection, with the write replacing the whole table in one transaction, and they
 * record failures in _ErrorMessage behind the fixed prefix of ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

using TS_500PC.Entities;   // モデル
using TS_500PC.Share;

namespace TS_500PC.Database
{
    //--------------------------------------------------------------------------
    // DB定義体クラス
    //--------------------------------------------------------------------------
    public class CDbTable_DayStep :
        Base.clsBase
    {
        //--------------------------------------------------------------------------
        // メンバー変数
        //--------------------------------------------------------------------------
        #region メンバー変数

        // SQL文
        const string SQL_INSERT_DAYSTEP
            = "INSERT INTO \"{0}\"" +
                " (\"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\")" +
                " VALUES" +
                " (:p01, :p02, :p03, :p04, :p05, :p06, :p07)";

        // コネクション
        private SQLiteConnection _Conn = null;

        // エラーメッセージ
        public string ErrorMessage
        {
            get
            {
                // The fixed prefix is always prepended. The detail is overwritten only when a
                // table read or write fails, so it may still describe an earlier failure.
                return "サーバがメンテナンス中の可能性があります。\nしばらく経ってから操作するか、管理者に連絡してください。\n" + _ErrorMessage;
            }
        }
        /// <summary>
        /// Only ReadDayStepTbl and WriteDayStepTbl assign this; the LINQ methods leave it
        /// untouched.
        /// </summary>
        private string _ErrorMessage = string.Empty;
        #endregion

        //--------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------
        public CDbTable_DayStep() : base()
        {
        }

        //--------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------
        public CDbTable_DayStep(SQLiteConnection conn) :
            base()
        {
            // Used by every LINQ method. It stays null with the parameterless constructor, which
            // leaves only the Read/Write table methods usable.
            _Conn = conn;
        }

        #region IO

        /// <summary>
        /// Returns the steps of one pattern in time order, StartHour then StartMinute, e.g. 9:30,
        /// 8:00, 9:05 come back as 8:00, 9:05, 9:30. The empty list is returned when the lambda
        /// ends before assigning.
        /// </summary>
        public List<T_DAYSTEP> GetDayStepInfo(int groupId, int patternNo)
        {
            var dayStep = new List<T_DAYSTEP>();
            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                dayStep = dbContext.GetTable<T_DAYSTEP>().Where(x => x.GroupId == groupId && x.PatternId == patternNo).OrderBy(x => x.StartHour).ThenBy(x => x.StartMinute).ToList();
                return;
            });
            return dayStep;
        }

        /// <summary>
        /// Returns all steps of one group, sorted by PatternId and time-ordered within each
        /// pattern.
        /// </summary>
        public List<T_DAYSTEP> GetDayStepInfo(int groupId)
        {
            var dayStep = new List<T_DAYSTEP>();
            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                dayStep = dbContext.GetTable<T_DAYSTEP>().Where(x => x.GroupId == groupId).OrderBy(x => x.PatternId).ThenBy(x => x.StartHour).ThenBy(x => x.StartMinute).ToList();
                return;
            });
            return dayStep;
        }

        /// <summary>
        /// Returns every step in the table, sorted by PatternId first and GroupId second, so steps
        /// with the same pattern number from different groups sit together.
        /// </summary>
        public List<T_DAYSTEP> GetDayStepInfo()
        {
            var dayStep = new List<T_DAYSTEP>();
            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                dayStep = dbContext.GetTable<T_DAYSTEP>().OrderBy(x => x.PatternId).ThenBy(x => x.GroupId).ThenBy(x => x.StartHour).ThenBy(x => x.StartMinute).ToList();
                return;
            });
            return dayStep;
        }

        #endregion



        #region DELETE
        /// <summary>
        /// Deletes the steps at one start time. The rows are loaded first because DeleteAllOnSubmit
        /// needs entities tracked by this same context. If nothing matches, nothing is deleted.
        /// </summary>
        public void RemoveStep(int groupId, int patternId, int hour, int minute)
        {
            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                var query =
                   dbContext.GetTable<T_DAYSTEP>().Where(x => x.GroupId == groupId && x.PatternId == patternId && x.StartHour == hour && x.StartMinute == minute).ToList();


                dbContext.GetTable<T_DAYSTEP>().DeleteAllOnSubmit(query);
                dbContext.SubmitChanges();
            });
        }

        /// <summary>
        /// Same as the overload above, but removes every step of the pattern whatever its time.
        /// </summary>
        public void RemoveStep(int groupId, int patternId)
        {
            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                var query =
                   dbContext.GetTable<T_DAYSTEP>().Where(x => x.GroupId == groupId && x.PatternId == patternId).ToList();

                dbContext.GetTable<T_DAYSTEP>().DeleteAllOnSubmit(query);
                dbContext.SubmitChanges();
            });
        }


        /// <summary>
        /// Duplicates the source pattern's steps under the destination pattern number in the same
        /// group, e.g. three steps of pattern 2 copied to 5 add three rows with PatternId 5.
        /// Existing destination steps are not removed first, and an empty source adds nothing.
        /// </summary>
        public void CopyStep(int groupId, int patternNoCopySource, int patternNoCopyDestination)
        {
            MethodTryCatch(() =>
            {
                // The steps come from GetDayStepInfo's own context, so this context treats them as
                // new objects and InsertAllOnSubmit adds them as new rows instead of updating the
                // source rows.
                var dayStep = this.GetDayStepInfo(groupId, patternNoCopySource);

                var dbContext = new System.Data.Linq.DataContext(_Conn);
                foreach (var item in dayStep)
                {
                    // Only PatternId changes; group, start and end times and channel are kept from
                    // the source.
                    item.PatternId = patternNoCopyDestination;
                }
                dbContext.GetTable<T_DAYSTEP>().InsertAllOnSubmit(dayStep);
                dbContext.SubmitChanges();
            });
        }
        #endregion

        #region UPDATE

        /// <summary>
        /// Sets the message channel of every step at one start time. The change is made on tracked
        /// entities and written by SubmitChanges; if nothing matches, nothing is written.
        /// </summary>
        public void UpdateStepMessage(int groupId, int patternId, int hour, int minute, int messageChanel)
        {
            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                var query =
                   dbContext.GetTable<T_DAYSTEP>().Where(x => x.GroupId == groupId && x.PatternId == patternId && x.StartHour == hour && x.StartMinute == minute).ToList();
                // ForEach runs on the already loaded list, so the query is not run again.
                query.ForEach(x =>
                {
                    x.MessageChannel = messageChanel;
                });

                dbContext.SubmitChanges();
            });
        }
        #endregion

        #region INSERT
        /// <summary>
        /// Adds one step at the given start time, with the end time always written as 0:00. Nothing
        /// here checks for an existing step at the same time.
        /// </summary>
        public void InsertStep(int groupId, int patternId, int hour, int minute, int messageChanel)
        {
            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                var step = new T_DAYSTEP();
                step.GroupId = groupId;
                step.PatternId = patternId;
                step.StartHour = hour;
                step.StartMinute = minute;
                step.EndHour = 0;
                step.EndMinute = 0;
                step.MessageChannel = messageChanel;
                dbContext.GetTable<T_DAYSTEP>().InsertOnSubmit(step);
                dbContext.SubmitChanges();
            });
        }
        #endregion

        /// <summary>
        /// DayStepデータの件数を取得
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="patternNo"></param>
        /// <returns></returns>
        public int GetDayStepCount(int groupId, int patternNo)
        {
            // -1 is returned when the lambda ends before the count is assigned, which
            // distinguishes that case from a real count of 0.
            int cnt = -1; 
            MethodTryCatch(() =>
            {
                // Reuses the ordered query, so all matching rows are loaded just to count them.
                var dayStepTbl = this.GetDayStepInfo(groupId, patternNo);
                cnt = dayStepTbl.Count();
            });
            return cnt;                       
        }





        #region 読込み関連

        /// <summary>
        /// Loads the whole table on its own connection, ordered by PatternId only. Returns false
        /// with _ErrorMessage set if opening or reading fails.
        /// </summary>
        public bool ReadDayStepTbl(ref List<T_DAYSTEP> DayStepTbl)
        {
            // Reset first so a failure leaves the caller with an empty list rather than old
            // contents.
            DayStepTbl = new List<T_DAYSTEP>();

            CSqLite sqlLite = new CSqLite();
           
            if (!sqlLite.Open())
            {   // コネクションオープン失敗
                _ErrorMessage = sqlLite.ErrorMessage;
                return false;
            }

            try
            {
                System.Data.Linq.DataContext dbContext = new System.Data.Linq.DataContext(sqlLite.Conn);
                // 結果確認のためログ出力を有効にする
                dbContext.Log = Console.Out;

                // ToList runs the query inside the try, so a read error still reaches the Close
                // call in the catch.
                DayStepTbl = dbContext.GetTable<T_DAYSTEP>().OrderBy(x => x.PatternId).ToList();
            }
            catch (Exception e)
            {   //  読込失敗
                _ErrorMessage = sqlLite.ErrorMessage + e.ToString();
                sqlLite.Close(true); // トランザクション終了、コネクションクローズ
                return false;
            }

            // Both the success and failure paths close the connection.
            sqlLite.Close(true); // トランザクション終了、コネクションクローズ
            return true;
        }
        #endregion

        #region 書込み関連

        /// <summary>
        /// 日ステップテーブル情報の書込み
        /// </summary>
        /// <param name="DayStepTbl">日ステップテーブル情報</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool WriteDayStepTbl(List<T_DAYSTEP> DayStepTbl)
        {
            // Replaces the entire t_Daystep table with the given list in one transaction: delete
            // all rows, insert each entry, commit only if every statement succeeded and roll back
            // otherwise. An empty list leaves the table empty after commit. Returns false with
            // _ErrorMessage set when opening, starting the transaction, deleting or inserting
            // fails.
            CSqLite.stParameter stParam = new CSqLite.stParameter();
            CSqLite sqlLite;
            string sqlString = string.Empty;
            bool bRet = true;

            sqlLite = new CSqLite();
            if (!sqlLite.Open())
            {   // コネクションオープン失敗
                _ErrorMessage = sqlLite.ErrorMessage;
                return false;
            }

            // The transaction is what lets a failed insert restore the rows the delete already
            // removed.
            if (!sqlLite.StartTransaction())
            {   // トランザクション開始失敗
                _ErrorMessage = sqlLite.ErrorMessage;
                sqlLite.Close(true);          // コネクションクローズ
                return false;
            }

            try
            {
                sqlString = "DELETE FROM \"{0}\"";
                string dbTable = "t_Daystep";
                sqlString = string.Format(sqlString          // テーブル名
                    , dbTable
                    );

                // If the delete fails, no insert is attempted and the transaction is rolled back
                // at the end.
                if (!sqlLite.ExecNonQuery(sqlString))
                {   // 削除に失敗
                    _ErrorMessage = sqlLite.ErrorMessage;
                    bRet = false;
                }

                if (bRet)
                {
                    // Type, Size and Direction are parallel arrays in :p01..:p07 order. They are
                    // filled once and shared by all inserts, and all seven values are Int32.
                    stParam.Type = new DbType[]
                        {
                            DbType.Int32   // :p01 GroupId
                            ,DbType.Int32   // :p02 PatternId
                            ,DbType.Int32   // :p03 StartHour
                            ,DbType.Int32   // :p04 StartMinute
                            ,DbType.Int32   // :p05 EndHour
                            ,DbType.Int32   // :p06 EndMinute
                            ,DbType.Int32   // :p07 MessageChannelId
                        };

                    stParam.Size = new int[]
                        {
                            4        // :p01  GroupId
                            ,4       // :p02  PatternId
                            ,4       // :p03  StartHour
                            ,4       // :p04  StartMinute
                            ,4       // :p05  EndHour
                            ,4       // :p06  EndMinute
                            ,4       // :p07  MessageChannelId
                        };

                    stParam.Direction = new ParameterDirection[]
                        {
                            ParameterDirection.Input   // :p01  GroupId
                            ,ParameterDirection.Input   // :p02  PatternId
                            ,ParameterDirection.Input   // :p03  StartHour
                            ,ParameterDirection.Input   // :p04  StartMinute
                            ,ParameterDirection.Input   // :p05  EndHour
                            ,ParameterDirection.Input   // :p06  EndMinute
                            ,ParameterDirection.Input   // :p07  MessageChannelId
                        };

                    // Entries are inserted in GroupId order. The table was just emptied, so this
                    // changes only the insertion sequence.
                    var DayPatternList = DayStepTbl.OrderBy(x => x.GroupId).ToList();
                    foreach (var i in DayPatternList)
                    {
                        // The entity's MessageChannel property is written to the MessageChannelId
                        // column as :p07. The value order must match the column list below.
                        stParam.Value = new object[]
                            {
                                i.GroupId
                                ,i.PatternId
                                ,i.StartHour
                                ,i.StartMinute
                                ,i.EndHour
                                ,i.EndMinute
                                ,i.MessageChannel
                            };

                        // 登録
                        sqlString = string.Format(SQL_INSERT_DAYSTEP
                            , dbTable
                            , "GroupId"             // :p01
                            , "PatternId"           // :p02
                            , "StartHour"           // :p03
                            , "StartMinute"         // :p04
                            , "EndHour"             // :p05
                            , "EndMinute"           // :p06
                            , "MessageChannelId"    // :p07
                            );

                        // The first failed insert stops the loop, leaving later entries
                        // unattempted, and the whole write is rolled back.
                        if (!sqlLite.ExecNonQuery(sqlString, stParam))
                        {   // 登録に失敗
                            _ErrorMessage = sqlLite.ErrorMessage;
                            bRet = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception anywhere in the try rolls the transaction back and closes the
                // connection before returning false.
                _ErrorMessage = sqlLite.ErrorMessage + e.ToString();
                
                if (bRet)
                {
                    sqlLite.Rollback();  // ロールバック
                }
                else
                {
                    _ErrorMessage = sqlLite.ErrorMessage;
                    sqlLite.Rollback();  // ロールバック
                }
                sqlLite.Close(true);          // コネクションクローズ
                return false;
            }

            // Commit runs only when the delete and every insert succeeded.
            if (bRet)
            {
                sqlLite.Commit();  // コミット
            }
            else
            {
                _ErrorMessage = sqlLite.ErrorMessage;
                sqlLite.Rollback();  // ロールバック
            }
            sqlLite.Close(true);          // コネクションクローズ

            return bRet;
        }
        #endregion
    }
}
