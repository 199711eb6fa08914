/*
 * Maps Device_Servicing_Sop_Detail rows, each one servicing item with accessory, device and
 * remark, carrying SopCode and an integer ZBID.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 保养标准明细
    /// </summary>
    [Table(Name = "Device_Servicing_Sop_Detail")]
    public class Device_Servicing_Sop_Detail
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string AccessoryCode { get; set; }
        public string AccessoryName { get; set; }
        public string DeviceCode { get; set; }
        public string DeviceName { get; set; }
        public string Items { get; set; }
        public string Remark { get; set; }
        public string SopCode { get; set; }
        /// <summary>
        /// This is a non-nullable int, so it defaults to 0 when not assigned.
        /// </summary>
        public int ZBID { get; set; }
    }
}
