namespace TS_500PC.Share
{
    /// <summary>
    /// 祝日テーブルの日に入る特別な値
    /// </summary>
    public enum VariableDate
    {
        /// <summary>
        /// 春分，秋分
        /// </summary>
        Equinox = Const.DAY_EQUINOX,
        /// <summary>
        /// 国民の休日
        /// </summary>
        COV = Const.DAY_NATIONAL_HOLIDAY
    }
}
