/*
 * FreeSql entity for Device_Plan_Result_Detail rows: an auto-increment key, ResultId, device code,
 * Sn, step and SOP text fields, and Images text.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 保养计划结果明细
    /// </summary>
    [Table(Name = "Device_Plan_Result_Detail")]
    public class Device_Plan_Result_Detail
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public int ResultId { get; set; }
        public string Device_Code { get; set; }
        /// <summary>
        /// IsIgnore keeps Device_Name out of FreeSql inserts, updates and selects, so it stays null
        /// unless set in code.
        /// </summary>
        [Column(IsIgnore = true)]
        public string Device_Name { get; set; }
        public int Sn { get; set; }
        public string StepType { get; set; }
        public string SopContent { get; set; }
        public string SopRemark { get; set; }
        public string SopDetailResult { get; set; }
        public string SopResultRemark { get; set; }
        public string Images { get; set; }
    }
}
