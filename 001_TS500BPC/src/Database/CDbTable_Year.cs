/*
 * Reads and changes the yearly pattern rows of the T_YEAR table in a SQLite database. The lookup,
 * insert, delete and update methods build a LINQ to SQL DataContext over the connection given to
 * the constructor. They run their work inside a delegate passed to MethodTryCatch and return a
 * value the delegate captured. ReadYearTbl and WriteYearTbl instead open their own CSqLite
 * connection; WriteYearTbl replaces the whole table inside one transaction. Rows are matched on
 * GroupId, Priority, Year, Month, Day, WeekNum and Week. GetLowPriorityYear searches the table
 * level by level for the pattern that applies below a calendar day's priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using TS_500PC;
using TS_500PC.Entities;


namespace TS_500PC.Database
{
    /// <summary>
    /// Data access for T_YEAR rows, combining LINQ to SQL queries with raw SQL through CSqLite.
    /// </summary>
    public class CDbTable_Year : Base.clsBase
    {
        #region Fields/Properties

        private const string SQL_INSERT_YEAR = "INSERT INTO \"{0}\" (\"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\", \"{8}\", \"{9}\", \"{10}\") VALUES (:p01, :p02, :p03, :p04, :p05, :p06, :p07, :p08, :p09, :p10)";

        /// <summary>
        /// Stays null when the parameterless constructor is used, so only the instance built with a
        /// connection can run the methods that create DataContext(_Conn); GetLowPriorityYear,
        /// ReadYearTbl and WriteYearTbl do not read it.
        /// </summary>
        private SQLiteConnection _Conn = null;

        /// <summary>
        /// Prepends a fixed notice to the last recorded detail, so callers always get the notice
        /// even when no detail has been stored.
        /// </summary>
        public string ErrorMessage { get { return "サーバがメンテナンス中の可能性があります。\nしばらく経ってから操作するか、管理者に連絡してください。\n" + _ErrorMessage; } }
        /// <summary>
        /// Assigned only by ReadYearTbl and WriteYearTbl and never cleared, so it keeps the detail
        /// of the most recent failure.
        /// </summary>
        private string _ErrorMessage = string.Empty;

        #endregion
            
        #region Construct/Destruct

        public CDbTable_Year()
        {
        }

        public CDbTable_Year(SQLiteConnection conn)
        {
            _Conn = conn;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// 指定した団体IDからなるリストを返すメソッド
        /// </summary>
        /// <param name="groupId">団体ID</param>
        /// <returns>カレンダー情報リスト</returns>
        public List<T_YEAR> Find(int groupId)
        {
            // 作成したリスト
            var list = new List<T_YEAR>();
            // The delegate assigns list through the closure; if it does not finish, the caller
            // gets the empty list created above. Rows come back ordered by Priority, then Year,
            // Month, Day, WeekNum and Week.
            MethodTryCatch(() =>
            {
                // データベースのコンテキストの作成
                var context = new DataContext(_Conn);
                // 一致した行を取得、優先度昇順で並べ替え
                list = context.GetTable<T_YEAR>()
                                .Where(x => x.GroupId == groupId)
                                .OrderBy(x => x.Priority)
                                .ThenBy(x => x.Year)
                                .ThenBy(x => x.Month)
                                .ThenBy(x => x.Day)
                                .ThenBy(x => x.WeekNum)
                                .ThenBy(x => x.Week)
                                .ThenBy(x => x.WeekNum)
                                .ToList();
            });
            return list;
        }

        /// <summary>
        /// 指定したキーに一致する年間パターンを返すメソッド
        /// </summary>
        /// <param name="target">検索対象</param>
        /// <returns>年間パターン</returns>
        public T_YEAR Find(T_YEAR target)
        {
            // 取得結果
            var result = new T_YEAR();
            // First throws InvalidOperationException when no row matches all seven key columns;
            // the assignment then never happens, and result stays the blank T_YEAR created above.
            MethodTryCatch(() =>
            {
                // データベースのコンテキストの作成
                var context = new DataContext(_Conn);
                // 一致した行を取得
                result = context.GetTable<T_YEAR>()
                                .Where(x => x.GroupId == target.GroupId
                                            && x.Priority == target.Priority
                                            && x.Year == target.Year
                                            && x.Month == target.Month
                                            && x.Day == target.Day
                                            && x.WeekNum == target.WeekNum
                                            && x.Week == target.Week)
                                .ToList()
                                .First();
            });
            return result;
        }

        /// <summary>
        /// 指定したキーに一致する年間パターンが存在するかを返すメソッド
        /// </summary>
        /// <param name="target">検索対象</param>
        /// <returns>存在する場合true</returns>
        public bool Exist(T_YEAR target)
        {
            // 判定結果
            var result = false;
            // Any only reports whether a match exists without loading rows; result stays false if
            // the delegate does not complete.
            MethodTryCatch(() =>
            {
                // データベースのコンテキストの作成
                var context = new DataContext(_Conn);
                // 一致した行の有無を取得
                result = context.GetTable<T_YEAR>()
                                .Where(x => x.GroupId == target.GroupId
                                            && x.Priority == target.Priority
                                            && x.Year == target.Year
                                            && x.Month == target.Month
                                            && x.Day == target.Day
                                            && x.WeekNum == target.WeekNum
                                            && x.Week == target.Week)
                                .Any();

            });
            return result;
        }

        /// <summary>
        /// T_YEAR表で指定した施設・パターンが登録済みかどうかを判定する。引数で指定したリストから
        /// 場合に分けて返却
        /// 登録済みが指定された場合：指定したパターンのうち登録済みのものを返し、
        /// 一つも登録されていなかった場合は空のリストを返却
        /// 未登録が指定された場合：指定したパターンのうち、登録されていないものを返す
        /// </summary>
        /// <param name="targetYears">対象の年間パターンリスト</param>
        /// <param name="isRegistered">登録済みを取得する場合true</param>
        /// <returns></returns>
        public List<T_YEAR> GetYearsWithUseFlag(List<T_YEAR> targetYears, bool isRegistered)
        {
            // Remains null if the delegate does not reach the final assignment, so callers can
            // receive null rather than an empty list.
            List<T_YEAR> ret = null;
            MethodTryCatch(() =>
            {
                // データベースのコンテキストの作成
                var context = new DataContext(_Conn);

                // RawQueryでのLINQを記載
                var groupPatternIds = (from x in targetYears
                                        select new
                                        {
                                            // Anonymous types compare by value, so Distinct
                                            // collapses repeated pairs; three targets with GroupId
                                            // 1 and PatternId 3 become a single pair.
                                            GroupId = x.GroupId,
                                            PatternId = x.PatternId
                                        }).Distinct();

                // Loads every T_YEAR row into memory, so the join below runs in LINQ to Objects
                // rather than as SQL.
                var databaseYears = context.GetTable<T_YEAR>().ToList();

                // 以下のロジックをLINQで記載する
                var result = from x in groupPatternIds
                             join d in databaseYears
                                 on new { GroupId = x.GroupId, PatternId = x.PatternId }
                                 equals new { GroupId = d.GroupId, PatternId = d.PatternId } into joinedYears
                             from z in joinedYears.DefaultIfEmpty()
                             select new
                             {
                                 // A left outer join gives z as null when a pair has no row in the
                                 // table. A pair matching several rows yields one element per
                                 // matching row, for example two elements for a pair found in two
                                 // rows.
                                 GroupId = x.GroupId,
                                 PatternId = x.PatternId,
                                 joinedOriginalYears = z      // 左外部結合なので、結合結果がnullの場合がある。
                             };

                // 指定した登録パターンのデータを取得
                if (isRegistered)
                {
                    // Keeps pairs found in the table; one output per matching row.
                    result = result.Where(x => x.joinedOriginalYears != null);
                }
                else
                {
                    // Keeps only pairs with no row in the table, each appearing once because the
                    // pairs were made distinct.
                    result = result.Where(x => x.joinedOriginalYears == null);
                }

                // The returned objects carry only GroupId and PatternId; every other T_YEAR field
                // keeps its default value.
                ret = result.Select(x => new T_YEAR
                {
                    GroupId = x.GroupId,
                    PatternId = x.PatternId
                }).ToList();

            });
            return ret;
        }

        /// <summary>
        /// 指定したデータをt_YEARテーブルへ追加する
        /// </summary>
        /// <param name="targets">登録対象</param>
        public void Add(List<T_YEAR> targets)
        {
            // All rows are queued with InsertAllOnSubmit and written by one SubmitChanges call.
            MethodTryCatch(() =>
            {
                // stopに計測開始時間をセット
                var stop = new System.Diagnostics.Stopwatch();
                // The stopwatch only feeds the timing line written to the console after the
                // submit.
                stop.Start();

                //データベースのコンテキストの作成
                var context = new DataContext(_Conn);

                // ﾃｰﾌﾞﾙにInsert行っていく
                context.GetTable<T_YEAR>().InsertAllOnSubmit(targets);

                // 変更を保存
                context.SubmitChanges();

                // 実行時間出力
                System.Console.WriteLine("Year_Add(" + targets.Count().ToString() + "):" + stop.Elapsed.ToString());

            });
        }

        /// <summary>
        /// 指定した主キーの組でT_YEARから削除する
        /// </summary>
        /// <param name="targets">削除対象</param>
        public void Delete(List<T_YEAR> targets)
        {
            // Every deletion is queued first and all of them are sent by one SubmitChanges call
            // after the loop.
            MethodTryCatch(() =>
            {
                // stopに計測開始時間をセット
                var stop = new System.Diagnostics.Stopwatch();
                stop.Start();

                // データベースのコンテキストの作成
                var context = new DataContext(_Conn);


                foreach (var target in targets)
                {
                    // Each target is looked up by its seven key columns through the same context,
                    // so the fetched row is tracked and DeleteOnSubmit can mark it for removal.
                    var deleteTarget = context.GetTable<T_YEAR>()
                                                .Where(x => x.GroupId == target.GroupId
                                                            && x.Priority == target.Priority
                                                            && x.Year == target.Year
                                                            && x.Month == target.Month
                                                            && x.Day == target.Day
                                                            && x.WeekNum == target.WeekNum
                                                            && x.Week == target.Week)
                                                .ToList()
                                                .FirstOrDefault();
                    context.GetTable<T_YEAR>().DeleteOnSubmit(deleteTarget);
                }
                // 変更を保存
                context.SubmitChanges();

                // 実行時間出力
                System.Console.WriteLine("Year_Delete(" + targets.Count().ToString() + "):" + stop.Elapsed.ToString());

            });
        }

        /// <summary>
        /// 指定したデータをt_YEARテーブル上で更新する。
        /// </summary>
        /// <param name="targets">更新対象</param>
        public void Update(List<T_YEAR> targets)
        {
            // Works like Delete: rows are fetched per target, changed in memory, and written
            // together by one SubmitChanges.
            MethodTryCatch(() =>
            {
                // stopに計測開始時間をセット
                var stop = new System.Diagnostics.Stopwatch();
                stop.Start();

                //データベースのコンテキストの作成
                var context = new DataContext(_Conn);

                foreach (var target in targets)
                {
                    // データベースからの取得
                    var updateTarget = context.GetTable<T_YEAR>()
                                                .Where(x => x.GroupId == target.GroupId
                                                            && x.Priority == target.Priority
                                                            && x.Year == target.Year
                                                            && x.Month == target.Month
                                                            && x.Day == target.Day
                                                            && x.WeekNum == target.WeekNum
                                                            && x.Week == target.Week)
                                                .ToList()
                                                .FirstOrDefault();

                    // Only PatternId is copied from the target; change tracking on the fetched row
                    // turns this into an UPDATE at SubmitChanges.
                    updateTarget.PatternId = target.PatternId;
                }
                //変更を保存
                context.SubmitChanges();

                // 実行時間出力
                System.Console.WriteLine("Year_Update(" + targets.Count().ToString() + "):" + stop.Elapsed.ToString());

            });
            
        }

        /// <summary>
        /// 指定した日付より優先度の低い年間パターンを返します。
        /// </summary>
        /// <param name="updateTarget">指定日</param>
        /// <returns>年間パターン</returns>
        public T_YEAR GetLowPriorityYear(DataContext context, T_CALENDAR updateTarget)
        {
            // Uses the caller's DataContext, so these lookups share that context's connection and
            // tracked objects.
            T_YEAR ret = null;
            // Each block below runs only while ret is still null and the target's priority is high
            // enough, so the first level that finds a row wins. Example: Priority 4 with
            // HolidayFlag 1 skips the first two blocks and tries the Priority 3 row, then Priority
            // 2, then Priority 1.
            MethodTryCatch(() =>
            {
                var yearTbl = context.GetTable<T_YEAR>();

                ///-@(Priority=6) 指定日(月、日)
                if (updateTarget.Priority >= 6)
                {
                    // A target at priority 6 or above first looks for a Priority 5 row for the
                    // same month and day, with Year, WeekNum and Week all zero.
                    ret = yearTbl.Where(x => x.GroupId == updateTarget.GroupId
                                            && x.Priority == 5
                                            && x.Year == 0
                                            && x.Month == updateTarget.Month
                                            && x.Day == updateTarget.Day
                                            && x.WeekNum == 0
                                            && x.Week == 0)
                                .ToList()
                                .FirstOrDefault();
                }

                ///-@(Priority=5) 指定日(日)
                if (ret == null && updateTarget.Priority >= 5)
                {
                    // Next it looks for a Priority 4 row matching only the day of the month, with
                    // Month set to zero.
                    ret = yearTbl.Where(x => x.GroupId == updateTarget.GroupId
                                            && x.Priority == 4
                                            && x.Year == 0
                                            && x.Month == 0
                                            && x.Day == updateTarget.Day
                                            && x.WeekNum == 0
                                            && x.Week == 0)
                                .ToList()
                                .FirstOrDefault();
                }

                ///-@(Priority=4) 休日
                if (ret == null && updateTarget.Priority >= 4 && updateTarget.HolidayFlag == 1)
                {
                    // Only holiday dates (HolidayFlag 1) try the Priority 3 row, whose date and
                    // week columns are all zero, so each group has one such row. A Priority 4
                    // target that is not a holiday goes straight to the week lookup.
                    ret = yearTbl.Where(x => x.GroupId == updateTarget.GroupId
                                            && x.Priority == 3
                                            && x.Year == 0
                                            && x.Month == 0
                                            && x.Day == 0
                                            && x.WeekNum == 0
                                            && x.Week == 0)
                                .ToList()
                                .FirstOrDefault();
                }

                ///-@(Priority=3) 指定日(週、曜日)
                if (ret == null && updateTarget.Priority >= 3)
                {
                    // Matches a Priority 2 row by week number and weekday together.
                    ret = yearTbl.Where(x => x.GroupId == updateTarget.GroupId
                                            && x.Priority == 2
                                            && x.Year == 0
                                            && x.Month == 0
                                            && x.Day == 0
                                            && x.WeekNum == updateTarget.WeekNum
                                            && x.Week == updateTarget.Week)
                                .ToList()
                                .FirstOrDefault();
                }

                ///-@(Priority=2) 指定日(曜日)
                if (ret == null && updateTarget.Priority >= 2)
                {
                    // Last lookup: a Priority 1 row matching only the weekday, with WeekNum zero.
                    ret = yearTbl.Where(x => x.GroupId == updateTarget.GroupId
                                            && x.Priority == 1
                                            && x.Year == 0
                                            && x.Month == 0
                                            && x.Day == 0
                                            && x.WeekNum == 0
                                            && x.Week == updateTarget.Week)
                                .ToList()
                                .FirstOrDefault();
                }

                ///-@上記以外
                if (ret == null)
                {
                    // When no level matches, or the priority is below 2, a blank T_YEAR with an
                    // empty Comment is returned instead of null.
                    ret = new T_YEAR();
                    ret.Comment = string.Empty;
                }
            });
            return ret;
        }

        /// <summary>
        /// 年間パターンファイルの読み込み
        /// </summary>
        public bool ReadYearTbl(ref List<T_YEAR> YearTbl)
        {
            // Reset before opening, so the caller sees an empty list, not its old contents, when
            // the open fails.
            YearTbl = new List<T_YEAR>();

            // ＤＢオープン
            var sql = new CSqLite();
            if (!sql.Open())
            {
                _ErrorMessage = sql.ErrorMessage;
                return false;
            }

            try
            {
                // Uses the connection opened by CSqLite; assigning Console.Out to Log prints the
                // generated SQL.
                var context = new DataContext(sql.Conn);
                // Contextのlogプロパティに標準出力を割り当て、ログを吐き出す。
                context.Log = Console.Out;

                YearTbl = context.GetTable<T_YEAR>()
                            .OrderBy(x => x.Year)
                            .OrderBy(x => x.Month)
                            .OrderBy(x => x.Day)
                            .ToList();
            }
            catch (Exception ex)
            {
                // Combines the CSqLite message with the full exception text, closes the connection
                // and reports failure.
                _ErrorMessage = sql.ErrorMessage + ex.ToString();
                sql.Close(true);
                return false;
            }
           
            sql.Close(true);

            return true;
        }

        /// <summary>
        /// 年間パターンファイルの書き込み
        /// </summary>
        public bool WriteYearTbl(List<T_YEAR> YearTbl)
        {
            // One parameter description is built once and reused for every inserted row; only its
            // Value array changes per row.
            var param = new CSqLite.stParameter();
            string vSql = string.Empty;
            bool ret = true;

            // ＤＢオープン
            var sql = new CSqLite();
            if (!sql.Open())
            {
                _ErrorMessage = sql.ErrorMessage;
                return false;
            }

            // トランザクション開始
            if (!sql.StartTransaction())
            {
                _ErrorMessage = sql.ErrorMessage;
                sql.Close(true);
                return false;
            }

            // The DELETE and all INSERTs run inside the transaction started above, so the table is
            // either fully replaced at Commit or left unchanged by Rollback.
            try
            {
                // 年間パターン削除
                if (!sql.ExecNonQuery(string.Format(@"DELETE FROM ""{0}""", "t_Year")))
                {
                    _ErrorMessage = sql.ErrorMessage;
                    // A failed DELETE skips the inserts and leads to the rollback below.
                    ret = false;
                }

                // 年間パターン設定
                if (ret)
                {
                    // 年間パターンデータ分登録
                    param.Type = new DbType[] { DbType.Int32  // GroupId
                                                , DbType.Int32  // ScheduleType
                                                , DbType.Int32  // Priority
                                                , DbType.Int32  // Year
                                                , DbType.Int32  // Month
                                                , DbType.Int32  // Day
                                                , DbType.Int32  // WeekNum
                                                , DbType.Int32  // Week
                                                , DbType.Int32  // PatternId
                                                , DbType.String // Comment
                    };
                    // Comment is the only text column and is given a size of 20; the other nine
                    // are 4-byte integers.
                    param.Size = new int[] { 4                 // GroupId
                                            , 4                 // ScheduleType
                                            , 4                 // Priority
                                            , 4                 // Year
                                            , 4                 // Month
                                            , 4                 // Day
                                            , 4                 // WeekNum
                                            , 4                 // Week
                                            , 4                 // PatternId
                                            , 20                // Comment
                    };
                    // Every entry lines up by position with the ten column names in
                    // SQL_INSERT_YEAR and the ten values built for each row.
                    param.Direction = new ParameterDirection[] { ParameterDirection.Input    // GroupId
                                                                , ParameterDirection.Input    // ScheduleType
                                                                , ParameterDirection.Input    // Priority
                                                                , ParameterDirection.Input    // Year
                                                                , ParameterDirection.Input    // Month
                                                                , ParameterDirection.Input    // Day
                                                                , ParameterDirection.Input    // WeekNum
                                                                , ParameterDirection.Input    // Week
                                                                , ParameterDirection.Input    // PatternId
                                                                , ParameterDirection.Input    // Comment
                    };

                    // Rows are inserted in the order produced by this OrderBy chain.
                    foreach (T_YEAR item in YearTbl.OrderBy(x => x.Year).OrderBy(x => x.Month).OrderBy(x => x.Day))
                    {
                        // A Year of zero is kept as zero, matching the zero used for rows without
                        // a specific year, as in the GetLowPriorityYear queries.
                        var year = 0;
                        if (item.Year > 0)
                        {
                            // A positive two-digit year is stored as a full year; for example Year
                            // 24 is written as 2024.
                            year = item.Year + 2000;    // Configurationエディタの表示に合わせて加算する
                        }

                        // The order must match param.Type and the column list; for example,
                        // swapping Month and Day here would store each value in the other column.
                        param.Value = new object[] { item.GroupId
                                                    , item.ScheduleType
                                                    , item.Priority
                                                    , year
                                                    , item.Month
                                                    , item.Day
                                                    , item.WeekNum
                                                    , item.Week
                                                    , item.PatternId
                                                    , item.Comment
                        };
                        // Fills the table name and the ten quoted column names into
                        // SQL_INSERT_YEAR; the text is the same on every iteration.
                        vSql = string.Format(SQL_INSERT_YEAR, "t_Year"
                                                                , "GroupId"
                                                                , "ScheduleType"
                                                                , "Priority"
                                                                , "Year"
                                                                , "Month"
                                                                , "Day"
                                                                , "WeekNum"
                                                                , "Week"
                                                                , "PatternId"
                                                                , "Comment");
                        // The first failed insert stops the loop and sets ret to false, which
                        // sends control to the rollback after the try block.
                        if (!sql.ExecNonQuery(vSql, param))
                        {
                            _ErrorMessage = sql.ErrorMessage;
                            ret = false;
                            break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception rolls the transaction back, closes the connection and returns
                // false, whatever ret held.
                _ErrorMessage = sql.ErrorMessage + ex.ToString();

                if(ret)
                {
                    sql.Rollback();
                }
                else
                {
                    _ErrorMessage = sql.ErrorMessage;
                    sql.Rollback();
                }

                sql.Close(true);
               
                return false;
            }

            // Commits only when the DELETE and every INSERT succeeded; otherwise the error is
            // recorded and all changes are undone.
            if (ret)
            {
                sql.Commit();
            }
            else
            {
                _ErrorMessage = sql.ErrorMessage;
                sql.Rollback();
            }

            // The connection is closed on both the commit and the rollback path before the result
            // is returned.
            sql.Close(true);

            return ret;
        }

        #endregion

    }
}
