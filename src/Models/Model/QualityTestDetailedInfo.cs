using System;
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 输入和修改详细
    /// </summary>
    [Table(Name = "QualityTestDetailedInfo")]
    public class QualityTestDetailedInfo
    {
        /// <summary>
        /// 自动编号
        /// </summary>		
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// 指示项目要求
        /// </summary>		
        public string IndexReq
        {
            get;
            set;
        }
        /// <summary>
        /// 检验设备
        /// </summary>		
        public string InsDevice
        {
            get;
            set;
        }
        /// <summary>
        /// 到位1：检验项目 2：监控项目
        /// </summary>		
        public int? ISItemType
        {
            get;
            set;
        }
        /// <summary>
        /// 项目名称
        /// </summary>		
        public string ItemName
        {
            get;
            set;
        }
        /// <summary>
        /// MaxValue
        /// </summary>		
        public decimal? MaxValue
        {
            get;
            set;
        }
        /// <summary>
        /// MinValue
        /// </summary>		
        public decimal? MinValue
        {
            get;
            set;
        }
        /// <summary>
        /// 条码单号
        /// </summary>		
        public string OrderCode
        {
            get;
            set;
        }
        /// <summary>
        /// 质检时间
        /// </summary>		
        public DateTime? QualityDateTime
        {
            get;
            set;
        }
        /// <summary>
        /// 明细编码(扫描条码保存用)
        /// </summary>		
        public string QualityDetailedID
        {
            get;
            set;
        }
        /// <summary>
        /// 检验编号
        /// </summary>		
        public string QualityID
        {
            get;
            set;
        }
        /// <summary>
        /// 质检结果
        /// </summary>		
        public string QualityResult
        {
            get;
            set;
        }
        /// <summary>
        /// QualityValue
        /// </summary>		
        public string QualityValue
        {
            get;
            set;
        }
        /// <summary>
        /// 参考值
        /// </summary>		
        public string ReferenceValue
        {
            get;
            set;
        }
        /// <summary>
        /// 序号（从小到大取数）
        /// </summary>		
        public int? SNO
        {
            get;
            set;
        }

    }
}
