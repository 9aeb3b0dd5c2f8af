namespace TS_500PC
{
    /// <summary>
    /// カレンダー表示画面のロジック(稼動スケジュールの取得は CScheduleEditLogic と共通)
    /// </summary>
    internal class CCalendarListLogic : CScheduleEditLogic
    {
    }
}
