/*
 * Maps the T_Holiday table, which lists named holidays by month and day, each with three pattern
 * values. Category, Month and Day form the key, so the same date may appear once per category.
 * Rows carry no year, only a month and a day.
 */
using System.Data.Linq.Mapping;

namespace TS_500PC.Entities
{
    /// <summary>
    /// Month and Day are plain ints here; the 1 to 12 and 1 to 31 ranges in their comments are not
    /// enforced by this class.
    /// </summary>
    [Table(Name = "T_Holiday")]
    public class T_HOLIDAY
    {
        /// <summary>
        /// 分類
        /// </summary>
        [Column(Name = "Category", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int Category { get; set; }

        /// <summary>
        /// 月(1～12)
        /// </summary>
        [Column(Name = "Month", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int Month { get; set; }

        /// <summary>
        /// 日(1～31)
        /// </summary>
        [Column(Name = "Day", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int Day { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Column(Name = "Name", DbType = "VarChar NOT NULL", CanBeNull = false)]
        public string Name { get; set; }

        /// <summary>
        /// 国民の祝日パターン
        /// </summary>
        [Column(Name = "NationalHolidayPattern", DbType = "INT NOT NULL", CanBeNull = false)]
        public int NationalHolidayPattern { get; set; }

        /// <summary>
        /// 月曜パターン
        /// </summary>
        [Column(Name = "MondayPattern", DbType = "INT NOT NULL", CanBeNull = false)]
        public int MondayPattern { get; set; }

        /// <summary>
        /// 日曜パターン
        /// </summary>
        [Column(Name = "SundayPattern", DbType = "INT NOT NULL", CanBeNull = false)]
        public int SundayPattern { get; set; }


        /// <summary>
        /// Parameterless constructor for LINQ to SQL materialization.
        /// </summary>
        public T_HOLIDAY(){}
    }

}
