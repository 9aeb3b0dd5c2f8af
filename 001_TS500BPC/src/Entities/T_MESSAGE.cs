/*
 * Maps the t_Message table, one row per MessageId, giving a message channel's id, display names,
 * wave file, record length, view color and several integer flags.
 */
using System.Data.Linq.Mapping;

namespace TS_500PC.Entities
{
    [Table(Name = "t_Message")]
    public class T_MESSAGE
    {
        /// <summary>
        /// MessageId is the only key, so nothing in this mapping keeps MessageChannelId unique
        /// across rows.
        /// </summary>
        [Column(Name = "MessageId", IsPrimaryKey = true, DbType = "INT NOT NULL", CanBeNull = false)]
        public int MessageId { get; set; }

        [Column(Name = "MessageChannelId", DbType = "INT NOT NULL", CanBeNull = false)]
        public int MessageChannelId { get; set; }

        [Column(Name = "MessageChannelName", DbType = "VarChar NOT NULL", CanBeNull = false)]
        public string MessageChannelName { get; set; }

        [Column(Name = "MessageChannelNamePBS", DbType = "VarChar NOT NULL", CanBeNull = false)]
        public string MessageChannelNamePBS { get; set; }

        /// <summary>
        /// WaveFile is mapped as a NOT NULL string, so a row cannot leave it null.
        /// </summary>
        [Column(Name = "WaveFile", DbType = "VarChar NOT NULL", CanBeNull = false)]
        public string WaveFile { get; set; }

        [Column(Name = "RecordLength", DbType = "INT NOT NULL", CanBeNull = false)]
        public int RecordLength { get; set; }

        [Column(Name = "ViewColor", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ViewColor { get; set; }

        [Column(Name = "HoyaFlag", DbType = "INT NOT NULL", CanBeNull = false)]
        public int HoyaFlag { get; set; }

        [Column(Name = "UseFlag", DbType = "INT NOT NULL", CanBeNull = false)]
        public int UseFlag { get; set; }

        [Column(Name = "ExistFlag", DbType = "INT NOT NULL", CanBeNull = false)]
        public int ExistFlag { get; set; }

        [Column(Name = "Format", DbType = "INT NOT NULL", CanBeNull = false)]
        public int Format { get; set; }

        /// <summary>
        /// Parameterless constructor for LINQ to SQL materialization.
        /// </summary>
        public T_MESSAGE(){}
    }
}
