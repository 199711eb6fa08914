using CYTELIO.Models;

namespace Model.Models
{
    /// <summary>
    /// Approval node definition, found by WorkflowCode together with NodeNumber.
    /// </summary>
    public class WorkflowNode : BaseModel
    {
        public int Id { get; set; }
        /// <summary>
        /// 流程编码
        /// </summary>
        public string WorkflowCode { get; set; }
        /// <summary>
        /// 流程名称
        /// </summary>
        public string WorkflowName { get; set; }
        /// <summary>
        /// 节点编号
        /// </summary>
        public int NodeNumber { get; set; }
        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }
        /// <summary>
        /// 审批人Id
        /// </summary>
        public string ApproverId { get; set; }
        /// <summary>
        /// 部门Id
        /// </summary>
        public int DepartmentId { get; set; }
        /// <summary>
        /// 审批人姓名
        /// </summary>
        public string Approver { get; set; }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string Department { get; set; }
        /// <summary>
        /// 审批结果选项编码   最后的分隔符
        /// </summary>
        public string ApproveResultOptionsCode { get; set; }
        /// <summary>
        /// 审批结果选项姓名   最后的分隔符
        /// </summary>
        public string ApproveResultOptionsName { get; set; }
    }
}
