/*
 * Holds shared lookup tables and fixed values for the scheduling screens. The dictionaries turn
 * enum or integer keys into Japanese labels and display format strings. The constants cover the
 * 1440-row minute list, message channel ids, the year range, variable-day encoding and pattern
 * counts. The static constructor fills every dictionary once, before the class is first used.
 * Utility reads the two display dictionaries to build schedule texts, and uses the year-range,
 * variable-day, row-count and registrable-year constants to check and clamp values. The
 * dictionaries are public static fields that are not readonly, so any code can change what every
 * caller sees.
 */
using System.Collections.Generic;

namespace TS_500PC.Share
{
    public static class Const
    {
        /// <summary>
        /// 曜日辞書
        /// </summary>
        public static Dictionary<DayOfWeekOrg, string> DayOfWeekDictionary = new Dictionary<DayOfWeekOrg, string>();

        /// <summary>
        /// 週指定辞書
        /// </summary>
        public static Dictionary<int, string> WeekNumDictionary = new Dictionary<int, string>();

        /// <summary>
        /// 日付指定の種類辞書
        /// </summary>
        public static Dictionary<Priority, string> SpecificDateTypeDictionary = new Dictionary<Priority, string>();

        /// <summary>
        /// スケジュールの種類辞書
        /// </summary>
        public static Dictionary<Priority, string> ScheduleTypeDictionary = new Dictionary<Priority, string>();

        /// <summary>
        /// 西暦辞書
        /// </summary>
        public static Dictionary<YearCondition, string> YearConditionDictionary = new Dictionary<YearCondition, string>();

        /// <summary>
        /// スケジュールの種類辞書（DayPatternListManegement用）
        /// </summary>
        public static Dictionary<Priority, string> DisplayScheduleTypeDictionary = new Dictionary<Priority, string>();

        /// <summary>
        /// 曜日表示辞書
        /// </summary>
        public static Dictionary<int, string> DisplayDayOfWeekDictionary = new Dictionary<int, string>();
        /// <summary>
        /// 時刻のフォーマット
        /// </summary>
        public const string TIME_FORMAT = "00:00";

        /// <summary>
        /// 当日曲設定の設定段数
        /// </summary>
        public const int STEP_CNT = 25;

        /// <summary>
        /// 当日曲設定の行数（24[h]x60[min]）
        /// </summary>
        public const int PATTERNLIST_ROW_CNT = 1440;

        /// <summary>
        /// 放送メッセージの無放送を示すチャンネルIDの値
        /// </summary>
        public const int MESSAGE_CHANNEL_ID_STOP = 0;

        /// <summary>
        /// 放送メッセージのチャンネルID未設定の値
        /// </summary>
        public const int MESSAGE_CHANNEL_ID_UNSET = -1;

        #region 変動日処理

        /// <summary>
        /// 西暦年値域_最小値
        /// </summary>
        public const int YEAR_MIN = 1900;

        /// <summary>
        /// 西暦年値域_最大値
        /// </summary>
        public const int YEAR_MAX = 2099;

        /// <summary>
        /// 変動日の開始日
        /// </summary>
        public const int DAY_VARIABLE_START = 41;

        /// <summary>
        /// 変動日の終了日
        /// </summary>
        public const int DAY_VARIABLE_LAST = 87;

        /// <summary>
        /// 祝日テーブルの値：春分，秋分
        /// </summary>
        public const int DAY_EQUINOX = 35;

        /// <summary>
        /// 祝日テーブルの値：国民の休日
        /// </summary>
        public const int DAY_NATIONAL_HOLIDAY = 36;

        /// <summary>
        /// 国民の休日となる月
        /// </summary>
        public const int MONTH_NATIONAL_HOLIDAY = 13;

        #endregion

        /// <summary>
        /// 登録可能な年の数量
        /// </summary>
        public const int REGISTRABLE_YEAR_COUNT = 15;

        /// <summary>
        /// 日パターンの個数
        /// </summary>
        public const int PATTERN_CNT = 20;
        /// <summary>
        /// 日パターン停止文
        /// </summary>
        public const string DAY_PATTERN_MESSAGE_STOP = "停止";
        /// <summary>
        /// 日パターン停止ID
        /// </summary>
        public const int DAY_PATTERN_ID_STOP = 0;

