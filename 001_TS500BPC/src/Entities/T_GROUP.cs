/*
 * Maps the t_Group table, with one row per GroupId holding the group's name and a message channel
 * id.
 */
using System.Data.Linq.Mapping;

namespace TS_500PC.Entities
{
    /// <summary>
    /// グループテーブル
    /// </summary>
    [Table(Name = "t_Group")]
    public class T_GROUP
    {
        /// <summary>
        /// グループID
        /// </summary>
        [Column(Name = "GroupId", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int GroupId { get; set; }

        /// <summary>
        /// グループ名
        /// </summary>
        [Column(Name = "GroupName", DbType = "VarChar NOT NULL", CanBeNull = false)]
        public string GroupName { get; set; }

        /// <summary>
        /// チャンネルID
        /// </summary>
        [Column(Name = "MessageChannelId", DbType = "INT NOT NULL", CanBeNull = false)]
        public int MessageChannelId { get; set; }

        /// <summary>
        /// Parameterless constructor used by LINQ to SQL when it builds rows of this type.
        /// </summary>
        public T_GROUP(){}
    }
}
