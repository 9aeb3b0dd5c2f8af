/*
 * Carries one calendar day's date parts with its schedule type, priority, pattern id and name, and
 * holiday flag, all as plain settable values.
 */
namespace TS_500PC.DisplayInterface
{
    class UctCalendar
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
        public int WeekNum { get; set; }
        public int Week { get; set; }
        public int ScheduleType { get; set; }
        public int Priority { get; set; }
        public int PatternId { get; set; }
        public string PatternName { get; set; }
        public int HolidayFlag { get; set; }
    }
}
