/*
 * Maps one row of the DynamicEsopSetProcessBinding table through FreeSql. It links a
 * DynamicEsopSetId to a ProcessId for a product code. CreateTimeStr is not stored.
 */
using System;
using FreeSql.DataAnnotations;

namespace CYTELIO
{
    [Table(Name = "DynamicEsopSetProcessBinding")]
    public class DynamicEsopSetProcessBinding
    {
        [Column(IsPrimary = true, IsIdentity = true)]
        public int Id { get; set; }
        public DateTime CreateTime { get; set; }
        [Column(IsIgnore = true)]
        public string CreateTimeStr { get; set; }
        public int DynamicEsopSetId { get; set; }
        public int ProcessId { get; set; }
        public string ProductCode { get; set; }

    }
}
