using FreeSql.DataAnnotations;
using System;

namespace Models.Model
{
    /// <summary>
    /// 工艺流程明细
    /// </summary>	
    [Table(Name = "Workmanship_Process_StandardDetailInfo")]
    public class Workmanship_Process_StandardDetailInfo
    {
        /// <summary>
        /// ID
        /// </summary>		
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id
        {
            get;
            set;
        }
        /// <summary>
        /// 编码类型  [" 性能","板厚","支架"]
        /// </summary>		
        public string CodeType
        {
            get;
            set;
        }
        /// <summary>
        /// 最大值
        /// </summary>		
        public double? MaxValue
        {
            get;
            set;
        }
        /// <summary>
        /// 最小值
        /// </summary>		
        public double? MinValue
        {
            get;
            set;
        }
        /// <summary>
        /// 名称
        /// </summary>		
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 父级Id
        /// </summary>		
        public int ProcessID
        {
            get;
            set;
        }
        /// <summary>
        /// 值文本
        /// </summary>		
        public string TextValue
        {
            get;
            set;
        }
        /// <summary>
        /// 类型     1：左电极角度  2：右电极角度  3：   4：
        /// </summary>		
        public int Type
        {
            get;
            set;
        }
        /// <summary>
        /// 版本
        /// </summary>		
        public int Version
        {
            get;
            set;
        }
        /// <summary>
        /// 工艺编码
        /// </summary>		
        public string WorkmanshipCode
        {
            get;
            set;
        }
    }
}
