/*
 * FreeSql entity for the QualityInspectionStandardInfo table, keyed by the ISCode string. It holds
 * audit fields and two display date strings that are not mapped to columns.
 */
using System;
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 搜索检验标准
    /// </summary>
    [Table(Name = "QualityInspectionStandardInfo")]
    public class QualityInspectionStandardInfo
    {
        /// <summary>
        /// 检验标准编码
        /// </summary>		
        [Column(IsPrimary = true)]
        public string ISCode
        {
            // ISCode is a primary key without identity, so the caller must set a unique value
            // before insert.
            get;
            set;
        }

        /// <summary>
        /// CreatedBy
        /// </summary>		
        public string CreatedBy
        {
            get;
            set;
        }
        /// <summary>
        /// CreatedDate
        /// </summary>		
        public DateTime CreatedDate
        {
            // Non-nullable, so an unset value is DateTime.MinValue, unlike the nullable
            // ModifiedDate.
            get;
            set;
        }
        /// <summary>
        /// 执行标准
        /// </summary>		
        public string ExecutiveStandard
        {
            get;
            set;
        }
        /// <summary>
        /// 检验标准名称
        /// </summary>		
        public string ISName
        {
            get;
            set;
        }
        /// <summary>
        /// 检验标准类型
        /// </summary>		
        public int ISTypeId
        {
            // A plain int, so an unset type is 0.
            get;
            set;
        }
        /// <summary>
        /// ModifiedBy
        /// </summary>		
        public string ModifiedBy
        {
            get;
            set;
        }
        /// <summary>
        /// ModifiedDate
        /// </summary>		
        public DateTime? ModifiedDate
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>		
        public string Remark
        {
            get;
            set;
        }
        /// <summary>
        /// 状态
        /// </summary>		
        public string Status
        {
            get;
            set;
        }

        /// <summary>
        /// IsIgnore keeps FreeSql from reading or writing these strings, and nothing in this class
        /// fills them from CreatedDate or ModifiedDate.
        /// </summary>
        [Column(IsIgnore =true)]
        public string CreatedDateStr { get; set; }
        [Column(IsIgnore = true)]
        public string ModifiedDateStr { get; set; }
    }
}
