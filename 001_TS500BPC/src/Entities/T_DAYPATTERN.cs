/*
 * Maps the t_Daypattern table, one named day pattern per group, keyed by GroupId and PatternId.
 * T_DAYSTEP carries the same two key columns, so its rows can be matched to a pattern here.
 */
using System.Data.Linq.Mapping;

namespace TS_500PC.Entities
{
    /// <summary>
    /// PatternName is not a key member, so the mapping itself does not stop two patterns in one
    /// group from sharing a name.
    /// </summary>
    [Table(Name = "t_Daypattern")]
    public class T_DAYPATTERN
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
        /// パターン名
        /// </summary>
        [Column(Name = "PatternName", DbType = "VarChar NOT NULL", CanBeNull = false)]
        public string PatternName { get; set; }

        /// <summary>
        /// 日パターン
        /// </summary>
        [Column(Name = "PatternNamePBS", DbType = "VarChar NOT NULL", CanBeNull = false)]
        public string PatternNamePBS { get; set; }

        /// <summary>
        /// ステップフラグ
        /// </summary>
        [Column(Name = "StepFlag", DbType = "INT NOT NULL", CanBeNull = false)]
        public int StepFlag { get; set; }

        /// <summary>
        /// 使用フラグ
        /// </summary>
        [Column(Name = "UseFlag", DbType = "INT NOT NULL", CanBeNull = false)]
        public int UseFlag { get; set; }

        /// <summary>
        /// Parameterless constructor for LINQ to SQL materialization.
        /// </summary>
        public T_DAYPATTERN(){}
    }
}
