using System;
using TS_500PC.Database;
using TS_500PC.Share;

namespace TS_500PC.Base
{
    // ロジッククラスの基本クラス (ctlBase の画面を持たない版)
    public class clsBase
    {
        /// <summary>
        /// トレースログ出力有無
        /// </summary>
        protected bool _IsOutputTraceLog;
        /// <summary>
        /// エラーログ出力有無
        /// </summary>
        protected bool _IsOutputErrorLog;

        /// <summary>
        /// トレースログ出力有無
        /// </summary>
        public bool IsOutputTraceLog
        {
            get { return _IsOutputTraceLog; }
            set { _IsOutputTraceLog = value; }
        }
        /// <summary>
        /// エラーログ出力有無
        /// </summary>
        public bool IsOutputErrorLog
        {
            get { return _IsOutputErrorLog; }
            set { _IsOutputErrorLog = value; }
        }

        public clsBase()
        {
            this.IsOutputTraceLog = Utility.IsOutputTraceLog();
            this.IsOutputErrorLog = Utility.IsOutputErrorLog();
        }

        public void MethodTryCatch(Action action)
        {
            string class_full_name = action.Method.ReflectedType.FullName;
            string method_name = action.Method.Name;

            try
            {
                if (this.IsOutputTraceLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":Start"); }

                action.Invoke();

                if (this.IsOutputTraceLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":End"); }
            }
            catch (Exception ex)
            {
                if (this.IsOutputErrorLog) { Utility.WriteTraceLog(class_full_name + "." + method_name + ":Error", ex); }
                throw;
            }
        }

        /// <summary>
        /// データベース読込み用のコード (オープン → 処理 → クローズ)
        /// </summary>
        /// <param name="db">データベース</param>
        /// <param name="action">デリゲート</param>
        public void DbReadMethodTryCatch(CSqLite db, Action action)
        {
            MethodTryCatch(() =>
            {
                if (!db.Open())
                {
                    throw new Exception(db.ErrorMessage);
                }
                try
                {
                    action.Invoke();
                }
                finally
                {
                    db.Close(true);
                }
            });
        }

        /// <summary>
        /// データベース書込み用のコード (オープン → トランザクション → 処理 → コミット/ロールバック → クローズ)
        /// </summary>
        /// <param name="db">データベース</param>
        /// <param name="action">デリゲート</param>
        public void DbWriteMethodTryCatch(CSqLite db, Action action)
        {
            MethodTryCatch(() =>
            {
                if (!db.Open())
                {
                    throw new Exception(db.ErrorMessage);
                }
                try
                {
                    if (!db.StartTransaction())
                    {
                        throw new Exception(db.ErrorMessage);
                    }
                    action.Invoke();
                    db.Commit();
                }
                catch (Exception)
                {
                    db.Rollback();
                    throw;
                }
                finally
                {
                    db.Close(true);
                }
            });
        }
    }
}
