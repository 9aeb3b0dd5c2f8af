namespace TS_500PC.Base
{
    /// <summary>
    /// ログインユーザ
    /// </summary>
    public enum LoginUserMode
    {
        /// <summary>
        /// マスター
        /// </summary>
        Master = 0x00,
        /// <summary>
        /// ユーザ1
        /// </summary>
        User1,
        /// <summary>
        /// ユーザ2
        /// </summary>
        User2,
        /// <summary>
        /// なし
        /// </summary>
        Non = 0xFF
    }
}
