/*
 * Maps the ProductionPlan_Info table through FreeSql. A row holds the plan code, BOM and product
 * references, planned, production and finished quantities, a planned time window, and nullable
 * min/max bounds for capacity, resistance and voltage.
 */
using FreeSql.DataAnnotations;
using System;

namespace Model
{
    //生产计划表
    [Table(Name = "ProductionPlan_Info")]
    public class ProductionPlan_Info
    {
        public DateTime? addtime { get; set; }

        public string adduser { get; set; }

        public string BOMCode { get; set; }

        public int? BOMId { get; set; }

        public string BOMName { get; set; }

        public string BOMVersion { get; set; }

        public string BatchCode { get; set; }

        /// <summary>
        /// Each _max/_min pair is nullable, so null means no bound was recorded, which is distinct
        /// from a bound of 0.
        /// </summary>
        public double? capacity_max { get; set; }

        public double? capacity_min { get; set; }

        /// <summary>
        /// id is an identity column, so the database assigns it on insert.
        /// </summary>
        [Column(IsIdentity = true)]
        public int id { get; set; }

        public string modelcode { get; set; }

        public string modelname { get; set; }

        public DateTime? PlanFinish_Time { get; set; }

        public DateTime? PlanStart_Time { get; set; }

        public string PlanUnit { get; set; }

        /// <summary>
        /// ProdFinish_Qty, Production_Qty and ProductionPlan_Qty are independent nullable counts.
        /// This class computes none of them from the others.
        /// </summary>
        public int? ProdFinish_Qty { get; set; }

        public string ProductCode { get; set; }

        public int? Production_Qty { get; set; }

        public string ProductionPlan_Code { get; set; }

        public int? ProductionPlan_Qty { get; set; }

        public string ProductName { get; set; }

        public string remark { get; set; }

        public double? resistance_max { get; set; }

        public double? resistance_min { get; set; }

        /// <summary>
        /// 1:新建；2:生产中；3:已完成
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// updatetime and updateuser are nullable and stay null until a row is first updated.
        /// </summary>
        public DateTime? updatetime { get; set; }

        public string updateuser { get; set; }

        public double? voltage_max { get; set; }

        public double? voltage_min { get; set; }
    }
}
