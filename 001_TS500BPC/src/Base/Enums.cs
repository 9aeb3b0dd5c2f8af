/*
 * Integer-backed option sets for device settings. Each member has an explicit value, so values
 * cast to and from int stay stable even if members are reordered.
 */
namespace TS_500PC.Base
{
    /// <summary>
    /// 動作モード
    /// </summary>
    public enum ActionMode : int
    {
        TS500_Basic = 0,
        TS500_ExtSound = 1,
        TS500F_Basic = 2,
        TS500F_Select = 3,
        TS500B_Basic = 4,
        TS500B_Select = 5,
    }

    /// <summary>
    /// 自動集計モード
    /// </summary>
    public enum AutoAccountMode : int
    {
        Time = 0,
        Day = 1,
        Week = 2,
    }

    /// <summary>
    /// 検出方式
    /// </summary>
    public enum DetectMethod : int
    {
        Detect1s = 0,
        DetectPattern = 1,
    }

    /// <summary>
    /// エコーキャンセル
    /// </summary>
    public enum EchoCancel : int
    {
        /// <summary>
        /// EchoTrue is 0, so default(EchoCancel) means echo cancellation on.
        /// </summary>
        EchoTrue = 0,
        EchoFalse = 1,
    }

    /// <summary>
    /// ファイル操作モード
    /// </summary>
    public enum FileOperatMode : int
    {
        FileRead = 0,
        FileWrite = 1,
        UsbRead = 2,
        UsbWrite = 3,
        MachineRead = 4,
        MachineWrite = 5,
    }

    /// <summary>
    /// グループ応答状態
    /// </summary>
    public enum GroupResStatus : int
    {
        Response = 0,
        Stop = 1,
        MoveUp = 2,
    }

    /// <summary>
    /// 判定回数
    /// </summary>
    public enum JudgeCount : int
    {
        /// <summary>
        /// Each value equals the count it names, so (int)JudgeCount.Count4 is 4.
        /// </summary>
        Count2 = 2,
        Count4 = 4,
        Count8 = 8,
    }
}
