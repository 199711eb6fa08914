/*
 * A FreeSql entity for table SYS_DIC, whose Id is a database-generated identity primary key; each
 * row holds GroupId, Name, Value and an integer Sort.
 */
using FreeSql.DataAnnotations;

namespace CYTELIO.Models
{
    /// <summary>
    /// 数据字典
    /// </summary>
    [Table(Name = "SYS_DIC")]
    public class SYS_DIC
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string GroupId { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public int Sort { get; set; }
    }
}
