/*
 * Maps Production_Return_Detail lines, each one product with unit and quantity, carrying the
 * ReturnCode string and an integer MainId that is 0 unless set.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    [Table(Name = "Production_Return_Detail")]
    public class Production_Return_Detail
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public int MainId { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public decimal? Qty { get; set; }
        public string ReturnCode { get; set; }
        public string ReturnUser { get; set; }
        public string Unit { get; set; }
    }
}
