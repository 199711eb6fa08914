/*
 * FreeSql entity for Device_Servicing_Plan_Do_Detail. Each row records one device under a
 * PlanCode, with its executor, execution time, result and remark, an acceptance block, and a
 * separate executor and time pair for modified values.
 */
using FreeSql.DataAnnotations;
using System;

namespace Models.Model
{
    [Table(Name = "Device_Servicing_Plan_Do_Detail")]
    public class Device_Servicing_Plan_Do_Detail
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string Accepter { get; set; }
        public string AccepterCode { get; set; }
        public string AcceptRemark { get; set; }
        public DateTime? AcceptTime { get; set; }
        /// <summary>
        /// AcceptTimeStr, ExecutionTimeStr and ExecutionTimeModifiedStr are IsIgnore, so they are
        /// never stored, and FreeSql never fills them on read.
        /// </summary>
        [Column(IsIgnore = true)]
        public string AcceptTimeStr { get; set; }
        public string AccessoryCode { get; set; }
        public string AccessoryName { get; set; }
        public string DeviceCode { get; set; }
        public string DeviceName { get; set; }
        public string ExecutionRemark { get; set; }
        public string ExecutionResult { get; set; }
        public DateTime? ExecutionTime { get; set; }
        [Column(IsIgnore = true)]
        public string ExecutionTimeStr { get; set; }
        /// <summary>
        /// This is a column separate from ExecutionTime, so the first and the modified time are
        /// both kept as nullable values.
        /// </summary>
        public DateTime? ExecutionTimeModified { get; set; }
        [Column(IsIgnore = true)]
        public string ExecutionTimeModifiedStr { get; set; }
        public string Executor { get; set; }
        public string ExecutorCode { get; set; }
        public string ExecutorCodeModified { get; set; }
        public string ExecutorModified { get; set; }
        public string Items { get; set; }
        public string PlanCode { get; set; }
    }
}
