/*
 * FreeSql entity for the Production_Feeding header. Each row is a feeding record named by
 * FeedingCode, carrying production order, plan and BOM references, quantity, times and two
 * separate state strings.
 */
using FreeSql.DataAnnotations;
using System;

namespace Models.Model
{
    [Table(Name = "Production_Feeding")]
    public class Production_Feeding
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string BOMCode { get; set; }
        public string BOMName { get; set; }
        public string BOMVersion { get; set; }
        public DateTime? CreateTime { get; set; }
        public string CreateUser { get; set; }
        public string FeedingCode { get; set; }
        public string FeedingState { get; set; }
        public DateTime? FeedingTime { get; set; }
        public string Production_Code { get; set; }
        /// <summary>
        /// decimal? maps to a nullable column, so a missing quantity stays null rather than 0.
        /// </summary>
        public decimal? Production_Qty { get; set; }
        public string ProductionPlan_Code { get; set; }
        public string Remark { get; set; }
        public string State { get; set; }
    }
}
