/*
 * Maps Device_Servicing_Plan_Detail rows, each tying a device to an SOP code, name, version and
 * period, with a PlanCode string and no declared foreign key.
 */
using FreeSql.DataAnnotations;
using System;

namespace Models.Model
{
    [Table(Name = "Device_Servicing_Plan_Detail")]
    public class Device_Servicing_Plan_Detail
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string DeviceCode { get; set; }
        public string DeviceName { get; set; }
        public string Period { get; set; }
        public string PlanCode { get; set; }
        public string SopCode { get; set; }
        public string SopName { get; set; }
        public string Version { get; set; }
    }
}
