/*
 * FreeSql entity for the Production_Return header. Each row is a record named by ReturnCode,
 * holding production order, plan and BOM references, ISCode and ISName, quality type, times,
 * remark and state.
 */
using FreeSql.DataAnnotations;
using System;

namespace Models.Model
{
    [Table(Name = "Production_Return")]
    public class Production_Return
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string BOMCode { get; set; }
        public string BOMName { get; set; }
        public string BOMVersion { get; set; }
        public DateTime? CreateTime { get; set; }
        public string CreateUser { get; set; }
        public string ISCode { get; set; }
        public string ISName { get; set; }
        public string Production_Code { get; set; }
        /// <summary>
        /// This is a nullable decimal, so an unknown production quantity stays null in the column.
        /// </summary>
        public decimal? Production_Qty { get; set; }
        public string ProductionPlan_Code { get; set; }
        public string QualityType { get; set; }
        public string Remark { get; set; }
        public string ReturnCode { get; set; }
        public DateTime? ReturnTime { get; set; }
        public string State { get; set; }
    }
}
