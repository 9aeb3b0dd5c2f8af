/*
 * Maps the t_Year table, which lists a group's yearly schedule entries, each assigning a PatternId
 * by date, week number and weekday, with a priority. The key spans GroupId, Priority, Year, Month,
 * Day, WeekNum and Week. ScheduleType and PatternId are not part of it, so two entries that differ
 * only in ScheduleType share a key. DgvYear carries the same fields plus two display strings.
 */
using System.Data.Linq.Mapping;

namespace TS_500PC.Entities
{
    /// <summary>
    /// 年スケジュールテーブル
    /// </summary>
    [Table(Name = "t_Year")]
    public class T_YEAR
    {
        /// <summary>
        /// グループコード
        /// </summary>
        [Column(Name = "GroupId", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int GroupId { get; set; }

        /// <summary>
        /// スケジュール種別(0～2)(0:週、1:年、2:カレンダー)
        /// </summary>
        [Column(Name = "ScheduleType", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ScheduleType { get; set; }

        /// <summary>
        /// 優先度(小さいほど大きい)
        /// </summary>
        [Column(Name = "Priority", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int Priority { get; set; }

        /// <summary>
        /// 年
        /// </summary>
        [Column(Name = "Year", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int Year { get; set; }
        
        /// <summary>
        /// 月
        /// </summary>
        [Column(Name = "Month", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int Month { get; set; }

        /// <summary>
        /// 日
        /// </summary>
        [Column(Name = "Day", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int Day { get; set; }

        /// <summary>
        /// 週番号
        /// </summary>
        [Column(Name = "WeekNum", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int WeekNum { get; set; }

        /// <summary>
        /// 曜日(0..月 1..火 2..水 3..木 4..金 5..土 6..日)
        /// </summary>
        [Column(Name = "Week", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int Week { get; set; }

        /// <summary>
        /// パターンID
        /// </summary>
        [Column(Name = "PatternId", DbType = "INT NOT NULL", CanBeNull = false)]
        public int PatternId { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        [Column(Name = "Comment", DbType = "VarChar NOT NULL", CanBeNull = false)]
        public string Comment { get; set; }

        /// <summary>
        /// Parameterless constructor used by LINQ to SQL. A new instance has every int at 0 and
        /// Comment null, so Comment must be set before the entity is saved to its NOT NULL column.
        /// </summary>
        public T_YEAR() { }
    }
}
