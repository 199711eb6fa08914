/*
 * FreeSql entity for InspecStandardType rows: a type name and remarks with created and modified
 * audit fields. It is keyed by the identity column ISTypeId rather than Id.
 */
using FreeSql.DataAnnotations;
using System;

namespace Models.Model
{
    /// <summary>
    /// 检验类型表
    /// </summary>
    [Table(Name = "InspecStandardType")]
    public class InspecStandardType
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int ISTypeId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string ISTypeName { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// These two date strings are IsIgnore, so FreeSql neither writes nor fills them.
        /// </summary>
        [Column(IsIgnore = true)]
        public string CreatedDateStr { get; set; }
        [Column(IsIgnore = true)]
        public string ModifiedDateStr { get; set; }
    }
}
