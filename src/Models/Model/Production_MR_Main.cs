/*
 * FreeSql entity for the Production_MR_Main table. Apart from Id, each property maps by its own
 * name to a column, with no extra attributes.
 */
using System;
using FreeSql.DataAnnotations;

namespace Models.Model
{
    [Table(Name = "Production_MR_Main")]
    public class Production_MR_Main
    {
        /// <summary>
        /// The database assigns Id on insert, so new objects can leave it at 0 before saving.
        /// </summary>
        [Column(IsIdentity = true,IsPrimary =true)]
        public int Id { get; set; }

        /// <summary>
        /// BOM编码
        /// </summary>		
        public string BOMCode
        {
            get;
            set;
        }
        /// <summary>
        /// BOM名称
        /// </summary>		
        public string BOMName
        {
            get;
            set;
        }
        /// <summary>
        /// BOM版本
        /// </summary>		
        public string BOMVersion
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a row with no creation time loads as null rather than as a default date.
        /// </summary>
        public DateTime? CreateTime
        {
            get;
            set;
        }
        public string CreateUser
        {
            get;
            set;
        }
        /// <summary>
        /// 生产退料单号
        /// </summary>		
        public string MRCode
        {
            get;
            set;
        }
        /// <summary>
        /// 生产时间
        /// </summary>		
        public DateTime? MRTime
        {
            get;
            set;
        }
        /// <summary>
        /// 生产批次
        /// </summary>		
        public string Production_Code
        {
            get;
            set;
        }
        /// <summary>
        /// 生产数量
        /// </summary>		
        public decimal? Production_Qty
        {
            // Nullable decimal, so an unset quantity stays null instead of 0 and can be told apart
            // from a real zero.
            get;
            set;
        }
        /// <summary>
        /// 生产计划
        /// </summary>		
        public string ProductionPlan_Code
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
        public string State
        {
            // State and MRState are free strings, and nothing in this class limits their values.
            get;
            set;
        }
        /// <summary>
        /// 退料状态
        /// </summary>		
        public string MRState
        {
            get;
            set;
        }

    }
}
