/*
 * FreeSql entity for one item row of an inspection standard. It links to its standard only through
 * the ISCode string, with no navigation property declared.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 检验标准详细
    /// </summary>
    [Table(Name = "QualityInspectionStandardDetailInfo")]
    public class QualityInspectionStandardDetailInfo
    {

        /// <summary>
        /// 明细编码(扫描条码保存用)
        /// </summary>		
        [Column(IsIdentity = true, IsPrimary = true)]
        public int DetailID
        {
            // As the identity primary key, this value is generated by the database on insert.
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
        /// 检验标准编码
        /// </summary>		
        public string ISCode
        {
            get;
            set;
        }
        /// <summary>
        /// 到位：0：检验项目 1：监控项目
        /// </summary>		
        public int ISItemType
        {
            // A plain int, so an unset type is 0, the value the comment above gives for an
            // inspection item.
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
        /// MaxValue and MinValue are non-nullable, so a new object holds 0 for both until they are
        /// set.
        /// </summary>
        public decimal MaxValue
        {
            get;
            set;
        }
        public decimal MinValue
        {
            get;
            set;
        }
        /// <summary>
        /// 序号（从小到大取数）
        /// </summary>		
        public int SNO
        {
            get;
            set;
        }

    }
}
