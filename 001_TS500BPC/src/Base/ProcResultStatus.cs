namespace TS_500PC.Base
{
    /// <summary>
    /// 他アプリケーション (SoundApp.exe) の終了コード
    /// </summary>
    public enum ProcResultStatus
    {
        /// <summary>
        /// 戻る
        /// </summary>
        Return = 1,
        /// <summary>
        /// 正常終了 (次へ)
        /// </summary>
        Sucess = 2,
    }
}
