/*
 * FreeSql entity for table Device_Main: an auto-increment integer key plus a device code and name.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 设备
    /// </summary>
    [Table(Name = "Device_Main")]
    public class Device_Main
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string Device_Code { get; set; }
        public string Device_Name { get; set; }
    }
}
