/*
 * Holds one editable row of a day's step list, keeping each start and end time as a nullable hour
 * and minute pair with a string view over each pair. Reading a view joins the pair through
 * Utility.HourMinuteToTime. Writing one runs the text through Utility.FormatTime, checks it with a
 * new CInputCheckLogic, and splits it with Utility.TimeToHourMinute. The Old properties repeat the
 * same scheme over their own fields, so the two sets never share storage. A failed check clears
 * the pair to null rather than throwing.
 */
using TS_500PC.Logic;
using TS_500PC.Share;

namespace TS_500PC.DisplayInterface
{
    /// <summary>
    /// The group, pattern and time fields are nullable, so a row can exist before any of them is
    /// filled in.
    /// </summary>
    public class DgvStepList
    {
        /// <summary>
        /// ステップ番号
        /// </summary>
        public int StepIndex { get; set; }

        /// <summary>
        /// グループID
        /// </summary>
        public int? GroupId { get; set; }

        /// <summary>
        /// パターンID
        /// </summary>
        public int? PatternId { get; set; }

        /// <summary>
        /// Together with StartMinute this is the stored start time; StartTime only reads and writes
        /// this pair.
        /// </summary>
        public int? StartHour { get; set; }

        public int? StartMinute { get; set; }

        /// <summary>
        /// 開始時刻
        /// </summary>
        public string StartTime
        {
            get
            {
                // Both parts must be present, so StartHour 8 with StartMinute null yields null
                // rather than a partial time.
                if (StartHour != null)
                {
                    if (StartMinute != null)
                    {
                        return Utility.HourMinuteToTime(StartHour.Value, StartMinute.Value);
                    }
                }
                return null;
            }
            set
            {
                // The check and the parse both run on the value FormatTime returns, not on the raw
                // input.
                value = Utility.FormatTime(value);
                var check = new CInputCheckLogic();
                if (check.StartTime(value))
                {
                    // The -1 starting values are never kept, because TimeToHourMinute returns
                    // through out parameters, which the language requires it to assign.
                    int hour = -1;
                    int minute = -1;
                    Utility.TimeToHourMinute(value, out hour, out minute);
                    this.StartHour = hour;
                    this.StartMinute = minute;
                }
                else
                {
                    // Text that fails the check clears both parts, so a bad entry erases an
                    // earlier valid start time instead of keeping it.
                    this.StartHour = null;
                    this.StartMinute = null;
                }
            }
        }

        public int? EndHour { get; set; }

        public int? EndMinute { get; set; }

        /// <summary>
        /// 終了時刻
        /// </summary>
        public string EndTime
        {
            get
            {
                if (EndHour != null)
                {
                    if (EndMinute != null)
                    {
                        return Utility.HourMinuteToTime(EndHour.Value, EndMinute.Value);
                    }
                }
                return null;
            }
            // Follows the same steps as the StartTime setter but validates with check.EndTime; a
            // failed check sets both EndHour and EndMinute to null.
            set
            {
                value = Utility.FormatTime(value);
                var check = new CInputCheckLogic();
                if (check.EndTime(value))
                {
                    int hour = -1;
                    int minute = -1;
                    Utility.TimeToHourMinute(value, out hour, out minute);
                    this.EndHour = hour;
                    this.EndMinute = minute;
                }
                else
                {
                    this.EndHour = null;
                    this.EndMinute = null;
                }
            }
        }

        public int? MessageChannelId { get; set; }

        /// <summary>
        /// The Old fields form a second start and end pair; nothing in this class copies values
        /// between the two sets.
        /// </summary>
        public int? StartHourOld { get; set; }

        public int? StartMinuteOld { get; set; }

        /// <summary>
        /// 開始時刻
        /// </summary>
        public string StartTimeOld
        {
            get
            {
                if (StartHourOld != null)
                {
                    if (StartMinuteOld != null)
                    {
                        return Utility.HourMinuteToTime(StartHourOld.Value, StartMinuteOld.Value);
                    }
                }
                return null;
            }
            // Validated with the StartTime rule, as StartTime is, and on failure sets both Old
            // start parts to null.
            set
            {
                value = Utility.FormatTime(value);
                var check = new CInputCheckLogic();
                if (check.StartTime(value))
                {
                    int hour = -1;
                    int minute = -1;
                    Utility.TimeToHourMinute(value, out hour, out minute);
                    this.StartHourOld = hour;
                    this.StartMinuteOld = minute;
                }
                else
                {
                    this.StartHourOld = null;
                    this.StartMinuteOld = null;
                }
            }
        }

        public int? EndHourOld { get; set; }

        public int? EndMinuteOld { get; set; }

        /// <summary>
        /// 終了時刻
        /// </summary>
        public string EndTimeOld
        {
            get
            {
                if (EndHourOld != null)
                {
                    if (EndMinuteOld != null)
                    {
                        return Utility.HourMinuteToTime(EndHourOld.Value, EndMinuteOld.Value);
                    }
                }
                return null;
            }
            // Uses EndHourOld and EndMinuteOld in place of EndHour and EndMinute and checks with
            // the EndTime rule, otherwise working as EndTime does.
            set
            {
                value = Utility.FormatTime(value);
                var check = new CInputCheckLogic();
                if (check.EndTime(value))
                {
                    int hour = -1;
                    int minute = -1;
                    Utility.TimeToHourMinute(value, out hour, out minute);
                    this.EndHourOld = hour;
                    this.EndMinuteOld = minute;
                }
                else
                {
                    this.EndHourOld = null;
                    this.EndMinuteOld = null;
                }
            }
        }

        public int? MessageChannelIdOld { get; set; }

        public string MessageChanneName { get; set; }

        public int? MessageChanneColor { get; set; }
    }
}
