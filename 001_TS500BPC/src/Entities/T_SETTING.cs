/*
 * Maps the t_Setting table as section and key-name pairs, each holding a current value and a
 * default value as strings.
 */
using System.Data.Linq.Mapping;

namespace TS_500PC.Entities
{
    [Table(Name = "t_Setting")]
    public class T_SETTING
    {
        /// <summary>
        /// Section and KeyName form the key, and their column types limit both to 20 characters.
        /// </summary>
        [Column(Name = "Section", IsPrimaryKey = true, DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string Section { get; set; }

        [Column(Name = "KeyName", IsPrimaryKey = true, DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string KeyName { get; set; }

        [Column(Name = "KeyValue",DbType = "VarChar(256) NOT NULL", CanBeNull = false)]
        public string KeyValue { get; set; }

        [Column(Name = "DefaultValue", DbType = "VarChar(256) NOT NULL", CanBeNull = false)]
        public string DefaultValue { get; set; }


        public T_SETTING(){}
    }
}
