/*
 * FreeSql entity for the Device_Servicing_Plan table. Each row is a plan header with creator,
 * executor, plan time, status and last-update fields. Its PlanCode value also appears as a column
 * in the plan detail and execution entities.
 */
using FreeSql.DataAnnotations;
using System;

namespace Models.Model
{
    [Table(Name = "Device_Servicing_Plan")]
    public class Device_Servicing_Plan
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public DateTime? CreateDateTime { get; set; }
        /// <summary>
        /// IsIgnore keeps every *Str property out of each insert, update and select, so it holds
        /// only what code assigns in memory.
        /// </summary>
        [Column(IsIgnore = true)]
        public string CreateDateTimeStr { get; set; }
        public string CreateUserCode { get; set; }
        public string CreateUserName { get; set; }
        public string PlanCode { get; set; }
        public string PlanExecutor { get; set; }
        public string PlanExecutorCode { get; set; }
        public string PlanName { get; set; }
        public DateTime? PlanTime { get; set; }
        [Column(IsIgnore = true)]
        public string PlanTimeStr { get; set; }
        public string Status { get; set; }
        public DateTime? UpdateDateTime { get; set; }
        [Column(IsIgnore = true)]
        public string UpdateDateTimeStr { get; set; }
        public string UpdateUserCode { get; set; }
        public string UpdateUserName { get; set; }
    }
}
