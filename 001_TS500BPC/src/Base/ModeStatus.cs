namespace TS_500PC.Base
{
    /// <summary>
    /// Bosai状態監視　モード　ステータス
    /// </summary>
    public enum ModeStatus
    {
        /// <summary>
        /// Mode No1 ：OFF（オフ）
        /// </summary>
        ModeOff = 0x01,
        /// <summary>
        /// Mode No2 ：オンのみ（ｵﾝﾘｰﾓｰﾄﾞ）
        /// </summary>
        ModeResponceOn,
        /// <summary>
        /// Mode No3 ：タイマーオン
        /// </summary>
        ModeTimerOn,
        /// <summary>
        /// Mode No4 ：タイマーオン＋オン
        /// </summary>
        ModeTimerOnResponceOn,
        /// <summary>
        /// Mode No5 ：EmerOFF/RightOFF
        /// </summary>
        ModeEmerOffResponceOff,
        /// <summary>
        /// Mode No6 ：EmerOFF/RightON
        /// </summary>
        ModeEmerOffResponceOn,
        /// <summary>
        /// Mode No7 ：EmerON/RightOFF
        /// </summary>
        ModeEmerOnResponceOff,
        /// <summary>
        /// Mode No8 ：EmerON/RightON
        /// </summary>
        ModeEmerOnResponceOn
    }
}
