/*
 * FreeSql entity for the Device_Servicing_Sop header table. Each row is a servicing standard for
 * one device, with code, name, version, period, start and end dates, status and audit fields.
 */
using FreeSql.DataAnnotations;
using System;

namespace Models.Model
{
    /// <summary>
    /// 保养标准主表
    /// </summary>
    [Table(Name = "Device_Servicing_Sop")]
    public class Device_Servicing_Sop
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        /// <summary>
        /// This is non-nullable, unlike UpdateDateTime, so a new instance carries DateTime.MinValue
        /// here unless the caller sets it before insert.
        /// </summary>
        public DateTime CreateDateTime { get; set; }
        [Column(IsIgnore = true)]
        public string CreateDateTimeStr { get; set; }
        public string CreateUserCode { get; set; }
        public string CreateUserName { get; set; }
        public string DeviceCode { get; set; }
        public string DeviceName { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Every *Str property here is IsIgnore, so it is neither stored nor loaded.
        /// </summary>
        [Column(IsIgnore = true)]
        public string EndDateStr { get; set; }
        public string Period { get; set; }
        public string SopCode { get; set; }
        public string SopName { get; set; }
        public DateTime? StartDate { get; set; }
        [Column(IsIgnore = true)]
        public string StartDateStr { get; set; }
        public string Status { get; set; }
        public DateTime? UpdateDateTime { get; set; }
        [Column(IsIgnore = true)]
        public string UpdateDateTimeStr { get; set; }
        public string UpdateUserCode { get; set; }
        public string UpdateUserName { get; set; }
        public string Version { get; set; }
    }
}
