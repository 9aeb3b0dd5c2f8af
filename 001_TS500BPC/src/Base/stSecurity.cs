namespace TS_500PC.Base
{
    /// <summary>
    /// セキュリティ設定保持用構造体
    /// </summary>
    public struct stSequrity
    {
        /// <summary>
        /// パスワード認証の有無
        /// </summary>
        public string PassUse;

        /// <summary>
        /// パスワード
        /// </summary>
        public string Pass;

        /// <summary>
        /// パスワードの照合
        /// </summary>
        public string PassCheck;

        /// <summary>
        /// パスワード利用制限開始時刻
        /// </summary>
        public string PassPeriodStartTime;

        /// <summary>
        /// パスワード利用制限終了時刻
        /// </summary>
        public string PassPeriodEndTime;

        /// <summary>
        /// ログオフまでの時間
        /// </summary>
        public string LogoffTime;

        /// <summary>
        /// パスワード認証回数
        /// </summary>
        public string PassLimit;

        /// <summary>
        /// パスワードの有効期限
        /// </summary>
        public string PassPeriod;

        /// <summary>
        /// ユーザーリスト
        /// </summary>
        public stSequrityUser[] stUser;

        /// <summary>
        /// 構造体の初期化
        /// </summary>
        /// <param name="m_ScreanTranpara"></param>
        public void init(ref stSequrity m_ScreanTranpara)
        {
            // Writes to the argument, not to this instance, unless the same variable is passed;
            // the two users start at default values and the other fields are left untouched.
            m_ScreanTranpara.stUser = new stSequrityUser[2];
        }
    }
}
