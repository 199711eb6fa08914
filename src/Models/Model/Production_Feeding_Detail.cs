/*
 * Maps Production_Feeding_Detail lines, each one product with needed and actual quantity, unit,
 * batch, warehouse and location codes and names, and FeedingUser.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    [Table(Name = "Production_Feeding_Detail")]
    public class Production_Feeding_Detail
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string BatchNo { get; set; }
        public string FeedingCode { get; set; }
        public string FeedingUser { get; set; }
        public string Floor { get; set; }
        /// <summary>
        /// MainId is a plain int with no navigation attribute, so it is 0 unless set. The
        /// FeedingCode string is carried alongside it.
        /// </summary>
        public int MainId { get; set; }
        public decimal? NeedQty { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public decimal? Qty { get; set; }
        public int? StoreMaterialId { get; set; }
        public string Unit { get; set; }
        public string WhBCode { get; set; }
        public string WhBName { get; set; }
        public string WhCode { get; set; }
        public string WhName { get; set; }
    }
}
