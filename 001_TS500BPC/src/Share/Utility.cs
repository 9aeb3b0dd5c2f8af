/*
 * Static helpers for the schedule screens. They convert between the 1440-row minute list index and
 * hour/minute values or "HH:mm" text, and pack and unpack variable days as (week + 3) * 10 +
 * dayOfWeek. They also compute equinox days, clamp calendar moves and build schedule-type texts
 * from Const's format tables. Further helpers drive combo boxes, numeric up-down boxes, message
 * boxes, a day-of-month rotating trace log and directory removal. The class holds no state of its
 * own; it reads Const, the appSettings section and files under the application base directory.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

/// <summary>
/// TS_500PC.Share
/// </summary>
namespace TS_500PC.Share
{
    /// <summary>
    /// 共通クラス
    /// </summary>
    public static class Utility
    {
        #region リスト選択位置と時刻の変換

        /// <summary>
        /// インデックスから時間を出力
        /// </summary>
        /// <param name="index">リスト選択位置（0～1439)</param>
        /// <param name="hour">時間</param>
        /// <param name="minute">分</param>
        /// <param name="timeDiv">開始時刻or終了時刻を指定</param>
        /// <returns>0～23</returns>
        public static bool RowIndexToHourMinute(int index, ref int hour, ref int minute, TimeDiv timeDiv)
        {
            // Only the upper bound is checked: rows 0–1439 are one per minute of the day, so 1440
            // or more returns false and leaves hour and minute untouched.
            if (index >= Const.PATTERNLIST_ROW_CNT)
            {
                return false;
            }

            var adjust = 0;
            // An end time names the minute after its row, so End shifts by one: row 1439 gives
            // 23:59 as a start but 24:00 as an end.
            if (timeDiv == TimeDiv.End)
            {
                adjust = 1;
            }

            // Integer division and remainder split the minute count: row 75 as a start gives hour
            // 1, minute 15.
            hour = (index + adjust) / 60;
            minute = (index + adjust) % 60;

            return true;
        }

        /// <summary>
        /// 時間からインデックスを出力
        /// </summary>
        /// <param name="hour">時間</param>
        /// <param name="minute">分</param>
        /// <param name="index">リスト選択位置</param>
        /// <param name="timeDiv">開始時刻or終了時刻を指定</param>
        /// <returns>0～1439</returns>
        public static bool HourMinuteToRowIndex(int hour, int minute, ref int index, TimeDiv timeDiv)
        {
            // Hours up to 24 pass so that 24:00 can express the end of the last row.
            if (minute >= 60)
            {
                return false;
            }

            if (hour >= 25)
            {
                return false;
            }

            // 24時00分であり、分が0以外なら不正
            if (hour == 24 && minute != 0)
            {
                return false;
            }

            var adjust = 0;
            // End subtracts one, undoing RowIndexToHourMinute: 24:00 as an end gives 1439, 12:30
            // as an end gives 749, and 12:30 as a start gives 750.
            if (timeDiv == TimeDiv.End)
            {
                adjust = -1;
            }

            var hourToMinute = hour * 60;
            var minuteTmp = minute;

            index = hourToMinute + minuteTmp + adjust;

            return true;
        }

        /// <summary>
        /// 時間からインデックスを出力
        /// </summary>
        /// <param name="time">時間（HH:mm）</param>
        /// <param name="index">リスト選択位置</param>
        /// <param name="timeDiv">開始時刻or終了時刻を指定</param>
        /// <returns>0～1439</returns>
        public static bool HourMinuteToRowIndex(string time, ref int index, TimeDiv timeDiv)
        {
            int tmpRowNumber;
            // The text must split into exactly two parts on ':' and both must parse as integers.
            // "12:30" passes, while "12:30:00" or "12:3a" return false before anything is parsed.
            if (time.ToString().Split(':').Length != 2)
            {
                return false;
            }

            if (time.ToString().Split(':').Any(i => int.TryParse(i, out tmpRowNumber) == false))
            {
                return false;
            }

            // Range checks are left to the int overload, which rejects minutes of 60 or more and
            // hours of 25 or more.
            var hour = int.Parse(time.ToString().Split(':')[0]);
            var minute = int.Parse(time.ToString().Split(':')[1]);

            return HourMinuteToRowIndex(hour, minute, ref index, timeDiv);
        }

        #endregion

        #region 画面表示中の日パターンIDからのため日パターン名を作成

        /// <summary>
        /// 画面表示中の日パターンIDからのため日パターン名を作成
        /// </summary>
        /// <param name="patternId">日パターンID</param>
        /// <param name="patternName">日パターン名</param>
        /// <returns>表示名</returns>
        public static string CreateDisplayPattern(int patternId, string patternName)
        {
            // Id 0 gets five leading spaces, the same width as the "{id,2} : " prefix, so names
            // line up: id 3 gives " 3 : name" and id 12 gives "12 : name".
            return patternId == 0 ? $"     {patternName}" : $"{patternId,2} : {patternName}";
        }
        #endregion

        #region Int型の時刻と、tanglを変換
        /// <summary>
        /// int型の時刻を、tanglに変換
        /// </summary>
        /// <param name="hour">時間</param>
        /// <param name="minute">分</param>
        /// <returns>tangl</returns>
        public static int HourMinuteToTimeInt(int hour, int minute)
        {
            // Concatenates a two-digit hour and a two-digit minute and parses the result, so 9:05
            // becomes "0905" and then 905, and 24:00 becomes 2400.
            return int.Parse(hour.ToString("00") + minute.ToString("00"));
        }

        /// <summary>
        /// tanglを、int型の時刻に変換
        /// </summary>
        /// <param name="time">時刻</param>
        /// <param name="hour">時間</param>
        /// <param name="minute">分</param>
        public static void TimeToHourMinute(string time, out int hour, out int minute)
        {
            // The hour is padded on the left but the minute on the right, so a one-digit minute
            // counts as tens: "7:3" gives 7 and 30, while "07:03" gives 7 and 3. Text without a
            // colon makes the [1] index throw.
            hour = int.Parse(time.Split(':')[0].PadLeft(2, '0'));
            minute = int.Parse(time.Split(':')[1].PadRight(2, '0'));
        }

        /// <summary>
        /// 時刻を文字列に変換
        /// </summary>
        /// <param name="hour">時間</param>
        /// <param name="minute">分</param>
        /// <returns>文字列化された時刻(HH:mm)</returns>
        public static string HourMinuteToTime(int hour, int minute)
        {
            // The hour is padded with a space rather than a zero, while the minute always gets two
            // digits: 9 and 5 give " 9:05".
            return hour.ToString().PadLeft(2) + ":" + minute.ToString("00");
        }
        #endregion

        /// <summary>
        /// Dictionaryの内容をDataTableに変換
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dictionary"></param>
        /// <returns></returns>
        public static DataTable ConvertDictionaryToDataTable<T>(T dictionary)
            where T : System.Collections.IDictionary
        {
            DataTable dataTable = new DataTable();
            // Column types come from T's generic arguments, so T must be a closed generic type
            // with at least two of them, such as Dictionary<DayOfWeekOrg, string>. A non-generic
            // dictionary type makes the [0] index throw.
            dataTable.Columns.Add("Key", typeof(T).GetGenericArguments()[0]);
            dataTable.Columns.Add("Value", typeof(T).GetGenericArguments()[1]);

            foreach (object item in dictionary)
            {
                DataRow row = dataTable.NewRow();
                // Each enumerated entry's public properties are copied by name, which fills the
                // Key and Value columns from the entry's Key and Value.
                item.GetType().GetProperties().ToList().ForEach(p =>
                {
                    row[p.Name] = p.GetValue(item, null);
                });

                dataTable.Rows.Add(row);
            }

            return dataTable;
        }

        /// <summary>
        /// Listの内容をDataTableに変換
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static DataTable ConvertListToDataTable<T>(T list)
            where T : System.Collections.IList
        {
            // The table is named after the list's element type and gets one column per public
            // property of that type, so T must be a generic list type whose first type argument is
            // the row class.
            DataTable dataTable = new DataTable(typeof(T).GetGenericArguments()[0].Name);
            typeof(T).GetGenericArguments()[0].GetProperties().ToList().ForEach(p =>
            {
                dataTable.Columns.Add(p.Name, p.PropertyType);
            });

            foreach (object item in list)
            {
                DataRow row = dataTable.NewRow();
                // Values are read through each item's runtime type and stored in the column that
                // has the same property name.
                item.GetType().GetProperties().ToList().ForEach(p =>
                {
                    row[p.Name] = p.GetValue(item, null);
                });

                dataTable.Rows.Add(row);
            }

            return dataTable;
        }

        /// <summary>
        /// コンボボックスにDataTableをセット
        /// </summary>
        /// <param name="target"></param>
        /// <param name="source"></param>
        /// <param name="valueMember"></param>
        /// <param name="displayMember"></param>
        public static void SetCombobox(ComboBox target, DataTable source, string valueMember = "Key", string displayMember = "Value")
        {
            // The default member names match the Key and Value columns built by
            // ConvertDictionaryToDataTable, so a Const dictionary converted there can be bound
            // without naming members.
            target.DataSource = source;
            target.ValueMember = valueMember;
            target.DisplayMember = displayMember;
        }

        #region 数値テキストボックス

        /// <summary>
        /// 数値テキストボックスからフォーカス離脱時の処理
        /// </summary>
        /// <param name="target"></param>
        /// <param name="input_enter"></param>
        public static void RotateNumericValue(NumericUpDown target, bool input_enter)
        {
            // Text that is not an integer, including empty text, is treated as Minimum, which the
            // clamping branch below turns into Minimum + 1.
            if (!int.TryParse(target.Text, out var value))
            {
                value = (int)target.Minimum;
            }

            // Minimum and Maximum act as wrap markers rather than usable values, so the kept range
            // is Minimum + 1 to Maximum − 1. While the box has focus and the change did not come
            // from Enter, reaching a marker wraps to the other end. With Minimum 0 and Maximum 13,
            // stepping up to 13 gives 1 and stepping down to 0 gives 12.
            if ((input_enter == false) && target.Focused)
            {
                if (target.Value >= target.Maximum)
                {
                    target.Value = target.Minimum + 1;
                }

                if (target.Value <= target.Minimum)
                {
                    target.Value = target.Maximum - 1;
                }
            }
            else
            {
                // Otherwise typed text is clamped instead of wrapped, and Text is set along with
                // Value so the shown text matches. With Minimum 0 and Maximum 13, typed 20 becomes
                // 12 and typed 0 becomes 1.
                if (value >= target.Maximum)
                {
                    target.Text = $"{target.Maximum - 1}";
                    target.Value = target.Maximum - 1;
                }
                else if (value <= target.Minimum)
                {
                    target.Text = $"{target.Minimum + 1}";
                    target.Value = target.Minimum + 1;
                }
            }
        }

        /// <summary>
        /// 数値テキストボックスからのフォーカス離脱の処理（空文字入力時）
        /// </summary>
        /// <param name="target"></param>
        public static void SetEmptyNumericValue(NumericUpDown target)
        {
            // Controls[1] is read as the box's edit text. When it is empty it is filled with
            // Minimum + 1, the lowest value RotateNumericValue keeps.
            if (target.Controls[1].Text.Equals(""))
            {
                target.Controls[1].Text = (target.Minimum + 1).ToString();
            }
        }

        /// <summary>
        /// 数値テキストボックスの入力制限処理
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool NumericUpDown_KeyInputCheck(Keys key)
        {
            // バックスペース、デリートで範囲外の値になるのを許容する
            if (((int)Keys.D0 <= (int)key && (int)key <= (int)Keys.D9) ||
                ((int)Keys.NumPad0 <= (int)key && (int)key <= (int)Keys.NumPad9) ||
                 key == Keys.Delete ||
                 key == Keys.Back ||
                 key == Keys.Left ||
                 key == Keys.Right ||
                 key == Keys.Up ||
                 key == Keys.Down)
            {
                // Top-row digits, keypad digits, Delete, Backspace and the four arrow keys pass;
                // every other key returns false.
                return true;
            }

            return false;
        }

        #endregion

        #region 変動日

        /// <summary>
        /// 変動日判定
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static bool IsVariableDate(int day)
        {
            // Variable days are packed as (week + 3) * 10 + dayOfWeek, so 41 is week 1 with day 1
            // and 87 is week 5 with day 7. The fixed days 1–31 and the table values 35 and 36 fall
            // outside this range.
            return Const.DAY_VARIABLE_START <= day && day <= Const.DAY_VARIABLE_LAST;
        }

        /// <summary>
        /// 固定日判定
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static bool IsFixedDate(int day)
        {
            // Plain days of the month from 1 to 31, regardless of how long the actual month is.
            return 1 <= day && day <= 31;
        }

        /// <summary>
        /// 週と曜日から月の日を算出
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="week"></param>
        /// <param name="dayOfWeek"></param>
        /// <returns></returns>
        public static int GetDateFromWeek(int year, int month, int week, int dayOfWeek)
        {
            // dayOfWeek is compared against DateTime.DayOfWeek's numbering, where Sunday is 0.
            var first = new DateTime(year, month, 1);
            var firstDayOfWeek = (int)first.DayOfWeek;

            // Reminder keeps the offset from the 1st within 0–6 even when the target weekday comes
            // earlier in the week. Example: if the 1st is a Tuesday (2), dayOfWeek is 1 and week
            // is 2, then 7 + Reminder(−1, 7) + 1 = 7 + 6 + 1 = 14.
            var day = ((week - 1) * 7) + Reminder(dayOfWeek - firstDayOfWeek, 7) + 1;
            // A week that runs past the month's end yields 0, for example week 5 of a weekday that
            // occurs only four times in that month.
            if (day > DateTime.DaysInMonth(year, month))
            {
                day = 0;
            }

            return day;
        }

        /// <summary>
        /// 剰余
        /// </summary>
        /// <param name="dividend"></param>
        /// <param name="divisor"></param>
        /// <returns></returns>
        private static int Reminder(int dividend, int divisor)
        {
            // Returns a remainder with the divisor's sign, unlike C#'s %, which takes the
            // dividend's sign. Reminder(−3, 7) is −(3 % 7) + 7 = 4, whereas −3 % 7 is −3.
            int result;

            if (divisor < 0)
            {
                if (dividend >= 0)
                {
                    result = (dividend % -divisor) + divisor;
                }
                else
                {
                    result = -((-dividend) % (-divisor));
                }
            }
            else
            {
                if (dividend >= 0)
                {
                    result = dividend % divisor;
                }
                else
                {
                    result = -((-dividend) % divisor) + divisor;
                }
            }

            return result;
        }

        /// <summary>
        /// 春分の日、秋分の日の日を取得
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        public static int GetEquinoxDay(int year, int month)
        {
            // Months other than 3 and 9 return 0, as do years outside 1900–2099 through the
            // helpers below.
            int day = 0;

            if (month == 3)
            {
                day = VernalEquinoxDay(year);
            }
            else if (month == 9)
            {
                day = AutumnalEquinoxDay(year);
            }

            return day;
        }

        /// <summary>
        /// 春分の日
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        private static int VernalEquinoxDay(int year)
        {
            int day = 0;

            if (Const.YEAR_MIN <= year && year <= Const.YEAR_MAX)
            {
                // year / 4 is integer division while the rest is floating point. For 2000: 0.24242
                // * 2000 = 484.84, minus 500, plus 35.84 gives 20.68, floored to 20.
                day = (int)Math.Floor((0.24242 * year) - (year / 4) + 35.84);
            }

            return day;
        }

        /// <summary>
        /// 秋分の日
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        private static int AutumnalEquinoxDay(int year)
        {
            int day = 0;

            if (Const.YEAR_MIN <= year && year <= Const.YEAR_MAX)
            {
                // Same shape as the vernal formula with other constants. For 2000: 484.08 − 500 +
                // 39.01 = 23.09, floored to 23.
                day = (int)Math.Floor((0.24204 * year) - (year / 4) + 39.01);
            }

            return day;
        }

        /// <summary>
        /// 日を週番号に変換
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static int DayToWeekNum(int day)
        {
            int weekNum = 0;

            if (Utility.IsVariableDate(day))
            {
                // Integer division drops the day-of-week digit: 52 / 10 − 3 = 2.
                weekNum = (day / 10) - 3;
            }
            else if (Utility.IsFixedDate(day))
            {
                // Fixed days are grouped in sevens from the 1st: days 1–7 give 1, day 15 gives 3
                // and day 31 gives 5. Anything else, including 35 and 36, gives 0.
                weekNum = ((day - 1) / 7) + 1;
            }

            return weekNum;
        }

        /// <summary>
        /// 日を曜日に変換
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static int DayToDayOfWeek(int day)
        {
            int dayOfWeek = 0;

            if (Utility.IsVariableDate(day))
            {
                // The units digit is the day of week, so 52 gives 2; fixed days give 0.
                dayOfWeek = day % 10;
            }

            return dayOfWeek;
        }

        /// <summary>
        /// 週番号と曜日を日に変換
        /// </summary>
        /// <param name="weekNum"></param>
        /// <param name="dayOfWeek"></param>
        /// <returns></returns>
        public static int GetValiableDate(int weekNum, int dayOfWeek)
        {
            // Inverse of DayToWeekNum and DayToDayOfWeek: week 2 with day 2 gives 52, and weeks
            // 1–5 with days 1–7 stay within 41–87.
            return ((weekNum + 3) * 10) + dayOfWeek;
        }
        #endregion

        #region 一覧行名
        /// <summary>
        /// 一覧の行番号
        /// </summary>
        /// <param name="e"></param>
        public static void SetRowNumber(DataGridView target, object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // 行番号を表示する長方形（行ヘッダーしか使わない場合）
            Rectangle rectangle = new Rectangle(
                e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                target.RowHeadersWidth,
                e.RowBounds.Height);

            // 行番号表示
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString().PadLeft(2), target.RowHeadersDefaultCellStyle.Font, rectangle, target.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
        #endregion

        #region カレンダー移動処理
        /// <summary>
        /// 増減後の日付を取得
        /// </summary>
        /// <param name="targetDate">計算の基になる日付</param>
        /// <param name="systemFirstDate">本体開始日</param>
        /// <param name="addMonths">増減値</param>
        /// <param name="displayMonthsCount">表示月数</param>
        /// <returns></returns>
        public static DateTime GetAddedDate(DateTime targetDate, DateTime systemFirstDate, int addMonths, int displayMonthsCount)
        {
            // The moved date is clamped to the first date before the last date is checked. If the
            // last date lies before the first date, the last date wins.
            DateTime addedDate = targetDate.AddMonths(addMonths);
            if (addedDate < systemFirstDate)
            {
                addedDate = systemFirstDate;
            }

            // The latest start leaves room for displayMonthsCount months inside the 15 registrable
            // years. With 3 months displayed it is 14 years 9 months after systemFirstDate.
            DateTime systemLastDate = systemFirstDate.AddYears(Const.REGISTRABLE_YEAR_COUNT).AddMonths(displayMonthsCount * -1);
            if (systemLastDate < addedDate)
            {
                addedDate = systemLastDate;
            }

            return addedDate;
        }
        #endregion

        /// <summary>
        /// オプションの種潔を文字列に変換する
        /// </summary>
        /// <param name="priority">優先順位</param>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <param name="weekNum">週番号</param>
        /// <param name="week">週</param>
        /// <returns></returns>
        public static string ConvertScheduleType(int priority, int year, int month, int day, int weekNum, int week)
        {
            // The priority must be one of the six keys of DisplayScheduleTypeDictionary, otherwise
            // the indexer throws KeyNotFoundException. The switch below has a case for each of
            // those six.
            Priority type = (Priority)priority;
            string format = Const.DisplayScheduleTypeDictionary[type];
            string ret = null;

            switch (type)
            {
                // 曜日
                case Priority.SCHEDULE_WEEKLY:
                    // week indexes DisplayDayOfWeekDictionary, where 1 is 日 and 7 is 土, so it must
                    // be 1–7 here and in the variable-day case.
                    ret = string.Format(format, Const.DisplayDayOfWeekDictionary[week]);
                    break;
                // 変動日
                case Priority.SCHEDULE_MONTHLY:
                    ret = string.Format(format, weekNum.ToString(), Const.DisplayDayOfWeekDictionary[week]);
                    break;
                // 祝日
                case Priority.HOLIDAY:
                    ret = format;
                    break;
                // 特定日（月）
                case Priority.SPECIFIC_DATE_MONTHLY:
                    ret = string.Format(format, day.ToString());
                    break;
                // 特定日（年）
                case Priority.SPECIFIC_DATE_YEARLY:
                    ret = string.Format(format, month.ToString(), day.ToString());
                    break;
                // 特定日（期間）
                case Priority.SPECIFIC_DATE_ONE_DAY:
                    ret = string.Format(format, year.ToString(), month.ToString(), day.ToString());
                    break;
            }

            return Microsoft.VisualBasic.Strings.StrConv(ret, Microsoft.VisualBasic.VbStrConv.Wide, 0);
        }

        /// <summary>
        /// オプションの種潔を文字列に変換する（全角スペースなし）
        /// </summary>
        /// <param name="priority">優先順位</param>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        /// <param name="weekNum">週番号</param>
        /// <param name="week">週</param>
        /// <returns></returns>
        public static string ConvertScheduleTypeWithRemoveSpace(int priority, int year, int month, int day, int weekNum, int week)
        {
            // Removes only the full-width spaces from the format templates, so that example
            // becomes "毎月１５日".
            return ConvertScheduleType(priority, year, month, day, weekNum, week).Replace("　", "");
        }
        #region 年月の末日に日付を調整
        /// <summary>
        /// Clamps day to the month's last day: day 31 in a 30-day month gives the 30th, and day 30
        /// in February gives the 28th or 29th. Days below 1 reach DateTime unchanged, which throws.
        /// </summary>
        public static DateTime GetEndAdjustedDate(int year, int month, int day)
        {
            int adjustDay = DateTime.DaysInMonth(year, month) < day ? DateTime.DaysInMonth(year, month) : day;
            return new DateTime(year, month, adjustDay);
        }
        #endregion

        /// <summary>
        /// 開始、終了時間の文字列フォーマット
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string FormatTime(string value)
        {
            // Null becomes empty text, which has no colon and fewer than 3 characters, so it comes
            // back empty.
            var time = value ?? string.Empty;

            var colonCnt = time.Count(x => x == ':');

            // Text with two or more colons, or without a colon and not 3–4 characters long, is
            // returned as given.
            if (colonCnt == 0)
            {
                // The text is read as a number and laid out by the "00:00" pattern, whose colon is
                // a literal: "930" gives "09:30" and "1230" gives "12:30". Non-digit text of this
                // length makes int.Parse throw.
                if (time.Length >= 3 && time.Length <= 4)
                {
                    time = int.Parse(time).ToString("00:00");
                }
            }
            else if (colonCnt == 1)
            {
                var head = time.Split(':')[0];
                // An empty hour part, or one containing a space, leaves the text unchanged.
                // Otherwise the hour is left-padded and the minute right-padded before the same
                // layout, so "9:5" becomes "0950" and then "09:50".
                if (time.Split(':')[0] != "" && !time.Split(':')[0].Contains(" "))
                {
                    var hour = time.Split(':')[0].PadLeft(2, '0');
                    var minute = time.Split(':')[1].PadRight(2, '0');

                    time = int.Parse(hour + minute).ToString("00:00");
                }
            }

            return time;
        }

        #region メッセージ処理

        /// <summary>
        /// 処理中ダイアログ
        /// </summary>
        /// <param name="action">処理中に行う処理</param>
        /// <param name="message">メッセージ</param>
        public static void ShowProcessingMessage(Action action, string message = null)
        {
            // The action and message are handed to the form, and ShowDialog blocks the caller
            // until the form closes.
            frmProcessingMessage frmProcessingMessage = new frmProcessingMessage()
            {
                Message = message,
                _BackGroundAction = action
            };

            frmProcessingMessage.ShowDialog();
        }

        /// <summary>
        /// トレース出力
        /// </summary>
        /// <returns></returns>
        public static bool IsOutputTraceLog()
        {
            // Fixed at false; no configuration is read.
            return false;
        }

        /// <summary>
        /// エラー出力
        /// </summary>
        /// <returns></returns>
        public static bool IsOutputErrorLog()
        {
            bool ret = false;
            // Only the exact appSettings value "1" turns error logging on; a missing key gives
            // null and so false.
            string setting = ConfigurationManager.AppSettings["IsOutputErrorLog"];

            if (setting == "1")
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="msg">ログに出力するメッセージ</param>
        public static void WriteTraceLog(string msg)
        {
            WriteTraceLog(msg, null);
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="msg">ログに出力するメッセージ</param>
        /// <param name="ex">例外オブジェクト</param>
        public static void WriteTraceLog(string msg, Exception ex)
        {
            var now = DateTime.Now;
            // Logs go to a Log folder under the application base directory, which is created on
            // demand.
            var dir = AppDomain.CurrentDomain.BaseDirectory + "Log";
            Directory.CreateDirectory(dir);
            // There is one file per day of month, such as Log07.log, and it is appended to in
            // Shift-JIS.
            var path = dir + "\\Log" + now.ToString("dd") + ".log";
            // Deleting the file for tomorrow's day number keeps each file to a single day. On the
            // 14th, last month's Log15.log is removed, so the 15th starts with a fresh file.
            File.Delete(dir + "\\Log" + now.AddDays(1).ToString("dd") + ".log");
            var strMesBuf = now.ToString("yyyy/MM/dd HH:mm:ss") + "\t" + msg;
            if (ex != null)
            {
                strMesBuf = strMesBuf + "\n" + ex.ToString();
            }
            StreamWriter streamWriter = null;
            try
            {
                // Failures while opening or writing are ignored, and Close runs in finally
                // whenever the writer was created.
                streamWriter = new StreamWriter(path, true, System.Text.Encoding.GetEncoding("Shift-JIS"));
                streamWriter.WriteLine(strMesBuf);
            }
            catch { }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
            }
        }

        /// <summary>
        /// 確認用のメッセージを表示する
        /// </summary>
        /// <param name="msg">表示するメッセージ</param>
        /// <param name="title">ウィンドウのタイトル</param>
        /// <returns>ダイアログのタンを挙げる結果</returns>
        public static DialogResult ShowConfirmMessageBox(string msg, string title)
        {
            var text = $"{msg}";

            // Button2 is the default, so pressing Enter answers No.
            return MessageBox.Show(text, "TS-500Bデータ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// エラー表示用のメッセージを表示する
        /// </summary>
        /// <param name="msg">表示するメッセージ</param>
        /// <param name="title">）ウィンドウのタイトル</param>
        /// <returns></returns>
        public static DialogResult ShowErrorMessageBox(string msg, string title)
        {
            // The message is written to the text log at WARNING level before the box is shown.
            TS_500PC.Base.ProgramBase.WriteTextLog(Base.LogType.WARNING, 256, 0, msg);
            var text = $"{msg}";

            return MessageBox.Show(text, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 注意喚起用のメッセージを表示する
        /// </summary>
        /// <param name="msg">表示するメッセージ</param>
        /// <param name="title">ウィンドウのタイトル</param>
        /// <returns></returns>
        public static DialogResult ShowExclamationMessageBox(string msg, string title)
        {
            var text = $"{msg}";

            return MessageBox.Show(text, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 情報通知用のメッセージを表示する
        /// </summary>
        /// <param name="msg">表示するメッセージ</param>
        /// <param name="title">ウィンドウのタイトル</param>
        /// <returns></returns>
        public static DialogResult ShowInfoMessageBox(string msg, string title)
        {
            // The message is logged at INFO level before display, as ShowErrorMessageBox does at
            // WARNING level.
            TS_500PC.Base.ProgramBase.WriteTextLog(Base.LogType.INFO, 1, 0, msg);
            var text = $"{msg}";

            return MessageBox.Show(text, "TS-500Bデータ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region ディレクトリ操作

        /// <summary>
        /// 指定したパスにディレクトリを作成する
        /// </summary>
        /// <param name="basePath">対象ディレクトリ</param>
        /// <param name="dirName">作成するディレクトリ名</param>
        public static void CreateDir(string basePath, string dirName)
        {
            // The path is built as basePath\dirName, and an existing directory is left as it is.
            if (System.IO.Directory.Exists(string.Format(@"{0}\{1}", basePath, dirName)) == false)
            {
                System.IO.Directory.CreateDirectory(string.Format(@"{0}\{1}", basePath, dirName));
            }
        }

        /// <summary>
        /// ディレクトリを削除する（読み取り属性も削除する）。
        /// </summary>
        /// <param name="dirPath">ディレクトリのパス</param>
        public static void DeleteDir(string dirPath)
        {
            if (Directory.Exists(dirPath))
            {
                // Read-only entries are cleared first because DirectoryInfo.Delete(true) fails on
                // read-only files; the recursive delete then removes everything below.
                DirectoryInfo dirInfo = new System.IO.DirectoryInfo(dirPath);
                // ディレクトリ以下のファイル、ディレクトリの属性を削除
                RemoveReadonlyFile(dirInfo);
                // ディレクトリを根こそぎ削除
                dirInfo.Delete(true);
            }
        }

        /// <summary>
        /// ディレクトリ内にある全てのファイル、ディレクトリの読み取り属性を削除する。
        /// </summary>
        /// <param name="dirPath">ディレクトリのパス</param>
        public static void RemoveReadonlyAttribute(string dirPath)
        {
            if (Directory.Exists(dirPath))
            {
                RemoveReadonlyFile(new DirectoryInfo(dirPath));
            }
        }

        /// <summary>
        /// 対象ディレクトリ以下にあるファイルとディレクトリから読み取り属性を削除する。
        /// </summary>
        /// <param name="dirInfo">対象ディレクトリ</param>
        private static void RemoveReadonlyFile(DirectoryInfo dirInfo)
        {
            // 親ディレクトリの読み取り属性を削除
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // Setting Normal replaces every attribute, not just ReadOnly, so hidden or system
                // flags on these entries are cleared too.
                dirInfo.Attributes = FileAttributes.Normal;
            }

            // ファイルの読み取り属性を削除
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fileInfo.Attributes = FileAttributes.Normal;
                }
            }
            // ディレクトリ以下のディレクトリを対象に再帰的に読み取り属性を削除
            foreach (DirectoryInfo childInfo in dirInfo.GetDirectories())
            {
                // Recursion goes depth-first through every subdirectory, adding one stack frame
                // per level.
                RemoveReadonlyFile(childInfo);
            }

        }

        #endregion
    }
}
