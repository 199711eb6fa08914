using System;
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 输入和修改检验单
    /// </summary>
    [Table(Name = "QualityTestingInfo")]
    public class QualityTestingInfo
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
        /// 检验设备名称
        /// </summary>		
        public string DeviceName
        {
            get;
            set;
        }
        /// <summary>
        /// 检验设备编号
        /// </summary>		
        public string DeviceNo
        {
            get;
            set;
        }
        /// <summary>
        /// 检验设备类型
        /// </summary>		
        public string DeviceTypeId
        {
            get;
            set;
        }
        /// <summary>
        /// 审核备注
        /// </summary>		
        public string ExamineRemarks
        {
            get;
            set;
        }
        /// <summary>
        /// 计算公式编码
        /// </summary>		
        public string FormulaID
        {
            get;
            set;
        }
        /// <summary>
        /// IsCharging
        /// </summary>		
        public double? IsCharging
        {
            get;
            set;
        }
        /// <summary>
        /// 检验标准编码
        /// </summary>		
        public string ISCode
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
        /// 物料类型
        /// </summary>		
        public string IsPmTypes
        {
            get;
            set;
        }
        /// <summary>
        /// 工单号
        /// </summary>		
        public string OrderCode
        {
            get;
            set;
        }
        /// <summary>
        /// 盘点码
        /// </summary>		
        public string PanCode
        {
            get;
            set;
        }
        /// <summary>
        /// 质检状态（进货检验）
        /// </summary>		
        public string QCType
        {
            get;
            set;
        }
        /// <summary>
        /// 申请时间
        /// </summary>		
        public DateTime? QualityApplyDate
        {
            get;
            set;
        }
        /// <summary>
        /// 申请人
        /// </summary>		
        public string QualityApplyPersonnel
        {
            get;
            set;
        }
        /// <summary>
        /// 审核时间
        /// </summary>		
        public DateTime? QualityApprovalDate
        {
            get;
            set;
        }
        /// <summary>
        /// 审核人
        /// </summary>		
        public string QualityApprovalPersonnel
        {
            get;
            set;
        }
        /// <summary>
        /// 审核状态
        /// </summary>		
        public string QualityApprovalState
        {
            get;
            set;
        }
        /// <summary>
        /// 质检日期
        /// </summary>		
        public DateTime? QualityDate
        {
            get;
            set;
        }
        /// <summary>
        /// 质检编码
        /// </summary>		
        public string QualityID
        {
            get;
            set;
        }
        /// <summary>
        /// 质检方式
        /// </summary>		
        public string QualityMode
        {
            get;
            set;
        }
        /// <summary>
        /// 质检单号
        /// </summary>		
        public string QualityName
        {
            get;
            set;
        }
        /// <summary>
        /// 质检人
        /// </summary>		
        public string QualityPersonnel
        {
            get;
            set;
        }
        /// <summary>
        /// 质检备注
        /// </summary>		
        public string QualityRemarks
        {
            get;
            set;
        }
        /// <summary>
        /// 质检状态
        /// </summary>		
        public string QualityState
        {
            get;
            set;
        }
        /// <summary>
        /// 质检类型
        /// </summary>		
        public string QualityType
        {
            get;
            set;
        }
        /// <summary>
        /// 质检类型编号
        /// </summary>		
        public double? QualityTypeID
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>		
        public string Remarks
        {
            get;
            set;
        }
        /// <summary>
        /// 状态
        /// </summary>		
        public string Staus
        {
            get;
            set;
        }
        /// <summary>
        /// 任务编号
        /// </summary>		
        public string TaskCode
        {
            get;
            set;
        }
        /// <summary>
        /// Types
        /// </summary>		
        public double? Types
        {
            get;
            set;
        }
        /// <summary>
        /// 业务单Id
        /// </summary>		
        public int? Bussiness_Id
        {
            get;
            set;
        }


    }
}