        /// <summary>
        /// 辞書の初期化
        /// </summary>
        static Const()
        {
            // Each key may be added only once. A duplicate Add throws inside the static
            // constructor, which then surfaces as TypeInitializationException on any later use of
            // Const. Besides the seven single days, DayOfWeekOrg has two group keys whose labels
            // name a range of days.
            DayOfWeekDictionary.Add(DayOfWeekOrg.SUNDAY, "日曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.MONDAY, "月曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.TUESDAY, "火曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.WEDNESDAY, "水曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.THURSDAY, "木曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.FRIDAY, "金曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.SATURDAY, "土曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.WEEKDAY, "月曜日～金曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.WEEKDAY_AND_SATURDAY, "月曜日～土曜日");

            // Keys 1–5 are the week numbers that Utility.DayToWeekNum yields for the variable days
            // 41–87.
            WeekNumDictionary.Add(1, "第１");
            WeekNumDictionary.Add(2, "第２");
            WeekNumDictionary.Add(3, "第３");
            WeekNumDictionary.Add(4, "第４");
            WeekNumDictionary.Add(5, "第５");

            // Three specific-date kinds: a selected range, yearly and monthly.
            SpecificDateTypeDictionary.Add(Priority.SPECIFIC_DATE_ONE_DAY, "選択範囲");
            SpecificDateTypeDictionary.Add(Priority.SPECIFIC_DATE_YEARLY, "毎年");
            SpecificDateTypeDictionary.Add(Priority.SPECIFIC_DATE_MONTHLY, "毎月");

            // Only SPECIFIC_DATE_MONTHLY stands for 特定日 in this table, whereas the display table
            // below also has yearly and one-day formats.
            ScheduleTypeDictionary.Add(Priority.SCHEDULE_WEEKLY, "曜日");
            ScheduleTypeDictionary.Add(Priority.SCHEDULE_MONTHLY, "変動日");
            ScheduleTypeDictionary.Add(Priority.HOLIDAY, "祝日");
            ScheduleTypeDictionary.Add(Priority.SPECIFIC_DATE_MONTHLY, "特定日");

            YearConditionDictionary.Add(YearCondition.ALL, "全てを表示");
            YearConditionDictionary.Add(YearCondition.SCHEDULE_WEEKLY, "曜日を表示");
            YearConditionDictionary.Add(YearCondition.SCHEDULE_MONTHLY, "変動日を表示");
            YearConditionDictionary.Add(YearCondition.HOLIDAY, "祝日を表示");
            YearConditionDictionary.Add(YearCondition.SPECIFIC_DATE, "特定日を表示");

            // Field initializers run before this body, so this line replaces the empty instance
            // created at the declaration with another one before filling it.
            DisplayScheduleTypeDictionary = new Dictionary<Priority, string>();
            // These are string.Format templates for Utility.ConvertScheduleType; here {0} is a day
            // label from DisplayDayOfWeekDictionary. The full-width spaces are what
            // ConvertScheduleTypeWithRemoveSpace strips.
            DisplayScheduleTypeDictionary.Add(Priority.SCHEDULE_WEEKLY, "毎週　{0}　曜日");
            DisplayScheduleTypeDictionary.Add(Priority.SCHEDULE_MONTHLY, "第{0}　{1}　曜日");
            DisplayScheduleTypeDictionary.Add(Priority.HOLIDAY, "祝日");
            DisplayScheduleTypeDictionary.Add(Priority.SPECIFIC_DATE_MONTHLY, "毎月　{0}日");
            DisplayScheduleTypeDictionary.Add(Priority.SPECIFIC_DATE_YEARLY, "毎年　{0}月{1}日");
            // Placeholders are year, month and day in that order; the HOLIDAY entry has none and
            // is used as is.
            DisplayScheduleTypeDictionary.Add(Priority.SPECIFIC_DATE_ONE_DAY, "{0}年{1}月{2}日");

            DisplayDayOfWeekDictionary = new Dictionary<int, string>();
            // Keys run 1–7 starting with 日, one above DateTime.DayOfWeek's 0-based numbering.
            // ConvertScheduleType looks up its week argument here, so any other key throws
            // KeyNotFoundException.
            DisplayDayOfWeekDictionary.Add(1, "日");
            DisplayDayOfWeekDictionary.Add(2, "月");
            DisplayDayOfWeekDictionary.Add(3, "火");
            DisplayDayOfWeekDictionary.Add(4, "水");
            DisplayDayOfWeekDictionary.Add(5, "木");
            DisplayDayOfWeekDictionary.Add(6, "金");
            DisplayDayOfWeekDictionary.Add(7, "土");
        }
    }
}
