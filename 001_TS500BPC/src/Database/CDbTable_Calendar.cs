/*
 * Keeps the per-day rows of T_CALENDAR in step with yearly schedules (T_YEAR) and holidays, and
 * reads or replaces the whole table. Most methods build a LINQ to SQL DataContext on the SQLite
 * connection given to the constructor. They mark rows as changed, deleted or inserted, then write
 * them with a single SubmitChanges, each body run through the base class's MethodTryCatch. The
 * three schedule-update methods pick target rows by the schedule's Priority kind: adding
 * overwrites rows of lower priority, while deleting and changing a pattern touch only rows whose
 * priority equals the schedule's. ReadCalendarTbl and WriteCalendarTbl instead open their own
 * CSqLite connection, and they are the only members that set the detail shown by ErrorMessage. The
 * parameterless constructor leaves the connection null, so only those two methods suit an instance
 * made that way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using TS_500PC.Base;
using TS_500PC.Entities;
using TS_500PC.Share;

namespace TS_500PC.Database
{
	/// <summary>
	/// カレンダーテーブルを操作するクラス
	/// </summary>
	public class CDbTable_Calendar : clsBase
	{
		// 挿入SQL
		private const string SQL_INSERT_CALENDAR = "INSERT INTO \"{0}\" (\"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\", \"{8}\", \"{9}\", \"{10}\", \"{11}\") VALUES (:p01, :p02, :p03, :p04, :p05, :p06, :p07, :p08, :p09, :p10, :p11)";
		/// <summary>
		/// コネクション
		/// </summary>
		private System.Data.SQLite.SQLiteConnection _Conn;

		/// <summary>
		/// エラーメッセージ
		/// </summary>
		public string ErrorMessage
		{
			// The getter puts a fixed Japanese notice first (the server may be under maintenance;
			// retry later or contact an administrator), then appends the last recorded detail.
			get
			{
				return "サーバがメンテナンス中の可能性があります。\nしばらく経ってから操作するか、管理者に連絡してください。\n" + _ErrorMessage;
			}
		}
		/// <summary>
		/// Detail written by ReadCalendarTbl and WriteCalendarTbl on failure; it starts empty, so
		/// ErrorMessage shows only the fixed notice until one of them fails.
		/// </summary>
		private string _ErrorMessage = string.Empty;

		/// <summary>
		/// 規定のコンストラクタ
		/// </summary>
		public CDbTable_Calendar()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="conn">コネクション</param>
		public CDbTable_Calendar(System.Data.SQLite.SQLiteConnection conn)
		{
			// Every DataContext in this class is built on this connection; it is not opened or
			// closed here, so the caller owns its lifetime.
			_Conn = conn;
		}

		/// <summary>
		/// カレンダーテーブルを検索し、リストを返します。
		/// </summary>
		/// <param name="groupId">グループID</param>
		/// <param name="year">開始年</param>
		/// <param name="month">開始月</param>
		/// <param name="count">取得月数</param>
		/// <returns>カレンダーテーブル</returns>
		public List<T_CALENDAR> Find(int groupId, int year, int month, int count)
		{
			// Stays null unless the query below runs to completion, so callers should allow for a
			// null list.
			List<T_CALENDAR> ret = null;

			MethodTryCatch(
				() =>
				{
					// CreateFindQuery only builds a deferred query; ToList is where the SQL
					// actually runs, ordered by year, month and day.
					ret = CreateFindQuery(groupId, year, month, count).ToList();
				});

			return ret;
		}

		/// <summary>
		/// パターンIDを取得します。無い場合は0を返します。
		/// </summary>
		/// <param name="groupId">グループID</param>
		/// <param name="year">年</param>
		/// <param name="month">月</param>
		/// <param name="day">日</param>
		/// <returns>パターンID</returns>
		public int GetPatternId(int groupId, int year, int month, int day)
		{
			List<T_CALENDAR> calendars = null;
			// Zero is the "no pattern" result, returned when no row or more than one row matches
			// the date.
			int ret = 0;

			MethodTryCatch(
				() =>
				{
					calendars = CreateFindOneDayQuery(groupId, year, month, day).ToList();

					// Exactly one row is required; zero rows or duplicate rows for the same group
					// and date fall through to 0.
					if (calendars.Count == 1)
					{
						ret = calendars.First().PatternId;
					}
				});

			return ret;
		}

		/// <summary>
		/// 指定カレンダーから指定期間前のカレンダーを削除します。
		/// </summary>
		/// <param name="groupId">グループID</param>
		/// <param name="baseDate">指定年月</param>
		public void DeleteOldCalendar(int groupId, DateTime baseDate)
		{
			MethodTryCatch(
				() =>
				{
					// The stopwatch only feeds the console timing line at the end.
					var sw = new System.Diagnostics.Stopwatch();
					sw.Start();
					var affected = 0;

					var context = new DataContext(_Conn);
					// Selects rows of the group strictly before baseDate's month; the day part of
					// baseDate is ignored. Example: baseDate 2024-03-15 removes everything up to
					// February 2024 and keeps March 2024 onward.
					var calendars = context.GetTable<T_CALENDAR>().Where(x => x.GroupId == groupId && (x.Year < baseDate.Year || (x.Year == baseDate.Year && x.Month < baseDate.Month)));
					// Runs the query once just to count rows for the log line.
					affected = calendars.ToList().Count();

					// A second ToList runs the query again and loads tracked entities; the deletes
					// are only queued until SubmitChanges.
					context.GetTable<T_CALENDAR>().DeleteAllOnSubmit(calendars.ToList());
					context.SubmitChanges();
					Console.WriteLine("Calendar_DeleteOldCalendar(" + affected.ToString() + "):" + sw.Elapsed.ToString());
				});
		}

		/// <summary>
		/// 指定カレンダーから指定期間後のカレンダーを削除します。
		/// </summary>
		/// <param name="groupId">グループID</param>
		/// <param name="baseDate">指定年月</param>
		public void DeleteOverCalendar(int groupId, DateTime baseDate)
		{
			MethodTryCatch(
				() =>
				{
					var sw = new System.Diagnostics.Stopwatch();
					sw.Start();
					var affected = 0;

					var context = new DataContext(_Conn);
					// Mirror of DeleteOldCalendar: selects rows strictly after baseDate's month.
					// Example: baseDate 2024-03-01 removes April 2024 onward and keeps March
					// itself.
					var calendars = context.GetTable<T_CALENDAR>().Where(x => x.GroupId == groupId && (baseDate.Year < x.Year || (baseDate.Year == x.Year && baseDate.Month < x.Month)));
					affected = calendars.ToList().Count();

					// Rows are loaded as tracked entities so the DataContext can queue one delete
					// per row; SubmitChanges below issues them.
					context.GetTable<T_CALENDAR>().DeleteAllOnSubmit(calendars.ToList());
					context.SubmitChanges();
					Console.WriteLine("Calendar_DeleteOldCalendar(" + affected.ToString() + "):" + sw.Elapsed.ToString());
				});
		}

		/// <summary>
		/// 最終日レコードを検索し、取得します。
		/// </summary>
		/// <param name="groupId">グループID</param>
		/// <param name="baseDate">基準年月</param>
		/// <returns>カレンダーレコード</returns>
		public T_CALENDAR GetLastDay(int groupId, DateTime baseDate)
		{
			// Remains null when no row falls in the searched window.
			T_CALENDAR ret = null;

			// Searches 180 months from baseDate's month, reorders newest first and takes the
			// latest existing day. Example: 2024-04 gives April 2024 through March 2039.
			MethodTryCatch(
				() =>
				{
					// 検索条件取得
					var calendars = CreateFindQuery(groupId, baseDate.Year, baseDate.Month, 180)
						.OrderByDescending(x => x.Year)
						.ThenByDescending(x => x.Month)
						.ThenByDescending(x => x.Day)
						.ToList();

					// 検索
					ret = calendars.FirstOrDefault();
				});

			return ret;
		}

		/// <summary>
		/// 初日レコードを検索し、取得します。
		/// </summary>
		/// <param name="groupId">グループID</param>
		/// <returns>カレンダーレコード</returns>
		public T_CALENDAR GetFirstDay(int groupId)
		{
			T_CALENDAR ret = null;
			MethodTryCatch(
				() =>
				{
					// Unlike GetLastDay, this scans the whole group with no date window, oldest
					// first.
					var context = new DataContext(_Conn);
					var calendar = context.GetTable<T_CALENDAR>().Where(x => x.GroupId == groupId)
						.OrderBy(x => x.Year)
						.ThenBy(x => x.Month)
						.ThenBy(x => x.Day)
						.ToList().FirstOrDefault();
					// Null if the group has no rows.
					ret = calendar;
				});
			return ret;
		}

		/// <summary>
		/// カレンダーリストを検索します。
		/// </summary>
		/// <param name="groupId">グループID</param>
		/// <param name="year">開始年</param>
		/// <param name="month">開始月</param>
		/// <param name="count">取得月数</param>
		/// <returns>リスト</returns>
		private IQueryable<T_CALENDAR> CreateFindQuery(int groupId, int year, int month, int count)
		{
			// The query is built but not executed here; it stays tied to the DataContext created
			// below and runs when the caller enumerates it.
			IQueryable<T_CALENDAR> query = null;
			MethodTryCatch(
				() =>
				{
					// 検索範囲取得
					var from = new DateTime(year, month, 1);
					// to is the last month included: count 1 gives the start month alone, and
					// count 3 from 2024-05 ends in July 2024. A month outside 1..12 makes the
					// DateTime constructor throw.
					var to = from.AddMonths(count - 1);
					int startYear = 0;
					int startMonthFrom = 0;
					int startMonthTo = 0;
					int endYear = 0;
					int endMonthFrom = 0;
					int endMonthTo = 0;
					// When the range stays within one year, the start and end clauses describe the
					// same month span. Example: 2024, 3, count 4 gives year 2024, months 3..6, in
					// both.
					if (((to.Year - from.Year) == 0))
					{
						startYear = from.Year;
						startMonthFrom = from.Month;
						startMonthTo = to.Month;
						endYear = to.Year;
						endMonthFrom = from.Month;
						endMonthTo = to.Month;
					}
					else
					{
						// When the range crosses a year end, the start year runs from the start
						// month to December and the end year from January to the end month.
						// Example: 2023, 11, count 3 gives 2023 months 11..12 and 2024 month 1.
						startYear = from.Year;
						startMonthFrom = from.Month;
						startMonthTo = 12;
						endYear = to.Year;
						endMonthFrom = 1;
						endMonthTo = to.Month;
					}

					// 検索条件取得
					var context = new DataContext(_Conn);
					// Years strictly between startYear and endYear match in full, so 2023-11 with
					// count 26 (ending 2025-12) takes all of 2024. The result is sorted by year,
					// month and day.
					query = context.GetTable<T_CALENDAR>().Where(x => x.GroupId == groupId && ((startYear < x.Year && x.Year < endYear) || (x.Year == startYear && startMonthFrom <= x.Month && x.Month <= startMonthTo) || (x.Year == endYear && endMonthFrom <= x.Month && x.Month <= endMonthTo)))
								.OrderBy(x => x.Year)
								.ThenBy(x => x.Month)
								.ThenBy(x => x.Day);
				});

			return query;
		}

		/// <summary>
		/// 1日のカレンダーリストを検索するクエリを作成します。
		/// </summary>
		/// <param name="groupId">グループID</param>
		/// <param name="year">年</param>
		/// <param name="month">月</param>
		/// <param name="day">日</param>
		/// <returns>DataContentクエリ</returns>
		private IQueryable<T_CALENDAR> CreateFindOneDayQuery(int groupId, int year, int month, int day)
		{
			IQueryable<T_CALENDAR> query = null;

			MethodTryCatch(
				() =>
				{
					var context = new DataContext(_Conn);
					// Deferred query for one group and date; GetPatternId runs it and expects at
					// most one row.
					query = context.GetTable<T_CALENDAR>().Where(x => x.GroupId == groupId && x.Year == year && x.Month == month && x.Day == day);
				});

			return query;
		}

		/// <summary>
		/// カレンダーリストを挿入します。
		/// </summary>
		/// <param name="targets">挿入対象</param>
		public void Add(List<T_CALENDAR> targets)
		{
			MethodTryCatch(
				() =>
				{
					var sw = new System.Diagnostics.Stopwatch();
					sw.Start();

					var context = new DataContext(_Conn);
					// Queues every item as a new row; nothing is written until SubmitChanges sends
					// all the inserts together.
					context.GetTable<T_CALENDAR>().InsertAllOnSubmit(targets);
					context.SubmitChanges();

					Console.WriteLine("Calendar_Add(" + targets.Count.ToString() + "):" + sw.Elapsed.ToString());
				});
		}

		/// <summary>
		/// 年間スケジュールを追加したとき、カレンダーテーブルを更新します。
		/// </summary>
		/// <param name="targetYears">対象年月</param>
		/// <param name="holidays">祝日</param>
		public void UpdateFromAddedYear(List<T_YEAR> targetYears, List<T_CALENDAR> holidays)
		{
			MethodTryCatch(
				() =>
				{
					var sw = new System.Diagnostics.Stopwatch();
					var affected = 0;
					sw.Start();

					var context = new DataContext(_Conn);
					// Where(x => true) is only a starting IQueryable over the whole table,
					// narrowed per schedule below.
					var calendars = context.GetTable<T_CALENDAR>().Where(x => true);

					// 編集対象年ごとにクエリを作成し、DataContextに渡す
					foreach (var targetYear in targetYears)
					{
						// Defaults to no rows, so a Priority value not listed in the switch
						// updates nothing.
						var updateTargets = calendars.Where(x => false);
						var priority = (Priority)targetYear.Priority;
						switch (priority)
						{
							case Priority.SCHEDULE_WEEKLY:
								// Strict less-than lets a new schedule override only days
								// currently set by a lower-priority rule; days at equal or higher
								// priority keep their values. Weekly rules match by weekday (Week)
								// alone.
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority < targetYear.Priority
									&& x.Week == targetYear.Week);
								break;
							case Priority.SCHEDULE_MONTHLY:
								// Monthly rules match the weekday together with its week number in
								// the month (WeekNum).
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority < targetYear.Priority
									&& x.WeekNum == targetYear.WeekNum
									&& x.Week == targetYear.Week);
								break;
							case Priority.HOLIDAY:
								// The holiday rule covers every row flagged as a holiday.
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority < targetYear.Priority
									&& x.HolidayFlag == 1);
								break;
							case Priority.SPECIFIC_DATE_MONTHLY:
								// Matches the same day number in every month and year.
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority < targetYear.Priority
									&& x.Day == targetYear.Day);
								break;
							case Priority.SPECIFIC_DATE_YEARLY:
								// Matches the same month and day in every year.
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority < targetYear.Priority
									&& x.Month == targetYear.Month
									&& x.Day == targetYear.Day);
								break;
							case Priority.SPECIFIC_DATE_ONE_DAY:
								// Matches a single exact date.
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority < targetYear.Priority
									&& x.Year == targetYear.Year
									&& x.Month == targetYear.Month
									&& x.Day == targetYear.Day);
								break;
						}

						// Enumerating runs the query and yields entities tracked by this context,
						// so the assignments below are picked up by SubmitChanges.
						foreach (var updateTarget in updateTargets)
						{
							updateTarget.ScheduleType = targetYear.ScheduleType;
							updateTarget.Priority = targetYear.Priority;
							updateTarget.PatternId = targetYear.PatternId;
							updateTarget.Comment = targetYear.Comment;
							// Comment is first set from the schedule so GetComment can fall back
							// to it; for a row now at HOLIDAY priority, GetComment replaces it
							// with that date's holiday comment from holidays.
							updateTarget.Comment = GetComment(holidays, updateTarget);
						}
						// Count() runs the query again against the database, which has not yet
						// received these changes.
						affected += updateTargets.Count();
					}
					// Edits for all schedules are written in one submit at the end.
					context.SubmitChanges();
					Console.WriteLine("Calendar_UpdateFromAddedYear(" + affected.ToString() + "):" + sw.Elapsed.ToString());
					sw.Stop();
				});
		}

		/// <summary>
		/// 年間スケジュールを削除したとき、カレンダーテーブルを更新します。
		/// </summary>
		/// <param name="targetYears">対象年月</param>
		/// <param name="holidays">祝日</param>
		public void UpdateFromDeletedYear(List<T_YEAR> targetYears, List<T_CALENDAR> holidays)
		{
			MethodTryCatch(
				() =>
				{
					var sw = new System.Diagnostics.Stopwatch();
					var affected = 0;
					sw.Start();

					var context = new DataContext(_Conn);
					var calendars = context.GetTable<T_CALENDAR>().Where(x => true);

					// 編集対象年ごとにクエリを作成し、DataContextに渡す
					foreach (var targetYear in targetYears)
					{
						var updateTargets = calendars.Where(x => false);
						var priority = (Priority)targetYear.Priority;
						switch (priority)
						{
							case Priority.SCHEDULE_WEEKLY:
								// Equality, not less-than: only days currently showing the deleted
								// schedule are affected, while days overridden by a higher rule
								// keep their values.
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.Week == targetYear.Week);
								break;
							case Priority.SCHEDULE_MONTHLY:
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.WeekNum == targetYear.WeekNum
									&& x.Week == targetYear.Week);
								break;
							case Priority.HOLIDAY:
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.HolidayFlag == 1);
								break;
							case Priority.SPECIFIC_DATE_MONTHLY:
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.Day == targetYear.Day);
								break;
							case Priority.SPECIFIC_DATE_YEARLY:
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
														&& x.Month == targetYear.Month
														&& x.Day == targetYear.Day);
								break;
							case Priority.SPECIFIC_DATE_ONE_DAY:
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.Year == targetYear.Year
									&& x.Month == targetYear.Month
									&& x.Day == targetYear.Day);
								break;
						}

						// Materialized once so the same list is deleted, counted and re-inserted.
						var tmps = updateTargets.ToList();
						// Each matched row is queued for deletion, then queued again for insertion
						// below with recalculated values.
						context.GetTable<T_CALENDAR>().DeleteAllOnSubmit(tmps);
						affected += tmps.Count;

						// 削除後、一つずつ下位の年間予定を再適用し、挿入します。
						foreach (var tmp in tmps)
						{
							// The lookup is delegated to CDbTable_Year on the same connection and
							// context; its result supplies the replacement priority, type, pattern
							// and comment.
							var lowPriorityYear = GetLowPriorityYear(context, tmp);
							tmp.Priority = lowPriorityYear.Priority;
							tmp.ScheduleType = lowPriorityYear.ScheduleType;
							tmp.PatternId = lowPriorityYear.PatternId;
							tmp.Comment = lowPriorityYear.Comment;
							// Same fallback as in UpdateFromAddedYear: the schedule comment,
							// replaced by the holiday comment when the new priority is HOLIDAY.
							tmp.Comment = GetComment(holidays, tmp);
							context.GetTable<T_CALENDAR>().InsertOnSubmit(tmp);
						}
					}
					context.SubmitChanges();
					Console.WriteLine("Calendar_UpdateFromDeletedYear(" + affected.ToString() + "):" + sw.Elapsed.ToString());
				});
		}

		/// <summary>
		/// 年間スケジュールのパターンIDを更新したとき、カレンダーテーブルを更新します。
		/// </summary>
		/// <param name="targetYears">対象年月</param>
		/// <param name="patternId">パターンID</param>
		public void UpdatePatternId(List<T_YEAR> targetYears, int patternId)
		{
			MethodTryCatch(
				() =>
				{
					var sw = new System.Diagnostics.Stopwatch();
					sw.Start();
					var affected = 0;

					var context = new DataContext(_Conn);
					var calendars = context.GetTable<T_CALENDAR>().Where(x => true);

					// 編集対象年ごとにクエリを作成し、DataContextに渡す
					foreach (var targetYear in targetYears)
					{
						var updateTargets = calendars.Where(x => false);
						var priority = (Priority)targetYear.Priority;
						switch (priority)
						{
							case Priority.SCHEDULE_WEEKLY:
								// Equality picks only days whose values come from this schedule,
								// so days taken over by a higher-priority rule keep their own
								// pattern.
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.Week == targetYear.Week);
								break;
							case Priority.SCHEDULE_MONTHLY:
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.WeekNum == targetYear.WeekNum
									&& x.Week == targetYear.Week);
								break;
							case Priority.HOLIDAY:
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.HolidayFlag == 1);
								break;
							case Priority.SPECIFIC_DATE_MONTHLY:
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.Day == targetYear.Day);
								break;
							case Priority.SPECIFIC_DATE_YEARLY:
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.Month == targetYear.Month
									&& x.Day == targetYear.Day);
								break;
							case Priority.SPECIFIC_DATE_ONE_DAY:
								updateTargets = calendars.Where(x =>
									x.GroupId == targetYear.GroupId
									&& x.Priority == targetYear.Priority
									&& x.Year == targetYear.Year
									&& x.Month == targetYear.Month
									&& x.Day == targetYear.Day);
								break;
						}
						foreach (var updateTarget in updateTargets)
						{
							// Only PatternId changes on these tracked rows; the other fields are
							// left as they are.
							updateTarget.PatternId = patternId;
						}
						affected += updateTargets.Count();
					}
					context.SubmitChanges();
					Console.WriteLine("Calendar_UpdatePatternId(" + affected.ToString() + "):" + sw.Elapsed.ToString());
				});
		}

		/// <summary>
		/// 祝日を更新したとき、カレンダーテーブルを更新します。
		/// </summary>
		/// <param name="holidays">祝日</param>
		/// <param name="lowPriorityYears">下位年間スケジュール</param>
		/// <param name="holidaySchedule">祝日スケジュール</param>
		/// <param name="groupId">グループID</param>
		public void UpdateFromUpdateHoliday(List<T_CALENDAR> holidays, List<T_YEAR> lowPriorityYears, T_YEAR holidaySchedule, int groupId)
		{
			MethodTryCatch(
				() =>
				{
					var sw = new System.Diagnostics.Stopwatch();
					sw.Start();
					var affected = 0;

					var context = new DataContext(_Conn);

					// Loads every row of the group and checks each against the holiday list in
					// memory, so rows are visited whether or not their holiday status changed.
					foreach (var calendar in context.GetTable<T_CALENDAR>().Where(x => x.GroupId == groupId).ToList())
					{
						// Matches on date only; the holiday rows' group is not compared.
						var holiday = holidays.Where(x => x.Year == calendar.Year && x.Month == calendar.Month && x.Day == calendar.Day).ToList().FirstOrDefault();

						// 祝日ではない
						if (holiday == null)
						{
							// かつ、元祝日である
							if (calendar.HolidayFlag == 1)
							{
								// Counted only when a former holiday stops being one.
								affected++;

								// 祝日フラグ解除
								calendar.HolidayFlag = 0;

								// 下位年間スケジュールを適用
								if (calendar.Priority <= 3)
								{
									// The copy is taken after HolidayFlag is cleared and serves
									// only as the lookup key for a lower-priority schedule.
									var tmp = new T_CALENDAR
									{
										GroupId = calendar.GroupId,
										Year = calendar.Year,
										Month = calendar.Month,
										Day = calendar.Day,
										WeekNum = calendar.WeekNum,
										Week = calendar.Week,
										ScheduleType = calendar.ScheduleType,
										Priority = calendar.Priority,
										PatternId = calendar.PatternId,
										HolidayFlag = calendar.HolidayFlag,
										Comment = calendar.Comment,
									};
									// Uses the in-memory overload: a monthly rule for this weekday
									// and week number first, otherwise a weekly rule for this
									// weekday.
									var lowPriorityYear = GetLowPriorityYear(lowPriorityYears, tmp);
									if (lowPriorityYear == null)
									{
										// No lower rule applies, so the day is reset to zeros with
										// an empty comment.
										calendar.ScheduleType = 0;
										calendar.Priority = 0;
										calendar.PatternId = 0;
										calendar.Comment = string.Empty;
									}
									else
									{
										calendar.ScheduleType = lowPriorityYear.ScheduleType;
										calendar.Priority = lowPriorityYear.Priority;
										calendar.PatternId = lowPriorityYear.PatternId;
										calendar.Comment = lowPriorityYear.Comment;
									}
								}
							}
						}
						// 祝日である
						else
						{
							// 祝日フラグを立て、祝日スケジュールが優先される場合は適用する
							calendar.HolidayFlag = 1;
							// Without a holiday schedule, only the flag changes.
							if (holidaySchedule != null)
							{
								// Less-or-equal, so a day already at the holiday schedule's
								// priority is refreshed too; days of higher priority keep their
								// values and only gain the flag.
								if (calendar.Priority <= holidaySchedule.Priority)
								{
									affected++;
									// Type and comment come from the holiday row, while priority
									// and pattern come from the holiday schedule.
									calendar.ScheduleType = holiday.ScheduleType;
									calendar.Priority = holidaySchedule.Priority;
									calendar.PatternId = holidaySchedule.PatternId;
									calendar.Comment = holiday.Comment;
								}
							}
						}
					}

					// One submit writes both the flag changes and the reassigned schedules.
					context.SubmitChanges();
					Console.WriteLine("Calendar_UpdateFromUpdateHoliday(" + affected.ToString() + "):" + sw.Elapsed.ToString());
				});
		}

		/// <summary>
		/// 引数を条件ににカレンダーテーブルを検索します。
		/// </summary>
		/// <param name="groupId">グループID</param>
		/// <param name="year">西暦</param>
		/// <param name="month">月（1～12）</param>
		/// <param name="day">日（1～31）</param>
		/// <param name="weekNum">第X</param>
		/// <param name="week">曜日（1（日）～6（土）、7（祝））</param>
		/// <param name="holidayFlag">祝日フラグ</param>
		/// <returns>カレンダーテーブル</returns>
		public List<T_CALENDAR> FindAllocatedDays(int groupId, int year, int month, int day, int weekNum, int week, int holidayFlag)
		{
			List<T_CALENDAR> ret = null;

			MethodTryCatch(
				() =>
				{
					// 条件取得
					var context = new DataContext(_Conn);
					// Zero means "any" for every argument, and each nonzero argument adds an AND
					// condition. Example: groupId 2 and month 5, all else 0, returns every May row
					// of group 2 across all years.
					var calendars = context.GetTable<T_CALENDAR>().Where(x => true);
					// グループID
					if (groupId != 0)
					{
						calendars = calendars.Where(x => x.GroupId == groupId);
					}
					// 年
					if (year != 0)
					{
						calendars = calendars.Where(x => x.Year == year);
					}
					// 月
					if (month != 0)
					{
						calendars = calendars.Where(x => x.Month == month);
					}
					// 日
					if (day != 0)
					{
						calendars = calendars.Where(x => x.Day == day);
					}
					// 第X
					if (weekNum != 0)
					{
						calendars = calendars.Where(x => x.WeekNum == weekNum);
					}
					// 曜日
					if (week != 0)
					{
						calendars = calendars.Where(x => x.Week == week);
					}
					// 祝日
					if (holidayFlag != 0)
					{
						// Only a nonzero flag filters, so this argument cannot select the
						// non-holiday rows (flag 0) on their own.
						calendars = calendars.Where(x => x.HolidayFlag == holidayFlag);
					}
					// Runs the combined query sorted by date.
					ret = calendars.OrderBy(x => x.Year).ThenBy(x => x.Month).ThenBy(x => x.Day).ToList();
				});
			return ret;
		}

		/// <summary>
		/// カレンダーテーブル挿入時、年間スケジュールテーブルを検索条件とし、適用されず下位優先度のステータス、年間スケジュールを取得します。
		/// </summary>
		/// <param name="context">データコンテキスト</param>
		/// <param name="updateTarget">カレンダー対象レコード</param>
		/// <returns>年間スケジュールレコード</returns>
		private T_YEAR GetLowPriorityYear(DataContext context, T_CALENDAR updateTarget)
		{
			T_YEAR ret = null;
			MethodTryCatch(
				() =>
				{
					// A CDbTable_Year instance on the same connection; passing context keeps the
					// lookup in the caller's DataContext.
					var service = new CDbTable_Year(_Conn);
					ret = service.GetLowPriorityYear(context, updateTarget);
				});
			return ret;
		}

		/// <summary>
		/// カレンダーテーブル挿入時、年間スケジュールテーブルを検索条件とし、適用されず下位優先度のステータス、年間スケジュールを取得します。
		/// </summary>
		/// <param name="lowPriorityYears">年間スケジュールリスト</param>
		/// <param name="updateTarget">カレンダー対象レコード</param>
		/// <returns>年間スケジュールレコード</returns>
		private T_YEAR GetLowPriorityYear(List<T_YEAR> lowPriorityYears, T_CALENDAR updateTarget)
		{
			T_YEAR ret = null;
			// Schedules with a nonzero Year, Month or Day are excluded, so only recurring weekday
			// rules qualify, and monthly rules win over weekly ones. Example: a second-Tuesday row
			// takes a monthly rule with WeekNum 2 and that Week before any weekly rule for that
			// Week.
			MethodTryCatch(
				() =>
				{
					// 月次スケジュール検索
					ret
						= lowPriorityYears.Where(x =>
							x.GroupId == updateTarget.GroupId
							&& x.Priority == (int)Priority.SCHEDULE_MONTHLY
							&& x.Year == 0
							&& x.Month == 0
							&& x.Day == 0
							&& x.WeekNum == updateTarget.WeekNum
							&& x.Week == updateTarget.Week)
							.ToList().FirstOrDefault();

					// 週次スケジュール検索
					if (ret == null)
					{
						// Weekly rules must have WeekNum 0.
						ret
							= lowPriorityYears.Where(x =>
								x.GroupId == updateTarget.GroupId
								&& x.Priority == (int)Priority.SCHEDULE_WEEKLY
								&& x.Year == 0
								&& x.Month == 0
								&& x.Day == 0
								&& x.WeekNum == 0
								&& x.Week == updateTarget.Week)
								.ToList().FirstOrDefault();
					}
				});
			// Null when neither a monthly nor a weekly rule matches.
			return ret;
		}

		/// <summary>
		/// カレンダーテーブル挿入時、年間スケジュールが祝日すべて休業の場合、祝日のコメントを取得します。
		/// </summary>
		/// <param name="holidays">祝日</param>
		/// <param name="condition">カレンダー対象レコード</param>
		/// <returns>コメント</returns>
		private string GetComment(List<T_CALENDAR> holidays, T_CALENDAR condition)
		{
			// The row's current comment is the default, returned unchanged unless the holiday
			// branch finds a match.
			var ret = condition.Comment;
			MethodTryCatch(
				() =>
				{
					// すべて休業の場合のみ
					if (condition.Priority == (int)Priority.HOLIDAY)
					{
						// Looks up the holiday entry for the same date in the caller's list; the
						// holiday's group is not compared.
						var holiday
							= holidays.Where(x => x.Year == condition.Year && x.Month == condition.Month && x.Day == condition.Day)
								.ToList().FirstOrDefault();
						if (holiday != null)
						{
							ret = holiday.Comment;
						}
					}
				});
			return ret;
		}

		/// <summary>
		/// カレンダーテーブルを取得します
		/// </summary>
		/// <param name="CalendarTbl">カレンダーテーブル</param>
		/// <returns>成否</returns>
		public bool ReadCalendarTbl(ref List<T_CALENDAR> CalendarTbl)
		{

			// Reset first so the caller gets an empty list, not the previous one, when opening or
			// reading fails.
			CalendarTbl = new List<T_CALENDAR>();

			// A connection separate from _Conn; once Open succeeds, it is closed on every return
			// path below.
			var service = new CSqLite();
			if (!service.Open())
			{
				_ErrorMessage = service.ErrorMessage;
				return false;
			}

			try
			{
				var context = new DataContext(service.Conn);
				// Writes the generated SQL text to the console.
				context.Log = Console.Out;

				// Reads the whole table, all groups, ordered by date.
				CalendarTbl = context.GetTable<T_CALENDAR>()
					.OrderBy(x => x.Year)
					.ThenBy(x => x.Month)
					.ThenBy(x => x.Day).ToList();
			}
			catch (Exception ex)
			{
				// The exception text is appended to the connection's own message.
				_ErrorMessage = service.ErrorMessage + ex.ToString();
				service.Close(true);
				return false;
			}

			service.Close(true);

			return true;
		}

		/// <summary>
		/// カレンダーテーブルに保存する
		/// </summary>
		/// <param name="CalendarTbl">カレンダーリスト</param>
		/// <returns>成功／失敗 true：成功／false：失敗</returns>
		public bool WriteCalendarTbl(List<T_CALENDAR> CalendarTbl)
		{
			// Shared parameter holder: type, size and direction are set once, and only Value
			// changes per row.
			CSqLite.stParameter Param = new CSqLite.stParameter();

			var service = new CSqLite();

			string SQL = string.Empty;
			bool ret = true;

			if (!service.Open())
			{
				_ErrorMessage = service.ErrorMessage;
				return false;
			}

			// The delete and the inserts run in one transaction, so a failure rolls back to the
			// previous table contents.
			if (!service.StartTransaction())
			{
				_ErrorMessage = service.ErrorMessage;
				service.Close(true);
				return false;
			}

			try
			{
				// テーブル削除
				if (!service.ExecNonQuery(string.Format("DELETE FROM \"{0}\"", "t_Calendar")))
				{
					_ErrorMessage = service.ErrorMessage;
					ret = false;
				}

				// データ挿入
				if (ret)
				{
					// Eleven entries in the same order as the column names and :p01..:p11; the
					// last one, Comment, is the only string.
					Param.Type = new DbType[] {
						DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.String
					};
					Param.Size = new int[] {
						4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 128,
					};
					Param.Direction = new ParameterDirection[]{
						ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input,
					};
					// Sorted by year only; within a year, rows keep the list's order.
					foreach (T_CALENDAR Tbl in CalendarTbl.OrderBy(x => x.Year))
					{

						// Value order must match the column list, where HolidayFlag comes before
						// PatternId.
						Param.Value = new object[]{
							Tbl.GroupId, Tbl.Year, Tbl.Month, Tbl.Day, Tbl.WeekNum, Tbl.Week, Tbl.ScheduleType, Tbl.Priority, Tbl.HolidayFlag, Tbl.PatternId, Tbl.Comment ,
						};

						SQL = string.Format(SQL_INSERT_CALENDAR,
							"t_Calendar",
							"GroupId", "Year", "Month", "Day", "WeekNum",
							"Week", "ScheduleType", "Priority", "HolidayFlag", "PatternId",
							"Comment");
						// The first failed insert stops the loop; the rollback below then discards
						// the earlier rows and the delete.
						if (!service.ExecNonQuery(SQL, Param))
						{
							_ErrorMessage = service.ErrorMessage;
							ret = false;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				_ErrorMessage = service.ErrorMessage + ex.ToString();
				// Both branches roll back; the else branch replaces the exception detail with the
				// connection's message.
				if (ret)
				{
					service.Rollback();
				}
				else
				{
					_ErrorMessage = service.ErrorMessage;
					service.Rollback();
				}
				service.Close(true);
				return false;
			}

			// Commits only when the delete and every insert succeeded.
			if (ret)
			{
				service.Commit();
			}
			else
			{
				_ErrorMessage = service.ErrorMessage;
				service.Rollback();
			}

			service.Close(true);

			return ret;
		}
	}
}
