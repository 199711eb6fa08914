using System;
using FreeSql.DataAnnotations;

namespace Models
{
    /// <summary>
    /// Material stock record keyed by an identity StoreMaterialID.
    /// </summary>
    [Table(Name = "StoreMaterialInfo")]
    public class StoreMaterialInfo
    {
        /// <summary>
        /// ID，自增
        /// </summary>
        [Column(IsIdentity = true, IsPrimary = true)]
        public int StoreMaterialID { get; set; }

        /// <summary>
        /// 物料码
        /// </summary>
        public  string BarCode {get;set;}

        /// <summary>
        /// 校验条码
        /// </summary>
        public  string CheckCode {get;set;}

        /// <summary>
        /// 创建人
        /// </summary>
        public  string CreatedBy {get;set;}

        /// <summary>
        /// 创建日期
        /// </summary>
        public  DateTime CreatedDate {get;set;}

        /// <summary>
        /// 供应商编码
        /// </summary>
        public  string CustCode {get;set;}

        /// <summary>
        /// 供应商名称
        /// </summary>
        public  string CustName {get;set;}

        /// <summary>
        ///有效日期
        /// </summary>
        public  DateTime EffectiveDate {get;set;}

        /// <summary>
        /// 修改人
        /// </summary>
        public  string ModifiedBy {get;set;}

        /// <summary>
        /// 修改日期
        /// </summary>
        public  DateTime ModifiedDate {get;set;}

        /// <summary>
        /// 存储位id
        /// </summary>
        public  string PlaceID {get;set;}

        /// <summary>
        /// 存储位名称
        /// </summary>
        public  string PlaceName {get;set;}

        /// <summary>
        /// 物料批次编号
        /// </summary>
        public  string PMBatchNo {get;set;}

        /// <summary>
        /// 物料ID
        /// </summary>
        public  string PMID {get;set;}

        /// <summary>
        /// 物料名称
        /// </summary>
        public  string PMName {get;set;}

        /// <summary>
        /// 物料编码
        /// </summary>
        public  string PMNo {get;set;}

        /// <summary>
        /// 物料数量
        /// </summary>
        public  decimal PMNum {get;set;}

        /// <summary>
        /// 物料简称
        /// </summary>
        public  string PMSName {get;set;}

        /// <summary>
        /// 生产日期
        /// </summary>
        public  DateTime ProduceDate {get;set;}

        /// <summary>
        /// 质量等级id
        /// </summary>
        public  string QualityID {get;set;}

        /// <summary>
        /// 备注
        /// </summary>
        public  string Remarks {get;set;}

        /// <summary>
        /// 状态
        /// </summary>
        public  int State {get;set;}

        /// <summary>
        /// 工程料号
        /// </summary>
        public  string StyleNo {get;set;}

        /// <summary>
        /// 单位编码
        /// </summary>
        public  string UnitCode {get;set;}

        /// <summary>
        /// 单位id
        /// </summary>
        public  string UnitId {get;set;}

        /// <summary>
        /// 单位名称
        /// </summary>
        public  string UnitName {get;set;}

        /// <summary>
        /// 入库数量
        /// </summary>
        public  decimal WarehousingNum {get;set;}

        /// <summary>
        /// 仓库ID
        /// </summary>
        public  string WareID {get;set;}

        /// <summary>
        /// 仓库名称
        /// </summary>
        public  string WareName {get;set;}


        /// <summary>
        /// 锁定数量
        /// </summary>
        public decimal? QtyLock { get; set; }
    }
}
