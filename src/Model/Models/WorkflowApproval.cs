using System;

namespace Model.Models
{
    /// <summary>
    /// Approval record for one node of a workflow, tied to a bill by BillCode.
    /// </summary>
    public class WorkflowApproval
    {        
        /// <summary>
        /// Non-nullable fields such as ApproveTime and IsApproved hold their defaults until the
        /// approval is recorded.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 流程编码
        /// </summary>
        public string WorkflowCode { get; set; }
        /// <summary>
        /// 业务的单据编码
        /// </summary>
        public string BillCode { get; set; }
        /// <summary>
        ///审批人Id
        /// </summary>
        public string ApproverId { get; set; }
        /// <summary>
        /// 部门Id
        /// </summary>
        public int DepartmentId { get; set; }
        /// <summary>
        /// 节点编号
        /// </summary>
        public int NodeNumber { get; set; }
        /// <summary>
        /// 审批结果   审批不通过的前提，就必须大于1个选项，因为有同意和不同意选项
        /// </summary>
         public string ApproveResult { get; set; }
        /// <summary>
        /// 审批备注
        /// </summary>
        public string ApproveRemark { get; set; }
        /// <summary>
        /// 驳回次数
        /// </summary>
        public int RejectTimes { get; set; }
        /// <summary>
        /// 审批日期
        /// </summary>
        public DateTime ApproveTime { get; set; }
        /// <summary>
        /// 是否已经审批 false:未审批 true:已审批
        /// </summary>
        public bool IsApproved { get; set; }
        /// <summary>
        ///审批人姓名
        /// </summary>
        public string Approver { get; set; }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string Department { get; set; }
        /// <summary>
        /// 流程名称
        /// </summary>
        public string WorkflowName { get; set; }
         /// <summary>
         /// The selected option's code and name, drawn from the node's option lists.
         /// </summary>
         public string ApproveResultOptionsCode { get; set; }
         public string ApproveResultOptionsName { get; set; }
        /// <summary>
        /// 是否驳回，默认false
        /// </summary>
        public bool IsReject { get; set; }


    }
}
