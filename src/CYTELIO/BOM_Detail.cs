/*
 * Maps one row of the BOM_Detail table through FreeSql. Each row is a product line within a BOM,
 * with its quantity and unit. Id is the identity primary key, and Type is kept in memory only,
 * never stored.
 */
using FreeSql.DataAnnotations;

namespace CYTELIO
{
    [Table(Name = "BOM_Detail")]
    public class BOM_Detail
    {
        [Column(IsPrimary = true, IsIdentity = true)]
        public int Id { get; set; }
        /// <summary>
        /// Together with BOMId, this repeats the parent BOM's code.
        /// </summary>
        public string BOMCode { get; set; }
        public int BOMId { get; set; }
        public string BOMName { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public decimal? Qty { get; set; }
        public string Unit { get; set; }
        public string PackageSpecification { get; set; }
        /// <summary>
        /// This is nullable, so a line with no value here has no nested BOM linked to it.
        /// </summary>
        public int? ChidrenBomId { get; set; }
        [Column(IsIgnore = true)]
        public string Type { get; set; }

    }
}
