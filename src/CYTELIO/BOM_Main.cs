/*
 * Maps one row of the BOM_Main table through FreeSql. It is the BOM header, which BOM_Detail rows
 * refer to by BOMId and BOMCode. Id is the identity primary key. CreateDate is required, while
 * UpdateDate stays null until the record is changed.
 */
using System;
using FreeSql.DataAnnotations;

namespace CYTELIO
{
    [Table(Name = "BOM_Main")]
    public class BOM_Main
    {
        [Column(IsPrimary = true, IsIdentity = true)]
        public int Id { get; set; }
        public string BOMCode { get; set; }
        public string BOMName { get; set; }
        public DateTime CreateDate { get; set; }
        public string CreateUser { get; set; }
        public string Memo { get; set; }
        public string State { get; set; }
        public DateTime? UpdateDate { get; set; }
        public string UpdateUser { get; set; }
        public string Version { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
    }
}
