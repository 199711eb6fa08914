/*
 * FreeSql entity for Device_Plan_Result rows: an auto-increment key, plan code, name and executor,
 * result text with memo, and an optional modification time.
 */
using System;
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 保养计划结果
    /// </summary>
    [Table(Name = "Device_Plan_Result")]
    public class Device_Plan_Result
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string PlanCode { get; set; }
        public string PlanName { get; set; }
        public string PlanExecutor { get; set; }
        public string Result { get; set; }
        public string ResultMemo { get; set; }
        public DateTime? ModifyTime { get; set; }
    }
}
