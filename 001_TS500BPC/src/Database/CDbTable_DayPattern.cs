/*
 * Reads and rewrites day-pattern rows (T_DAYPATTERN) in SQLite in two styles. The finder and
 * update methods run LINQ to SQL queries through a DataContext built on the connection handed to
 * the constructor, and each query is wrapped in the inherited MethodTryCatch. ReadDayPatternTbl
 * and WriteDayPatternTbl instead open their own CSqLite connection, so they also work on an
 * instance built with the parameterless constructor. The write replaces the whole table inside one
 * transaction. Failures in those two methods are recorded in _ErrorMessage and exposed, behind a
 * fixed prefix, through ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Diagnostics;

using TS_500PC.Entities;   // モデル
using TS_500PC.Share;

namespace TS_500PC.Database
{
    //--------------------------------------------------------------------------
    // DB定義体クラス
    //--------------------------------------------------------------------------
    public class CDbTable_DayPattern :
        Base.clsBase
    {
        //--------------------------------------------------------------------------
        // メンバー変数
        //--------------------------------------------------------------------------
        #region メンバー変数

        // SQL文
        const string SQL_INSERT_DAYPATTERN
            = "INSERT INTO \"{0}\"" +
                " (\"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\")" +
                " VALUES" +
                " (:p01, :p02, :p03, :p04, :p05, :p06)";

        // コネクション
        private SQLiteConnection _Conn = null;

        // エラーメッセージ
        public string ErrorMessage
        {
            get
            {
                // The prefix is always prepended, so the property is never empty, even before any
                // failure. The stored detail is overwritten only when a later call fails, so after
                // a success it can still hold an earlier failure's text.
                return "サーバがメンテナンス中の可能性があります。\nしばらく経ってから操作するか、管理者に連絡してください。\n" + _ErrorMessage;
            }
        }
        /// <summary>
        /// Set by ReadDayPatternTbl and WriteDayPatternTbl when they fail; the LINQ methods never
        /// write to it.
        /// </summary>
        private string _ErrorMessage = string.Empty;
        #endregion

        //--------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------
        public CDbTable_DayPattern() : base()
        {
        }

        //--------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------
        public CDbTable_DayPattern(SQLiteConnection conn) :
            base()
        {
            // The LINQ-based methods build their DataContext on this connection. With the
            // parameterless constructor it stays null, and only the Read/Write table methods
            // remain usable.
            _Conn = conn;
        }


        #region IO
        /// <summary>
        /// 日パターンオブジェクトの取得
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public List<T_DAYPATTERN> Find(int groupId)
        {
            // Created before the query so that the caller gets an empty list, not null, whenever
            // the lambda ends before the assignment.
            var dayPattern = new List<T_DAYPATTERN>();

            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                // Filters to one group and orders by PatternId, e.g. group 2 holding patterns 3,
                // 1, 2 comes back as 1, 2, 3.
                dayPattern = dbContext.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == groupId).OrderBy(x => x.PatternId).ToList();
            });

            return dayPattern;
        }
        #endregion


        #region 更新
        /// <summary>
        /// 年間利用フラグの更新
        /// </summary>
        /// <param name="targetYears"></param>
        /// <param name="isUsed"></param>
        public void UpdateUseFlag(List<T_YEAR> targetYears, bool isUsed)
        {
            // The stopwatch and counter only feed the console line written after SubmitChanges.
            var sw = new Stopwatch();
            sw.Start();
            int cnt = 0;
            MethodTryCatch(() =>
            {
                // Duplicate PatternIds collapse, e.g. years pointing at patterns 3, 3, 5 give {3,
                // 5}.
                var patternIds = targetYears.Select(x => x.PatternId).Distinct().ToList(); // 対象となるPatternクリ
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                // The group is taken from the first year entry only, so every entry is expected to
                // share one GroupId. With an empty list, FirstOrDefault yields 0 and patternIds is
                // empty, so no row changes.
                foreach (var item in dbContext.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == targetYears.Select(y => y.GroupId).FirstOrDefault()))
                {
                    if (patternIds.Contains(item.PatternId))
                    {
                        // Rows are changed on the tracked entities and written together by the
                        // SubmitChanges below. cnt counts them, e.g. 2 for patterns 3 and 5 above.
                        item.UseFlag = isUsed ? ((int)Flag.ON) : ((int)Flag.OFF);
                        cnt++;
                    }
                }
                dbContext.SubmitChanges();
                Console.WriteLine("DayPattern_UpdateUseFlag(" + cnt + "):" + sw.Elapsed.ToString());
            });
        }


        #endregion

        #region 取得
        /// <summary>
        /// 日パターンの取得
        /// </summary>
        /// <returns></returns>
        public T_DAYPATTERN GetPatternInfo(int groupId, int patternId)
        {
            // Returned only if the lambda ends before the assignment. Once the query runs,
            // FirstOrDefault gives null when no row matches the group and pattern.
            var dayPattern = new T_DAYPATTERN();

            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                // ログ出力を有効にする
                dbContext.Log = Console.Out;

                // ToList runs the query, and Log echoes its SQL to the console.
                dayPattern = dbContext.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == groupId && x.PatternId == patternId).ToList().FirstOrDefault();
            });

            return dayPattern;
        }

        /// <summary>
        /// 日パターンの取得
        /// </summary>
        /// <returns></returns>
        public List<T_DAYPATTERN> GetPatternInfo(int groupId)
        {
            // Unlike Find, no ordering is applied, so rows come back in whatever order the
            // database returns them.
            var dayPattern = new List<T_DAYPATTERN>();

            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                // ログ出力を有効にする
                dbContext.Log = Console.Out;

                dayPattern = dbContext.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == groupId).ToList();
            });

            return dayPattern;
        }
        #endregion

        #region UPDATE
        /// <summary>
        /// Renames every row matching the group and pattern; if none match, SubmitChanges has
        /// nothing to write.
        /// </summary>
        public void UpdatePatternName(int groupId, int patternId, string patternName)
        {
            MethodTryCatch(() =>
            {
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                var dayPattern = dbContext.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == groupId && x.PatternId == patternId);
                foreach (var item in dayPattern)
                {
                    item.PatternName = patternName;
                }

                dbContext.SubmitChanges();
            });
        }

        /// <summary>
        /// Marks whether the pattern has steps in use. StepFlag becomes ON when at least one step
        /// has a nonzero MessageChannel and OFF otherwise, e.g. channels {0, 0, 2} give ON and an
        /// empty list gives OFF. A null list fails inside the wrapped lambda before any row is
        /// touched.
        /// </summary>
        public void UpdateStepFlag(int groupId, int patternId, List<T_DAYSTEP> dayStepPattern)
        {
            MethodTryCatch(() =>
            {
                Flag _stepFlag = Flag.OFF;
                if (dayStepPattern.Where(x => x.MessageChannel != 0).Count() > 0)
                {
                    _stepFlag = Flag.ON;
                }
                else
                {
                    _stepFlag = Flag.OFF;
                }


                // The step list is evaluated before this context is created, so only the resulting
                // flag value reaches the database.
                var dbContext = new System.Data.Linq.DataContext(_Conn);
                var dayPattern = dbContext.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == groupId && x.PatternId == patternId);
                
                foreach (var item in dayPattern)
                {
                    item.StepFlag = (int)_stepFlag;
                }

                dbContext.SubmitChanges();
            });
        }

        #endregion

        #region 読込関連

        /// <summary>
        /// Loads the whole table on a separately opened connection rather than _Conn. Returns false
        /// and sets _ErrorMessage when opening or reading fails.
        /// </summary>
        public bool ReadDayPatternTbl(ref List<T_DAYPATTERN> DayPatternTbl)
        {
            // Reset first so the caller's list is empty, not stale, on every failure path.
            DayPatternTbl = new List<T_DAYPATTERN>();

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

                // Loading happens in ToList, inside the try, so a query error is caught below and
                // the connection is still closed.
                DayPatternTbl = dbContext.GetTable<T_DAYPATTERN>().OrderBy(x => x.GroupId).OrderBy(x => x.PatternId).ToList();
            }
            catch (Exception e)
            {   //  読込失敗
                _ErrorMessage = sqlLite.ErrorMessage + e.ToString();
                sqlLite.Close(true); // トランザクション終了、コネクションクローズ
                return false;
            }

            // Close(true) is called on both the success and failure paths, so the connection does
            // not stay open after the call.
            sqlLite.Close(true); // トランザクション終了、コネクションクローズ
            return true;
        }
        #endregion

        #region 書込み関連

        /// <summary>
        /// 曜日パターンテーブル情報の書込み
        /// </summary>
        /// <param name="DayPatternTbl">日パターンテーブル情報</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool WriteDayPatternTbl(List<T_DAYPATTERN> DayPatternTbl)
        {
            // Replaces all of t_Daypattern with the given list. One transaction deletes every row
            // and inserts each entry, committing only if every statement succeeded and rolling
            // back otherwise, so an empty list leaves the table empty after commit. Returns false
            // with _ErrorMessage set when opening, starting the transaction, deleting or any
            // insert fails.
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

            // Without the transaction, a failed insert would leave the table already emptied; here
            // the rollback restores the previous rows.
            if (!sqlLite.StartTransaction())
            {   // トランザクション開始失敗
                _ErrorMessage = sqlLite.ErrorMessage;
                sqlLite.Close(true);          // コネクションクローズ
                return false;
            }

            try
            {
                sqlString = "DELETE FROM \"{0}\"";
                string dbTable = "t_Daypattern";
                sqlString = string.Format(sqlString          // テーブル名
                    , dbTable
                    );

                // A failed delete skips every insert and falls through to the rollback at the end.
                if (!sqlLite.ExecNonQuery(sqlString))
                {   // 削除に失敗
                    _ErrorMessage = sqlLite.ErrorMessage;
                    bRet = false;
                }

                if (bRet)
                {
                    // Type, Size and Direction are parallel arrays indexed like :p01..:p06. They
                    // are set once, and only Value changes per row.
                    stParam.Type = new DbType[]
                        {
                            DbType.Int32   // :p01 GroupId
                            ,DbType.Int32   // :p02 PatternId
                            ,DbType.String  // :p03 PatternName
                            ,DbType.String  // :p04 PatternNamePBS
                            ,DbType.Int32   // :p05 StepFlag
                            ,DbType.Int32   // :p06 UseFlag
                        };

                    // The two name parameters are declared with size 20 and the integers with 4.
                    stParam.Size = new int[]
                        {
                            4        // :p01  GroupId
                            ,4       // :p02  PatternId
                            ,20      // :p03  PatternName
                            ,20      // :p04  PatternNamePBS
                            ,4       // :p05  StepFlag
                            ,4       // :p06  UseFlag
                        };

                    stParam.Direction = new ParameterDirection[]
                        {
                            ParameterDirection.Input   // :p01  GroupId
                            ,ParameterDirection.Input   // :p02  PatternId
                            ,ParameterDirection.Input   // :p03  PatternName
                            ,ParameterDirection.Input   // :p04  PatternNamePBS
                            ,ParameterDirection.Input   // :p05  StepFlag
                            ,ParameterDirection.Input   // :p06  UseFlag
                        };


                    // Rows are inserted in GroupId order. Since the table was just emptied, this
                    // order affects only the insertion sequence.
                    var DayPatternList = DayPatternTbl.OrderBy(x => x.GroupId).ToList();
                    foreach (var i in DayPatternList)
                    {
                        // Value order must match the column list in the INSERT, from :p01 GroupId
                        // through :p06 UseFlag.
                        stParam.Value = new object[]
                            {
                                i.GroupId
                                ,i.PatternId
                                ,i.PatternName
                                ,i.PatternNamePBS
                                ,i.StepFlag
                                ,i.UseFlag
                            };
                        // 登録
                        sqlString = string.Format(SQL_INSERT_DAYPATTERN
                            , dbTable
                            , "GroupId"               // :p01
                            , "PatternId"             // :p02
                            , "PatternName"           // :p03
                            , "PatternNamePBS"        // :p04
                            , "StepFlag"              // :p05
                            , "UseFlag"               // :p06
                            );

                        // The first failed insert stops the loop, so the remaining entries are not
                        // attempted and everything is rolled back below.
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
                // Any exception from the delete, the inserts or the parameter setup rolls the
                // transaction back and closes the connection before returning false.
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

            // Commit happens only after the delete and the whole insert loop finished without a
            // failed statement.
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
