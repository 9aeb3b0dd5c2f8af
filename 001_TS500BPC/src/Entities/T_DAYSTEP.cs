/*
 * Maps the t_Daystep table, where each row is one timed step of a group's day pattern, with a
 * start time, an end time and a message channel. The key runs through GroupId, PatternId,
 * StartHour and StartMinute, so a pattern holds at most one step per start minute. The end time is
 * not part of the key.
 */
using System.Data.Linq.Mapping;

namespace TS_500PC.Entities
{
    /// <summary>
    /// The property MessageChannel reads the column MessageChannelId, so LINQ queries use the
    /// property name while SQL uses the column name.
    /// </summary>
    [Table(Name = "t_Daystep")]
    public class T_DAYSTEP
    {
        /// <summary>
        /// グループコード
        /// </summary>
        [Column(Name = "GroupId", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int GroupId { get; set; }

        /// <summary>
        /// パターンID
        /// </summary>
        [Column(Name = "PatternId", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int PatternId { get; set; }

        /// <summary>
        /// 開始時刻(時間)(0～23)
        /// </summary>
        [Column(Name = "StartHour", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int StartHour { get; set; }

        /// <summary>
        /// 開始時刻(分)(0～59)
        /// </summary>
        [Column(Name = "StartMinute", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int StartMinute { get; set; }

        /// <summary>
        /// 終了時刻(時間)(0～23)
        /// </summary>
        [Column(Name = "EndHour", DbType = "INT NOT NULL", CanBeNull = false)]
        public int EndHour { get; set; }

        /// <summary>
        /// 終了時刻(分)(0～59)
        /// </summary>
        [Column(Name = "EndMinute", DbType = "INT NOT NULL", CanBeNull = false)]
        public int EndMinute { get; set; }

        /// <summary>
        /// チャンネルNo
        /// </summary>
        [Column(Name = "MessageChannelId", DbType = "INT NOT NULL", CanBeNull = false)]
        public int MessageChannel { get; set; }

        /// <summary>
        /// Parameterless constructor for LINQ to SQL materialization.
        /// </summary>
        public T_DAYSTEP(){}
    }
}
