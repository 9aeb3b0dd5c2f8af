namespace TS_500PC.Share
{
    /// <summary>
    /// 画面区分
    /// </summary>
    public enum FormKbn
    {
        /// <summary>
        /// PATTERN_EDIT is fixed at 0, and PATTERN_LIST follows implicitly as 1.
        /// </summary>
        PATTERN_EDIT = 0,
        PATTERN_LIST
    }
}
