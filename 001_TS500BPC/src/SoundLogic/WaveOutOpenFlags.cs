namespace TS_500PC.SoundLogic
{
    /// <summary>
    /// Sound フラグ
    /// </summary>
    public enum WaveOutOpenFlags
    {
        /// <summary>
        /// コールバックなし
        /// </summary>
        CALLBACK_NULL = 0x00000000,
        /// <summary>
        /// ウインドウ
        /// </summary>
        CALLBACK_WINDOW = 0x00010000,
        /// <summary>
        /// 非推奨フラグ
        /// </summary>
        CALLBACK_TASK = 0x00020000,
        /// <summary>
        /// 関数
        /// </summary>
        CALLBACK_FUNCTION = 0x00030000,
        /// <summary>
        /// イベント
        /// </summary>
        CALLBACK_EVENT = 0x00050000
    }
}
