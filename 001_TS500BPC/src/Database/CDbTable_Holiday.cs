/*
 * Reads and writes rows of the SQLite holiday table T_HOLIDAY, where a row is identified by
 * category, month and day. Find, Exist, Add, Delete, CopyTo and CopyFromFact build a LINQ to SQL
 * DataContext over the connection given to the constructor and run their work inside the inherited
 * MethodTryCatch. ReadHolidayTbl, ReadHolidayMasterTbl and WritHolidayTbl instead open their own
 * CSqLite connection per call, return a success flag and leave failure text in _ErrorMessage, read
 * through ErrorMessage. CopyFromFact joins both styles: it reads the master database through a
 * second instance and writes into the connection held by this one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;

using TS_500PC.Entities;
using TS_500PC.Base;
using TS_500PC.Share;

namespace TS_500PC.Database
{
    /// <summary>
    /// 休日テーブルをリンク2SQLで登録・更新・取得する
    /// </summary>
    public class CDbTable_Holiday : clsBase
    {

        #region コンストラクタ						

        /// <summary>
        /// Leaves _Conn null, so an instance built here can only use the methods that open their
        /// own CSqLite connection.
        /// </summary>
        public CDbTable_Holiday()
        {
        }

        /// <summary>
        /// Every DataContext created by this instance is built over this connection, so it must be
        /// set before Find, Exist, Add, Delete, CopyTo or CopyFromFact is called.
        /// </summary>
        public CDbTable_Holiday(System.Data.SQLite.SQLiteConnection conn)
        {
            _Conn = conn;
        }

        #endregion

        #region Pravete変数

        /// <summary>
        /// {0} takes the table name and {1} to {7} the column names, each quoted as an identifier;
        /// the values are bound positionally to :p01 to :p07, matching the Type, Size and Value
        /// arrays built in WritHolidayTbl.
        /// </summary>
        private const string SQL_INSERT_HOLIDAY = "INSERT INTO \"{0}\" (" +
            "\"{1}\", " +
            "\"{2}\", " +
            "\"{3}\", " +
            "\"{4}\", " +
            "\"{5}\", " +
            "\"{6}\", " +
            "\"{7}\") " +
            "VALUES (:p01, :p02, :p03, :p04, :p05, :p06, :p07)";

        private System.Data.SQLite.SQLiteConnection _Conn;
        #endregion

        #region Publicプロパティ
        /// <summary>
        /// エラー内容
        /// </summary>
        public string ErrorMessage
        {
            // The fixed notice is always prepended, so this is never empty even when no error has
            // been recorded.
            get { return "サーバがメンテナンス中の可能性があります。\nしばらく経ってから操作するか、管理者に連絡してください。\n" + _ErrorMessage; }
        }
        private string _ErrorMessage = string.Empty;
        #endregion

        #region Publicメソッド

        /// <summary>
        /// 指定したカテゴリの休日区分を検索する。
        /// </summary>
        /// <param name="category">カテゴリ(開業日、休日、模擬カレンダー)</param>
        /// <returns></returns>
        public List<T_HOLIDAY> Find(HolidayCategory category)
        {
            // If the lambda does not complete, the caller gets this empty list rather than null.
            List<T_HOLIDAY> result = new List<T_HOLIDAY>();

            MethodTryCatch(() =>
            {
                var context = new DataContext(_Conn);
                // ToList runs the query while the context is alive; rows come back ordered by
                // month, then day.
                result = GetFindQuery(context, category).ToList();
            });

            return result;
        }

        /// <summary>
        /// 指定した月日がマスタにあるかどうか
        /// </summary>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public Boolean Exist(Int32 month, Int32 day)
        {
            // Stays false when the lambda does not complete, which the caller cannot tell apart
            // from "not found".
            Boolean result = false;

            MethodTryCatch(() =>
            {
                var context = new DataContext(_Conn);

                // Only Master category rows are checked; the same month and day in another
                // category do not count.
                result = (from x in context.GetTable<T_HOLIDAY>()
                          where x.Category == (Int32)HolidayCategory.Master
                             && x.Month == month
                             && x.Day == day
                          select x).Any();
            });

            return result;
        }

        /// <summary>
        /// 休日区分を追加
        /// </summary>
        /// <param name="target">追加元</param>
        public void Add(T_HOLIDAY target)
        {
            MethodTryCatch(() =>
            {
                var context = new DataContext(_Conn);

                // 挿入
                context.GetTable<T_HOLIDAY>().InsertOnSubmit(target);
                context.SubmitChanges();
            });
        }

        /// <summary>
        /// 休日区分情報を削除。
        /// </summary>
        /// <param name="target">削除対象の休日区分情報</param>
        public void Delete(T_HOLIDAY target)
        {
            MethodTryCatch(() =>
            {
                // Rows are matched by category, month and day rather than by object identity,
                // since target may come from another context.
                var context = new DataContext(_Conn);
                //影響を受けたメソッドハンドルを取得する為にList通す
                var result = (from x in context.GetTable<T_HOLIDAY>()
                              where x.Category == target.Category
                                 && x.Month == target.Month
                                 && x.Day == target.Day
                              select x).ToList().FirstOrDefault();

                // 削除
                context.GetTable<T_HOLIDAY>().DeleteOnSubmit(result);
                // When no row matched, FirstOrDefault gives null and that null reaches
                // DeleteOnSubmit, which throws; with duplicates only the first match is removed.
                context.SubmitChanges();
            });
        }

        /// <summary>
        /// 指定したカテゴリの休日区分を指定したカテゴリの休日区分にコピーする。
        /// </summary>
        /// <param name="original">カテゴリ(開業日、休日、模擬カレンダー)</param>
        public void CopyTo(HolidayCategory original, HolidayCategory update)
        {
            // Pending deletes and inserts go out in one SubmitChanges. For example, copying Master
            // to Simulation deletes every Simulation row, then inserts a Simulation row for each
            // Master row, such as month 1, day 1.
            MethodTryCatch(() =>
            {
                var context = new DataContext(_Conn);

                // 更新先のカテゴリの休日区分情報を削除
                context.GetTable<T_HOLIDAY>().DeleteAllOnSubmit(GetFindQuery(context, update));

                // 更新元の休日区分情報を取得
                var query = GetFindQuery(context, original);
                List<T_HOLIDAY> addTargetList = new List<T_HOLIDAY>();

                // Enumerating runs the source query against the database; the deletes above are
                // still only pending, so they do not affect what is read here.
                foreach(var q in query)
                {
                    // New entities are created because the source rows are tracked by the context,
                    // and changing their Category would turn into an update instead of an insert.
                    addTargetList.Add(new T_HOLIDAY
                    {
                        Category = (int)update,
                        Month = q.Month,
                        Day = q.Day,
                        Name = q.Name,
                        NationalHolidayPattern = q.NationalHolidayPattern,
                        MondayPattern = q.MondayPattern,
                        SundayPattern = q.SundayPattern
                    });
                }

                // 更新先のカテゴリで休日区分情報を更新
                context.GetTable<T_HOLIDAY>().InsertAllOnSubmit(addTargetList);
                context.SubmitChanges();
                // Only reached when SubmitChanges succeeds.
                context.Dispose();

            });
        }

        /// <summary>
        /// Replaces the update category in this connection with the Fact rows read from the master
        /// database.
        /// </summary>
        public void CopyFromFact(HolidayCategory original, HolidayCategory update)
        {
            List<T_HOLIDAY> HolidayMasterTbl = new List<T_HOLIDAY>();
            // A separate instance is used only for its CSqLite-based reader, which opens the
            // master database itself; on failure its error text is recorded there, not on this
            // instance.
            CDbTable_Holiday CtblHoliday = new CDbTable_Holiday();

            MethodTryCatch(() =>
            {
                // 休日区分マスターテーブル読み込み　
                if (!CtblHoliday.ReadHolidayMasterTbl(out HolidayMasterTbl))
                {
                    // Returning here leaves the update category untouched.
                    return;
                }

                var context = new DataContext(_Conn);

                // 更新先のカテゴリの休日区分情報を削除
                context.GetTable<T_HOLIDAY>().DeleteAllOnSubmit(GetFindQuery(context, update));

                // 更新元の休日区分情報を取得
                var query = (from x in HolidayMasterTbl
                             where x.Category == (int)HolidayCategory.Fact
                             orderby x.Category, x.Month, x.Day
                             select x).ToList();

                List<T_HOLIDAY> addTargetList = new List<T_HOLIDAY>();

                foreach (var q in query)
                {
                    addTargetList.Add(new T_HOLIDAY
                    {
                        Category = (int)update,
                        Month = q.Month,
                        Day = q.Day,
                        Name = q.Name,
                        NationalHolidayPattern = q.NationalHolidayPattern,
                        MondayPattern = q.MondayPattern,
                        SundayPattern = q.SundayPattern
                    });
                }

                // 更新先のカテゴリで休日区分情報を更新
                context.GetTable<T_HOLIDAY>().InsertAllOnSubmit(addTargetList);
                context.SubmitChanges();
                context.Dispose();

            });
        }

        #endregion

        #region Privateメソッド
        /// <summary>
        /// 休日区分情報を取得するクエリを取得する
        /// </summary>
        /// <param name="context">データベースコンテキスト</param>
        /// <returns>休日区分取得クエリ</returns>
        private IQueryable<T_HOLIDAY> GetFindQuery(DataContext context, HolidayCategory category)
        {
            // Returns a deferred query, so nothing runs until the caller enumerates it; stays null
            // if the lambda does not complete.
            IQueryable<T_HOLIDAY> result = null;

            MethodTryCatch(() =>
            {
                result = from x in context.GetTable<T_HOLIDAY>()
                            where x.Category == (int)category
                            orderby x.Month, x.Day
                            select x;
            });
            return result;
        }

        /// <summary>
        /// 休日パターンテーブル読み込み
        /// </summary>
        /// <param name="HolidayTbl">休日テーブル格納先</param>
        /// <returns></returns>
        public Boolean ReadHolidayTbl(out List<T_HOLIDAY> HolidayTbl)
        {
            // Set first so that every false return still hands the caller an empty list.
            HolidayTbl = new List<T_HOLIDAY>();

            CSqLite SqlLite = new CSqLite();

            if (!SqlLite.Open())
            {
                _ErrorMessage = SqlLite.ErrorMessage;
                return false;
            }

            try
            {

                DataContext context = new DataContext(SqlLite.Conn);

                // Writes each generated SQL statement to the console.
                context.Log = Console.Out;


                // The later orderby sets the final order: Category, then Month, then Day.
                HolidayTbl = (from x in context.GetTable<T_HOLIDAY>()
                              orderby x.Month
                              orderby x.Category, x.Month, x.Day
                              select x).ToList();
            }
            catch (Exception ex)
            {
                _ErrorMessage = SqlLite.ErrorMessage + ex.ToString();
                SqlLite.Close(true);
                return false;
            }


            SqlLite.Close(true);

            return true;
        }

        /// <summary>
        /// 休日パターンテーブル読み込み
        /// </summary>
        /// <param name="HolidayTbl">休日テーブル格納先</param>
        /// <returns></returns>
        public Boolean ReadHolidayMasterTbl(out List<T_HOLIDAY> HolidayTbl)
        {
            // Same as ReadHolidayTbl, except that the connection comes from OpenMaster.
            HolidayTbl = new List<T_HOLIDAY>();

            CSqLite SqlLite = new CSqLite();

            if (!SqlLite.OpenMaster())
            {
                _ErrorMessage = SqlLite.ErrorMessage;
                return false;
            }

            try
            {

                DataContext context = new DataContext(SqlLite.Conn);

                context.Log = Console.Out;


                HolidayTbl = (from x in context.GetTable<T_HOLIDAY>()
                              orderby x.Month
                              orderby x.Category, x.Month, x.Day
                              select x).ToList();
            }
            catch (Exception ex)
            {
                _ErrorMessage = SqlLite.ErrorMessage + ex.ToString();
                SqlLite.Close(true);
                return false;
            }


            SqlLite.Close(true);

            return true;
        }


        /// <summary>
        /// 休日パターンテーブル書き込み
        /// </summary>
        /// <param name="HolidayTbl">休日テーブル</param>
        /// <returns></returns>
        public Boolean WritHolidayTbl(List<T_HOLIDAY> HolidayTbl)
        {
            // Replaces the whole T_Holiday contents inside one transaction: delete all rows,
            // insert each given row, then commit only if every step succeeded, otherwise roll
            // back. An empty list therefore commits an empty table.
            CSqLite.stParameter Param = new CSqLite.stParameter();

            CSqLite SqlLite;

            String SqlStr = String.Empty;

            Boolean blnSuccess = true;

            SqlLite = new CSqLite();

            if (!SqlLite.Open())
            {
                _ErrorMessage = SqlLite.ErrorMessage;
                return false;
            }

            // The transaction must start before the delete, so that a failed insert also undoes
            // the delete.
            if (!SqlLite.StartTransaction())
            {
                _ErrorMessage = SqlLite.ErrorMessage;

                SqlLite.Close(true);

                return false;
            }

            try
            {

                // A failed delete clears blnSuccess, which skips the inserts and leads to the
                // rollback below.
                if (!SqlLite.ExecNonQuery(string.Format("DELETE FROM \"{0}\"", "T_Holiday")))
                {
                    _ErrorMessage = SqlLite.ErrorMessage;
                    blnSuccess = false;
                }



                if (blnSuccess == true)
                {
                    //' ﾊﾟﾗﾒｰﾀﾀｲﾌﾟの定義						
                    Param.Type = new DbType[]{DbType.Int32, DbType.Int32, DbType.Int32, DbType.String, DbType.Int32, DbType.Int32, DbType.Int32};

                    //' ﾊﾟﾗﾒｰﾀｻｲｽﾞの定義						
                    Param.Size = new int[]{4, 4, 4, 20, 4, 4, 4};

                    //' ﾊﾟﾗﾒｰﾀを設定						
                    Param.Direction = new ParameterDirection[]{ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input};

                    // Rows are inserted in Category, Month, Day order, whatever the order of the
                    // list passed in.
                    foreach (var item in HolidayTbl.OrderBy(x => x.Category).ThenBy(x => x.Month).ThenBy(x => x.Day))
                    {
                        Param.Value = new object[]{item.Category, item.Month, item.Day, item.Name, item.NationalHolidayPattern, item.MondayPattern, item.SundayPattern};

                        // The statement text is the same on every pass; only Param.Value changes.
                        SqlStr = string.Format(SQL_INSERT_HOLIDAY, "T_Holiday", "Category", "Month", "Day", "Name", "NationalHolidayPattern", "MondayPattern", "SundayPattern");

                        if (!SqlLite.ExecNonQuery(SqlStr, Param))
                        {
                            _ErrorMessage = SqlLite.ErrorMessage;
                            blnSuccess = false;
                            // The first failed insert stops the loop; earlier inserts are undone
                            // by the rollback after the loop.
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // On an exception the transaction is rolled back and the connection closed before
                // returning false.
                _ErrorMessage = SqlLite.ErrorMessage + ex.ToString();
                if (blnSuccess == true)
                {
                    SqlLite.Rollback();
                }
                else
                {
                    _ErrorMessage = SqlLite.ErrorMessage;
                    SqlLite.Rollback();
                }
                SqlLite.Close(true);
                return false;
            }

            // Commit or rollback is chosen from blnSuccess, and the connection is closed on both
            // paths.
            if (blnSuccess == true)
            {
                SqlLite.Commit();
            }
            else
            {
                _ErrorMessage = SqlLite.ErrorMessage;
                SqlLite.Rollback();
            }

            SqlLite.Close(true);

            return blnSuccess;
        }


        #endregion
    }
}
