/*
 * A FreeSql entity for table XPar with a database-generated identity key Id, the strings Types and
 * DaysTime, an integer NumBerValue and a CreationTime.
 */
using System;
using FreeSql.DataAnnotations;

namespace CYTELIO.Models
{
    /// <summary>
    /// 编码流水号
    /// </summary>
    [Table(Name = "XPar")]
    public class XPar
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string Types { get; set; }
        public string DaysTime { get; set; }
        public int NumBerValue { get; set; }
        public DateTime CreationTime { get; set; }
    }
}
