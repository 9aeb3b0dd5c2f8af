/*
 * Builds and maintains a group's operating calendar in a SQLite database from its yearly schedule
 * rules and a computed set of public holidays, and supplies rule, day-pattern and calendar lists
 * for display. CreateHolidays turns holiday setting records into dated entries for a range of
 * years, optionally adding substitute days off and in-between national holidays. CreateCalendars
 * then walks a 15-year span one day at a time, picks the winning yearly rule through
 * GetTargetYear, and lets a holiday's schedule type override rules whose Priority value is not
 * above TargetType.HolidayPattern. Writes go through DbWriteMethodTryCatch and reads through
 * DbReadMethodTryCatch, all on the one CSqLite accessor the constructor creates, while helpers
 * called inside those blocks use MethodTryCatch on the same connection. Adding, deleting or
 * updating yearly rules changes the rule rows first, then recomputes day pattern use flags, then
 * updates the stored calendar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TS_500PC.Base;
using TS_500PC.Database;
using TS_500PC.DisplayInterface;
using TS_500PC.Entities;
using TS_500PC.Share;

namespace TS_500PC
{
    /// <summary>
    /// 稼動スケジュール設定クラス
    /// </summary>
    internal class CScheduleEditLogic : clsBase
    {
        /// <summary>
        /// Accessor owned by this instance; every table object in the class is built on its Conn,
        /// so all work done by one instance shares this one connection.
        /// </summary>
        private CSqLite DbAccessor;

        /// <summary>
        /// 振替休日を表すコメント
        /// </summary>
        private const string COMMENT_COMPENSATION_DAY_OFF = "振替休日";

        /// <summary>
        /// 国民の休日を表すコメント
        /// </summary>
        private const string COMMENT_NATIONAL_HOLIDAY = "国民の休日";

        public CScheduleEditLogic()
        {
            // Created once per instance; every public method relies on it already being set.
            DbAccessor = new CSqLite();
        }

        /// <summary>
        /// 稼動スケジュールを生成
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <param name="baseDate">基準日</param>
        /// <param name="holidays">プレビュー用の祝日データ</param>
        public void CreateCalendars(int groupId, DateTime baseDate, List<T_CALENDAR> holidays)
        {
            // The whole regeneration, including the delete of out-of-range days and the final bulk
            // insert, runs inside a single DbWriteMethodTryCatch call.
            DbWriteMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_Calendar table = new CDbTable_Calendar(DbAccessor.Conn);
                // All yearly rules of the group are loaded once and matched in memory against
                // every generated day.
                List<T_YEAR> years = new CDbTable_Year(DbAccessor.Conn).Find(groupId);

                // 年間スケジュールに稼動日がなければ祝日も休日としない
                bool useHoliday = years.Where(x => x.ScheduleType == (int)ScheduleType.Work).Any();
                // Records are only collected here and written by one table.Add at the end, so
                // nothing is inserted until every day in the range has been built.
                List<T_CALENDAR> calendars = new List<T_CALENDAR>();

                // The calendar covers 15 years from baseDate: lastInsertDate is exactly 15 years
                // later, and endDate, the last day generated, is the day before it.
                DateTime lastInsertDate = baseDate.AddYears(15);
                DateTime endDate = lastInsertDate.AddDays(-1);
                // A fresh calendar starts on the first of baseDate's month, so a base date on the
                // 15th still yields records from the 1st of that month.
                DateTime calendarsStartDate = new DateTime(baseDate.Year, baseDate.Month, 1);

                // DBデータの最初、最後のカレンダー(パターン新規直後を想定して見つからない場合は折り返し地点を作るためだけの値を設定)
                T_CALENDAR dbFirstDay = table.GetFirstDay(groupId);
                // With no stored calendar, dbfirst becomes lastInsertDate, one day past endDate,
                // so baseDate is not later than it, control takes the else branch, and that loop
                // covers calendarsStartDate through endDate.
                DateTime dbfirst = endDate.AddDays(1);
                if (dbFirstDay != null)
                {
                    dbfirst = new DateTime(dbFirstDay.Year, dbFirstDay.Month, dbFirstDay.Day);
                }

                T_CALENDAR dbLastDay = table.GetLastDay(groupId, baseDate);
                // Falls back to calendarsStartDate when GetLastDay finds nothing, so the forward
                // loop would then start on the 2nd of baseDate's month.
                DateTime dblast = calendarsStartDate;
                if (dbLastDay != null)
                {
                    dblast = new DateTime(dbLastDay.Year, dbLastDay.Month, dbLastDay.Day);
                }

                //　開始基準日がDBに保存してある最初の日付の後の場合
                if (baseDate.CompareTo(dbfirst) > 0)
                {
                    // 過去のカレンダーを削除する
                    table.DeleteOldCalendar(groupId, baseDate);

                    //　カレンダー上限日
                    for (DateTime targetDate = dblast.AddDays(1); targetDate <= endDate; targetDate = targetDate.AddDays(1))
                    {
                        // 比較対象日が年間テーブルの祝日データと一致するか
                        T_CALENDAR holiday = holidays.Where(x => x.Year == targetDate.Year
                                                                 && x.Month == targetDate.Month
                                                                 && x.Day == targetDate.Day).ToList().FirstOrDefault();

                        // In this branch baseDate is later than the first stored day: days before
                        // baseDate were deleted and only the days after dblast up to endDate are
                        // appended, extending the stored window forward. A day counts as a holiday
                        // only when the passed list has an entry with the same year, month and
                        // day; with duplicates the first one is used.
                        Flag holidayFlag = holiday == null ? Flag.OFF : Flag.ON;
                        // When no rule matches, GetTargetYear returns a blank T_YEAR, so
                        // scheduleType, Priority and PatternId below all come out as zero.
                        T_YEAR year = GetTargetYear(years, targetDate, holidayFlag);      // 比較対象日が対象のパターンテーブルのデータと一致するか
                        int scheduleType = year.ScheduleType;

                        // The holiday's own schedule type wins only when the day is a holiday, the
                        // group has at least one Work rule, and the matched rule's Priority is not
                        // above HolidayPattern; the blank fallback has Priority 0 and so also
                        // qualifies. Rules with a higher Priority value keep their own type.
                        if (holidayFlag == Flag.ON && useHoliday && year.Priority <= (int)TargetType.HolidayPattern)
                        {
                            // holiday is non-null here because holidayFlag is ON only when a
                            // matching entry was found.
                            scheduleType = holiday.ScheduleType;
                        }

                        // 一致しなければの基本曜日で登録する
                        calendars.Add(CreateCalendarRecord(targetDate, groupId, scheduleType, 
                            year.Priority, (int)holidayFlag, year.PatternId, (year.Priority == (int)TargetType.HolidayPattern ? holiday.Comment : year.Comment)));
                    }
                }
                else
                {
                    // 未来のカレンダーを削除する
                    table.DeleteOverCalendar(groupId, endDate);

                    // In this branch baseDate is on or before the first stored day, or nothing is
                    // stored: days past endDate were deleted and the days from calendarsStartDate
                    // up to, but not including, dbfirst are added; for an empty calendar that is
                    // the full 15-year span.
                    for (DateTime targetDate = calendarsStartDate; targetDate < dbfirst; targetDate = targetDate.AddDays(1))
                    {
                        // 比較対象日が年間テーブルの祝日データと一致するか
                        T_CALENDAR holiday = holidays.Where(x => x.Year == targetDate.Year
                                                                 && x.Month == targetDate.Month
                                                                 && x.Day == targetDate.Day).ToList().FirstOrDefault();

                        // Same holiday lookup and rule resolution as the forward branch; only the
                        // date range differs. The comment taken from holiday is safe because the
                        // HolidayPattern tier only matches when holidayFlag is ON.
                        Flag holidayFlag = holiday == null ? Flag.OFF : Flag.ON;
                        T_YEAR year = GetTargetYear(years, targetDate, holidayFlag);      // 比較対象日が対象のパターンテーブルのデータと一致するか
                        int scheduleType = year.ScheduleType;

                        if (holidayFlag == Flag.ON && useHoliday && year.Priority <= (int)TargetType.HolidayPattern)
                        {
                            scheduleType = holiday.ScheduleType;
                        }

                        // 一致しなければの基本曜日で登録する
                        calendars.Add(CreateCalendarRecord(targetDate, groupId, scheduleType, 
                            year.Priority, (int)holidayFlag, year.PatternId, (year.Priority == (int)TargetType.HolidayPattern ? holiday.Comment : year.Comment)));
                    }
                }

                // The list is empty when the loop range is empty, for example when dblast is
                // already on or after endDate.
                table.Add(calendars);
            });
        }

        /// <summary>
        /// 年間スケジュールテーブルから年間スケジュールを取得する(取得できない場合は空のリストを取得する)
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <returns>取得した年間スケジュール</returns>
        public List<DgvYear> GetDisplayYears(int groupId)
        {
            // Starts as an empty list, so callers get an empty list rather than null when no rows
            // exist or the assignment below is not reached.
            List<DgvYear> results = new List<DgvYear>();

            DbReadMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_Year table = new CDbTable_Year(DbAccessor.Conn);
                List<T_YEAR> years = table.Find(groupId);
                // Called inside this read block, GetDayPatterns works on the same connection.
                List<T_DAYPATTERN> dayPatterns = GetDayPatterns(groupId);

                // Inner join on PatternId: a yearly rule whose pattern id matches no day pattern
                // is left out of the result, and a rule would appear once for each matching
                // pattern.
                results = years.Join(dayPatterns,
                                x => x.PatternId,
                                y => y.PatternId,
                                (x, y) => new DgvYear
                                {
                                    DisplayScheduleType = Utility.ConvertScheduleType(x.Priority, x.Year, x.Month, x.Day, x.WeekNum, x.Week),
                                    DisplayPatternId = Utility.CreateDisplayPattern(y.PatternId, y.PatternName),
                                    GroupId = x.GroupId,
                                    ScheduleType = x.ScheduleType,
                                    Priority = x.Priority,
                                    Year = x.Year,
                                    Month = x.Month,
                                    Day = x.Day,
                                    WeekNum = x.WeekNum,
                                    Week = x.Week,
                                    PatternId = x.PatternId,
                                    Comment = x.Comment
                                }).ToList();
            });

            return results;
        }

        /// <summary>
        /// コンボボックスに適合するDBの日パターンデータを取得する
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <returns>取得したデータ</returns>
        public List<T_DAYPATTERN> GetDayPatternForComboBox(int groupId)
        {
            // Unlike GetDisplayYears this starts as null, so the caller receives null if the
            // assignment is never reached and the wrapper returns normally.
            List<T_DAYPATTERN> results = null;

            DbReadMethodTryCatch(DbAccessor, () =>
            {
                // Only PatternId and a display name built from the id and name are carried over;
                // every other pattern field keeps its default.
                results = GetDayPatterns(groupId)
                    .Select(x =>
                        new T_DAYPATTERN
                        {
                            PatternId = x.PatternId,
                            PatternName = Utility.CreateDisplayPattern(x.PatternId, x.PatternName)
                        })
                    .ToList();
            });

            return results;
        }

        /// <summary>
        /// 稼動スケジュールを取得する(取得できない場合は空のリストを取得する)
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="count">月の日数</param>
        /// <returns>取得した稼動スケジュール</returns>
        public List<UctCalendar> GetCalendars(int groupId, int year, int month, int count)
        {
            // Null unless the read block reaches the assignment.
            List<UctCalendar> results = null;

            DbReadMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_Calendar tableCalendar = new CDbTable_Calendar(DbAccessor.Conn);
                // The month's calendar days are fetched first, then all day patterns of the group,
                // so the join below runs in memory.
                List<T_CALENDAR> calendars = tableCalendar.Find(groupId, year, month, count);

                CDbTable_DayPattern tableDayPattern = new CDbTable_DayPattern(DbAccessor.Conn);
                List<T_DAYPATTERN> dayPatterns = tableDayPattern.Find(groupId);

                // GroupJoin followed by SelectMany with DefaultIfEmpty forms a left outer join:
                // every calendar day is kept, and a day whose PatternId matches no day pattern
                // gets y == null and the fixed name 停止. Days stored from the blank fallback rule,
                // with PatternId 0, take this path unless a pattern with id 0 exists.
                results = calendars.GroupJoin(dayPatterns,
                                        calendar => calendar.PatternId,
                                        dayPattern => dayPattern.PatternId,
                                        (calendar, dayPattern) => new { calendar, dayPattern })
                                        .SelectMany(x => x.dayPattern.DefaultIfEmpty(),
                                        (x, y) => new UctCalendar
                                        {
                                            Year = x.calendar.Year,
                                            Month = x.calendar.Month,
                                            Day = x.calendar.Day,
                                            WeekNum = x.calendar.WeekNum,
                                            Week = x.calendar.Week,
                                            ScheduleType = x.calendar.ScheduleType,
                                            Priority = x.calendar.Priority,
                                            PatternId = x.calendar.PatternId,
                                            PatternName = y == null ? "停止" : y.PatternName,
                                            HolidayFlag = x.calendar.HolidayFlag
                                        })
                                        .ToList();
            });

            return results;
        }

        /// <summary>
        /// 年間スケジュールを取得する
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <returns>取得した年間スケジュール</returns>
        public List<T_YEAR> GetYears(int groupId)
        {
            // Raw table rows with no join; null when the read does not reach the assignment.
            List<T_YEAR> results = null;

            DbReadMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_Year table = new CDbTable_Year(DbAccessor.Conn);
                results = table.Find(groupId);
            });

            return results;
        }

        /// <summary>
        /// 日パターンを取得する
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <returns>取得した日パターン</returns>
        public List<T_DAYPATTERN> GetDayPatterns(int groupId)
        {
            List<T_DAYPATTERN> result = null;
            // Uses MethodTryCatch rather than a DB wrapper, so it runs on DbAccessor.Conn as it
            // stands; the callers in this class invoke it from inside DbReadMethodTryCatch.
            MethodTryCatch(() =>
            {
                CDbTable_DayPattern table = new CDbTable_DayPattern(DbAccessor.Conn);
                result = table.Find(groupId).ToList();
            });

            return result;
        }

        /// <summary>
        /// DBに存在する削除予定のパターンを取得する
        /// </summary>
        /// <param name="targets">存在を確認したいパターン</param>
        /// <returns>存在していたパターン</returns>
        public List<T_YEAR> Exist(List<T_YEAR> targets)
        {
            // Collects the stored row for each target that already exists; an empty targets list
            // gives an empty result.
            List<T_YEAR> results = new List<T_YEAR>();

            DbReadMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_Year table = new CDbTable_Year(DbAccessor.Conn);
                foreach (T_YEAR year in targets)
                {
                    // Existence is checked first so Find only runs for rows that are present, and
                    // the stored version of each row, not the passed object, is added to the
                    // result.
                    if (table.Exist(year))
                    {
                        results.Add(table.Find(year));
                    }
                }
            });

            return results;
        }

        /// <summary>
        /// 日パターンを追加し、未使用の日パターンを無効にする
        /// </summary>
        /// <param name="targets">追加対象</param>
        /// <param name="holidays">年間スケジュールに追加したものに適合する祝日</param>
        public void AddYear(List<T_YEAR> targets, List<T_CALENDAR> holidays)
        {
            // The three steps share one write call: rules are inserted first so the use-flag query
            // sees them, day pattern flags are updated next, and the calendar is updated last from
            // the added rules and the holidays that apply to them.
            DbWriteMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_Year tableYear = new CDbTable_Year(DbAccessor.Conn);
                tableYear.Add(targets);

                // The added rules are re-read through the use-flag query in its true mode, and
                // that result drives the day pattern flag update.
                List<T_YEAR> years = tableYear.GetYearsWithUseFlag(targets, true);
                CDbTable_DayPattern tableDayPattern = new CDbTable_DayPattern(DbAccessor.Conn);
                tableDayPattern.UpdateUseFlag(years, true);

                //カレンダー更新
                CDbTable_Calendar tableCalendar = new CDbTable_Calendar(DbAccessor.Conn);
                tableCalendar.UpdateFromAddedYear(targets, holidays);
            });
        }

        /// <summary>
        /// 年間スケジュールに存在するグループIDが一致するデータを削除し、使用していない日パターンを無効にする
        /// </summary>
        /// <param name="targets">削除対象</param>
        /// <param name="holidays">年間スケジュールから削除したものに適合する祝日</param>
        public void DeleteYear(List<T_YEAR> targets, List<T_CALENDAR> holidays)
        {
            // Deleting first means the use-flag query and the calendar update run against a rule
            // table that no longer holds the removed rows.
            DbWriteMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_Year tableYear = new CDbTable_Year(DbAccessor.Conn);
                tableYear.Delete(targets);

                List<T_YEAR> years = tableYear.GetYearsWithUseFlag(targets, false);
                CDbTable_DayPattern tableDayPattern = new CDbTable_DayPattern(DbAccessor.Conn);
                tableDayPattern.UpdateUseFlag(years, false);

                //カレンダー更新
                CDbTable_Calendar tableCalendar = new CDbTable_Calendar(DbAccessor.Conn);
                // The calendar update receives the removed rules together with the holidays
                // matching them.
                tableCalendar.UpdateFromDeletedYear(targets, holidays);
            });
        }

        /// <summary>
        /// 年間スケジュールにある指定したプライマリキーと一致するデータを更新し、年間スケジュールのパターンを切り替えた稼動スケジュールに連動して供給スケジュールを更新する。
        /// </summary>
        /// <param name="preTargets">プライマリキーが一致したデータ</param>
        /// <param name="updateTargets">更新データ</param>
        /// <param name="patternId">年間スケジュールに指定されたパターンID</param>
        /// <returns>処理結果</returns>
        public bool UpdateYear(List<T_YEAR> preTargets, List<T_YEAR> updateTargets, int patternId)
        {
            bool ret = true;

            DbWriteMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_Year tableYear = new CDbTable_Year(DbAccessor.Conn);
                // Rows are updated before either use-flag pass, so both queries see the new rule
                // values.
                tableYear.Update(updateTargets);

                // Patterns of the previous rows go through the false pass first and patterns of
                // the new rows through the true pass second; where both passes touch the same
                // pattern, the true pass is the one that runs last.
                List<T_YEAR> updatedPreYears = tableYear.GetYearsWithUseFlag(preTargets, false);
                CDbTable_DayPattern tableDayPattern = new CDbTable_DayPattern(DbAccessor.Conn);
                tableDayPattern.UpdateUseFlag(updatedPreYears, false);

                List<T_YEAR> updatedYears = tableYear.GetYearsWithUseFlag(updateTargets, true);
                tableDayPattern = new CDbTable_DayPattern(DbAccessor.Conn);
                tableDayPattern.UpdateUseFlag(updatedYears, true);

                //カレンダー更新
                CDbTable_Calendar tableCalendar = new CDbTable_Calendar(DbAccessor.Conn);
                // The calendar update receives only the new rule values and the chosen patternId;
                // preTargets are used for the use flags alone.
                tableCalendar.UpdatePatternId(updateTargets, patternId);
            });

            return ret;
        }

        /// <summary>
        /// 祝日設定更新時に、カレンダーの祝日部分を更新する
        /// </summary>
        /// <param name="groupId">グループID</param>
        /// <param name="holidays">新しく設定された祝日</param>
        public void UpdateHoliday(int groupId, List<T_CALENDAR> holidays)
        {
            DbWriteMethodTryCatch(DbAccessor, () =>
            {
                CDbTable_Year tableYear = new CDbTable_Year(DbAccessor.Conn);
                List<T_YEAR> years = tableYear.Find(groupId);

                //デフォルト曜日指定取得
                T_YEAR defaultDayPattern = years.Where(x => x.ScheduleType == (int)ScheduleType.Work
                                                         && x.Year == 0
                                                         && x.Month == 0
                                                         && x.Day == 0
                                                         && x.WeekNum == 0
                                                         && x.Week == 0)
                                                .ToList()
                                                .FirstOrDefault();

                //指定曜日以外のパターン取得
                List<T_YEAR> targetYears = years
                                                .Where(x => x.Priority < (int)TargetType.HolidayPattern)
                                                .ToList();

                CDbTable_Calendar tableCalendar = new CDbTable_Calendar(DbAccessor.Conn);
                // The holiday list, the filtered rules, the default rule and the group id are all
                // handed to the calendar table, which applies the holiday change to stored days.
                tableCalendar.UpdateFromUpdateHoliday(holidays, targetYears, defaultDayPattern, groupId);
            });
        }

        /// <summary>
        /// 祝日テーブルを元に祝日を取得する
        /// </summary>
        /// <param name="startDate">取得開始日</param>
        /// <param name="endDate">取得終了日</param>
        /// <returns>取得した祝日</returns>
        public List<T_CALENDAR> GetHolidays(DateTime startDate, DateTime endDate)
        {
            // Null unless the read block reaches the assignment.
            List<T_CALENDAR> results = null;

            DbReadMethodTryCatch(DbAccessor, () =>
            {
                // 祝日データを設定テーブルから取得し、祝日の情報が埋め込まれた祝日カレンダー情報のリストを返す
                CDbTable_Holiday table = new CDbTable_Holiday(DbAccessor.Conn);
                // Only holiday records of category SETTING are expanded into dated entries between
                // startDate and endDate.
                results = CreateHolidays(table.Find(HolidayCategory.SETTING).ToList(), startDate, endDate);
            });

            return results;
        }

        /// <summary>
        /// 祝日カレンダー情報のリストを作成する
        /// </summary>
        /// <param name="holidayRecords">祝日レコード</param>
        /// <param name="startDate">カレンダー作成開始日</param>
        /// <param name="endDate">カレンダー作成終了日</param>
        /// <returns>祝日カレンダー情報のリスト</returns>
        private List<T_CALENDAR> CreateHolidays(List<T_HOLIDAY> holidayRecords, DateTime startDate, DateTime endDate)
        {
            // Entries built here carry GroupId 0 and PatternId 0; callers such as CreateCalendars
            // match them by year, month and day only.
            List<T_CALENDAR> result = new List<T_CALENDAR>();

            MethodTryCatch(() =>
            {
                // DateTime.MaxValue serves as the "no substitute day found" marker.
                DateTime compensationDayOff = DateTime.MaxValue;

                // 振替休日がオンかどうかを取得
                CDbTable_Setting tableSetting = new CDbTable_Setting(DbAccessor);
                List<T_SETTING> settingRecord = new List<T_SETTING>();
                // Substitute days off are produced only when the Base/HolidayInLieu setting exists
                // and its first value equals the string form of Flag.ON; a missing setting turns
                // them off.
                tableSetting.ReadSystemSetting(ref settingRecord, "Base", "HolidayInLieu");
                bool holidayInLieuFlag = settingRecord.Count > 0 && settingRecord[0].KeyValue == ((int)Flag.ON).ToString();

                // 国民の休日計算に必要
                Dictionary<string, bool> holidayDictionary = new Dictionary<string, bool>();
                string format = "yyyyMMdd";
                // National holidays are computed only if some record's Day equals the
                // VariableDate.COV code.
                bool covDayFlag = holidayRecords.Where(x => x.Day == Convert.ToInt32(VariableDate.COV)).Any();

                // Every record is expanded for every calendar year the range touches, and then
                // each date is filtered against the exact range.
                for (int year = startDate.Year; year <= endDate.Year; year++)
                {
                    foreach (T_HOLIDAY holiday in holidayRecords)
                    {
                        // A result of 0 means the record's day could not be resolved. A day beyond
                        // the month's length, such as 31 in a 30-day month, is also skipped, so
                        // the DateTime constructor below never sees an invalid day.
                        int day = GetDayFromHoliday(holiday, year);
                        if (day == 0 || day > DateTime.DaysInMonth(year, holiday.Month))
                        {
                            continue;
                        }

                        // Each kept holiday is stored with ScheduleType Work, priority
                        // HolidayPattern, holiday flag ON and the record's name as its comment.
                        DateTime calendarBase = new DateTime(year, holiday.Month, day);
                        // The range check is inclusive at both ends.
                        if (calendarBase < startDate || endDate < calendarBase)
                        {
                            continue;
                        }

                        // 祝日と稼動スケジュールを取得
                        result.Add(CreateCalendarRecord(calendarBase, 0, (int)ScheduleType.Work, (int)TargetType.HolidayPattern, 
                            (int)Flag.ON, 0, holiday.Name));

                        // 国民の休日計算用の辞書
                        holidayDictionary[calendarBase.ToString(format)] = true;

                        // 振替休日計算
                        if (holidayInLieuFlag && !Utility.IsVariableDate(holiday.Day) && calendarBase.DayOfWeek == DayOfWeek.Sunday)
                        {
                            // Applies only to records whose Day Utility.IsVariableDate rejects and
                            // that fall on a Sunday. The search returns the first later day, up to
                            // endDate, that no record resolves to; for example, a Sunday holiday
                            // followed by a Monday holiday yields Tuesday.
                            compensationDayOff = GetCompensationDayOff(holidayRecords, calendarBase, endDate);
                            // MaxValue means every day through endDate was a holiday, so no
                            // substitute is added; otherwise the substitute is stored with
                            // ScheduleType Stop and recorded in the dictionary.
                            if (compensationDayOff != DateTime.MaxValue)
                            {
                                result.Add(CreateCalendarRecord(compensationDayOff, 0, (int)ScheduleType.Stop, (int)TargetType.HolidayPattern,
                                    (int)Flag.ON, 0, COMMENT_COMPENSATION_DAY_OFF));
                                holidayDictionary[compensationDayOff.ToString(format)] = true;
                            }
                        }

                        //　国民の休日計算
                        if (covDayFlag)
                        {
                            // Reset for each record so a candidate from an earlier record is never
                            // reused.
                            DateTime nationalHoliday = DateTime.MaxValue;

                            // 祝日とすでに作成された祝日の前後1日を比較し、間が1つの日の場合は国民の休日として採用
                            if (holidayDictionary.ContainsKey(calendarBase.AddDays(2).ToString(format))
                                && !holidayDictionary.ContainsKey(calendarBase.AddDays(1).ToString(format)))
                            {
                                // 翌日
                                nationalHoliday = calendarBase.AddDays(1);
                            }
                            else if (holidayDictionary.ContainsKey(calendarBase.AddDays(-2).ToString(format))
                                && !holidayDictionary.ContainsKey(calendarBase.AddDays(-1).ToString(format)))
                            {
                                // 前日
                                nationalHoliday = calendarBase.AddDays(-1);
                            }

                            // Example: holidays on the 21st and 23rd processed in that order; when
                            // the 23rd is handled, the key for the 21st exists and the 22nd is
                            // absent, so the 22nd is chosen. The forward check covers the reverse
                            // processing order. A Sunday candidate is dropped, and an added day is
                            // not put into the dictionary.
                            if (DateTime.MaxValue != nationalHoliday && nationalHoliday.DayOfWeek != DayOfWeek.Sunday)
                            {
                                // National holidays use ScheduleType Work, like regular holidays.
                                result.Add(CreateCalendarRecord(nationalHoliday, 0, (int)ScheduleType.Work, (int)TargetType.HolidayPattern,
                                   (int)Flag.ON, 0, COMMENT_NATIONAL_HOLIDAY));
                            }
                        }
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// 祝日の日をint型で返す
        /// </summary>
        /// <param name="holidayRecord">祝日レコード</param>
        /// <param name="year">年</param>
        /// <returns>祝日の日</returns>
        private int GetDayFromHoliday(T_HOLIDAY holidayRecord, int year)
        {
            // Stays 0 for day codes that are neither fixed, equinox nor variable, and both callers
            // skip records that resolve to 0.
            int result = 0;

            MethodTryCatch(() =>
            {
                int day = holidayRecord.Day;

                // 固定日チェック
                if (Utility.IsFixedDate(day))
                {
                    result = day;
                    // This return leaves only the lambda, ending the checks for this record with
                    // the fixed day as the result.
                    return;
                }
                else if (day == Convert.ToInt32(VariableDate.Equinox))
                {
                    // 春分の日と秋分の日(天文学的な計算によって変動する日)
                    result = Utility.GetEquinoxDay(year, holidayRecord.Month);
                    return;
                }

                if (Utility.IsVariableDate(day))
                {
                    // Variable codes carry a week number and a weekday; the weekday from
                    // DayToDayOfWeek is reduced by one before being passed to GetDateFromWeek.
                    int weekNum = Utility.DayToWeekNum(day);
                    result = Utility.GetDateFromWeek(year, holidayRecord.Month, weekNum, Utility.DayToDayOfWeek(day) - 1);
                }
            });

            return result;
        }

        /// <summary>
        /// 振替休日を取得する
        /// </summary>
        /// <param name="holidayRecords">祝日レコード</param>
        /// <param name="currentHoliday">今の祝日</param>
        /// <param name="endDate">取得の終了日</param>
        /// <returns>振替休日</returns>
        private DateTime GetCompensationDayOff(List<T_HOLIDAY> holidayRecords, DateTime currentHoliday, DateTime endDate)
        {
            // Returned unchanged when every day up to endDate resolves to a holiday.
            DateTime compensationDayOff = DateTime.MaxValue;

            MethodTryCatch(() =>
            {
                List<T_HOLIDAY> targetTypeRecord = null;
                // Starting at 0 forces the month's record list to load on the first iteration.
                int month = 0;

                // Walks forward one day at a time from the day after the holiday, with endDate
                // inclusive.
                for (DateTime targetDate = currentHoliday.AddDays(1); targetDate <= endDate; targetDate=  targetDate.AddDays(1))
                {
                    // 月が変わったら祝日リストをやり直す
                    if (month != targetDate.Month)
                    {
                        month = targetDate.Month;
                        // Records are filtered by month only and reused for every day of that
                        // month; the year comes in when each record is resolved with
                        // targetDate.Year.
                        targetTypeRecord = holidayRecords.Where(x => x.Month == targetDate.Month).ToList();
                    }

                    DateTime holidayDate = DateTime.MaxValue;

                    // 比較対象日の月の祝日リストから、現在の年と一致する値を探す
                    foreach (T_HOLIDAY record in targetTypeRecord)
                    {
                        int day = GetDayFromHoliday(record, targetDate.Year);

                        // Unresolvable or out-of-month days are skipped for the same reason as in
                        // CreateHolidays.
                        if (day == 0 || day > DateTime.DaysInMonth(targetDate.Year, record.Month))
                        {
                            continue;
                        }

                        DateTime baseDate = new DateTime(targetDate.Year, record.Month, day);

                        // A match means targetDate is itself a holiday, so the walk moves on to
                        // the next day.
                        if (targetDate == baseDate)
                        {
                            holidayDate = targetDate;
                            break;
                        }
                    }

                    // No record resolved to targetDate, so it becomes the substitute day and the
                    // walk stops.
                    if (holidayDate == DateTime.MaxValue)
                    {
                        compensationDayOff = targetDate;
                        break;
                    }
                }
            });

            return compensationDayOff;
        }

        /// <summary>
        /// 稼動スケジュールテーブル物理列名を指定して稼動スケジュールレコードを作成する
        /// </summary>
        /// <param name="targetDate">対象とする日</param>
        /// <param name="groupId">対象グループ</param>
        /// <param name="type">現在のスケジュールの消費区分</param>
        /// <param name="holidayFlag">フラグ</param>
        /// <param name="comment">スケジュールコメント</param>
        /// <returns>稼動スケジュールレコード エラー発生時はnullを返す。</returns>
        private T_CALENDAR CreateCalendarRecord(DateTime targetDate, int groupId, int type, int priority, int holidayFlag, int patternId, string comment = "")
        {
            // Stays null if building the record fails, as the summary states.
            T_CALENDAR result = null;

            MethodTryCatch(() =>
            {
                // WeekNum is derived from the day of the month by Utility.DayToWeekNum, and Week
                // is DayOfWeek plus one, so Sunday is 1 and Saturday 7, the same encoding
                // GetTargetYear uses when matching weekday rules.
                result = new T_CALENDAR
                {
                    GroupId = groupId,
                    Year = targetDate.Year,
                    Month = targetDate.Month,
                    Day = targetDate.Day,
                    WeekNum = Utility.DayToWeekNum(targetDate.Day),
                    Week = (int)targetDate.DayOfWeek + 1,
                    ScheduleType = type,
                    Priority = priority,
                    HolidayFlag = holidayFlag,
                    PatternId = patternId,
                    Comment = comment
                };
            });

            return result;
        }

        /// <summary>
        /// 対象日の年のテーブルレコードを取得する
        /// </summary>
        private T_YEAR GetTargetYear(List<T_YEAR> years, DateTime targetDate, Flag holidayFlag)
        {
            // Tiers are tried in a fixed order and the first tier with a match wins; within a tier
            // the first matching rule in list order is taken.
            T_YEAR targetYear = null;

            MethodTryCatch(() =>
            {
                // 優先度1(単日) ⇒ 2(月日) ⇒ 3(祝日) ⇒ 4(週曜日) ⇒ 5(月週曜日) ⇒ 6(年月週曜日)
                targetYear =  years.Where(x => x.Priority == (int)TargetType.All
                                           && x.Year == targetDate.Year
                                           && x.Month == targetDate.Month
                                           && x.Day == targetDate.Day
                                           && x.WeekNum == (int)Week.WeekNone
                                           && x.Week == (int)Week.WeekNone)
                           .ToList()
                           .FirstOrDefault();

                // 単日で一致するものがなければ月日
                if (targetYear == null)
                {
                     // Year 0 makes a month-and-day rule recur in every year.
                     targetYear = years.Where(x => x.Priority == (int)TargetType.MonthDay
                                               && x.Year == 0
                                               && x.Month == targetDate.Month
                                               && x.Day == targetDate.Day
                                               && x.WeekNum == (int)Week.WeekNone
                                               && x.Week == (int)Week.WeekNone)
                               .ToList()
                               .FirstOrDefault();
                }

                // 月日で一致するものがなければ日
                if (targetYear == null)
                {
                    // Year and month both 0 make this rule apply to that day of the month in every
                    // month.
                    targetYear = years.Where(x => x.Priority == (int)TargetType.Day
                                              && x.Year == 0
                                              && x.Month == 0
                                              && x.Day == targetDate.Day
                                              && x.WeekNum == (int)Week.WeekNone
                                              && x.Week == (int)Week.WeekNone)
                              .ToList()
                              .FirstOrDefault();
                }

                // 日で一致するものがなければ祝日
                if (targetYear == null)
                {
                    // The holiday rule has every date field zero and is eligible only when
                    // holidayFlag is ON, so on ordinary days this tier never matches.
                    targetYear = years.Where(x => x.Priority == (int)TargetType.HolidayPattern
                                              && x.Year == 0
                                              && x.Month == 0
                                              && x.Day == 0
                                              && x.WeekNum == (int)Week.WeekNone
                                              && x.Week == (int)Week.WeekNone
                                              &&  holidayFlag == Flag.ON)
                              .ToList()
                              .FirstOrDefault();
                }
                                        
                // 祝日で一致するものがなければ4
                if (targetYear == null)
                {
                    // Requires both the week number derived from the day of the month and the
                    // weekday code to match.
                    targetYear = years.Where(x => x.Priority == (int)TargetType.WeeklyPattern
                                                && x.Year == 0
                                                && x.Month == 0
                                                && x.Day == 0
                                                && x.WeekNum == Utility.DayToWeekNum(targetDate.Day)
                                                && x.Week == (int)targetDate.DayOfWeek + 1)
                                             .ToList()
                                             .FirstOrDefault();
                }

                // 週曜日で一致するものがなければ5
                if (targetYear == null)
                {
                    // Matches on the weekday alone with WeekNum set to WeekNone, so such a rule
                    // covers that weekday in every week an earlier tier did not claim.
                    targetYear = years.Where(x => x.Priority == (int)TargetType.MonthlyPattern
                                                && x.Year == 0
                                                && x.Month == 0
                                                && x.Day == 0
                                                && x.WeekNum == (int)Week.WeekNone
                                                && x.Week == (int)targetDate.DayOfWeek + 1)
                                             .ToList()
                                             .FirstOrDefault();
                }

                if (targetYear == null)
                {
                    // Blank fallback so a day with no matching rule still yields an object:
                    // ScheduleType, Priority and PatternId are zero and Comment is empty.
                    targetYear = new T_YEAR()
                    {
                        Comment = string.Empty
                    };
                }
            });

            return targetYear;
        }
    }
}
