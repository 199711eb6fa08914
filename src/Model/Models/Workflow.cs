using CYTELIO.Models;
using System;

namespace Model.Models
{
    /// <summary>
    /// Workflow header. Only the members marked with the Model attribute carry a display caption.
    /// </summary>
    public class Workflow : BaseModel
    {        

        /// <summary>
        /// Id carries no column attribute here, so any key mapping comes from BaseModel or from
        /// convention.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 流程编码
        /// </summary>
         [CYTELIO.Model("流程编码", false)]
        public string WorkflowCode { get; set; }
        /// <summary>
        /// 流程名称
        /// </summary>
        [CYTELIO.Model("流程名称", false)]
        public string WorkflowName { get; set; }
        /// <summary>
        /// 流程状态
        /// </summary>
        public Boolean WorkflowStatus { get; set; }
        /// <summary>
        /// 创建人Id
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 创建人姓名
        /// </summary>
        [CYTELIO.Model("创建人", false)]
        public string CreateUserName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [CYTELIO.Model("创建时间", false)]
        public DateTime CreateDateTime { get; set; }
        /// <summary>
        /// 修改人Id
        /// </summary>
        public string UpdateUserId { get; set; }
        /// <summary>
        /// 修改人姓名
        /// </summary>
        [CYTELIO.Model("修改人", false)]
        public string UpdateUserName { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [CYTELIO.Model("修改时间", false)]
        public DateTime? UpdateDateTime { get; set; }
    }
}
