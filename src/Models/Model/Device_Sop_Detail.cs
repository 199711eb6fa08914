/*
 * Maps Device_Sop_Detail rows, each a numbered step with content, type and remark, carrying both
 * an integer SopId and a SopCode string.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 设备SOP 明细
    /// </summary>
    [Table(Name = "Device_Sop_Detail")]
    public class Device_Sop_Detail
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        /// <summary>
        /// Sn is non-nullable and reads 0 when unset.
        /// </summary>
        public int Sn { get; set; }
        public string StepType { get; set; }
        public string SopCode { get; set; }
        public string SopContent { get; set; }
        public int SopId { get; set; }
        public string SopRemark { get; set; }
    }
}
