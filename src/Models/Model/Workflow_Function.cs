/*
 * FreeSql entity for Workflow_Function: an auto-increment key plus a function code and name paired
 * with a workflow code and name.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 功能流程绑定
    /// </summary>
    [Table(Name = "Workflow_Function")]
    public class Workflow_Function
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string FunctionCode { get; set; }
        public string FunctionName { get; set; }
        public string WorkflowCode { get; set; }
        public string WorkflowName { get; set; }
    }
}
