/*
 * FreeSql entity for the Device_Sop header. It holds code, name, version, type, status and audit
 * fields, plus a list-typed Details property of Device_Sop_Detail rows.
 */
using FreeSql.DataAnnotations;
using System;
using System.Collections.Generic;

namespace Models.Model
{
    /// <summary>
    /// 设备SOP主表
    /// </summary>
    [Table(Name = "Device_Sop")]
    public class Device_Sop
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        /// <summary>
        /// This is non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime CreateDateTime { get; set; }
        [Column(IsIgnore = true)]
        public string CreateDateTimeStr { get; set; }
        public string CreateUserCode { get; set; }
        public string CreateUserName { get; set; }
        public string SopCode { get; set; }
        public string SopName { get; set; }
        public string Status { get; set; }
        public DateTime? UpdateDateTime { get; set; }
        [Column(IsIgnore = true)]
        public string UpdateDateTimeStr { get; set; }
        public string UpdateUserCode { get; set; }
        public string UpdateUserName { get; set; }
        public string Version { get; set; }
        public string SopType { get; set; }
        /// <summary>
        /// This collection property has no Column attribute and no initializer, so it is null until
        /// code assigns it.
        /// </summary>
        public List<Device_Sop_Detail> Details { get; set; }
    }
}
