/*
 * Maps Production_MR_Detail lines laid out like the feeding detail: product, needed and actual
 * quantity, unit, warehouse, location, batch, StoreMaterialId and MRUser.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    [Table(Name = "Production_MR_Detail")]
    public class Production_MR_Detail
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public int MainId { get; set; }
        public string Floor { get; set; }
        public string MRCode { get; set; }
        public string MRUser { get; set; }
        public decimal? NeedQty { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public decimal? Qty { get; set; }
        public string Unit { get; set; }
        public string WhBCode { get; set; }
        public string WhBName { get; set; }
        public string WhCode { get; set; }
        public string WhName { get; set; }
        /// <summary>
        /// This is nullable, so a line may carry no StoreMaterialId, while MainId above is
        /// non-nullable and reads 0 when unset.
        /// </summary>
        public int? StoreMaterialId { get; set; }
        public string BatchNo { get; set; }
    }
}
