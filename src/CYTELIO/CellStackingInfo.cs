/*
 * Maps one row of the CellStackingInfo table through FreeSql. Each row is one stacking record for
 * a module barcode, with barcode count, length, pressure, process, product and operator.
 */
using System;
using FreeSql.DataAnnotations;

namespace CYTELIO
{
    [Table(Name = "CellStackingInfo")]
    public class CellStackingInfo
    {
        /// <summary>
        /// The key property here is lower-case id, unlike the other entities, so queries must use
        /// this exact name.
        /// </summary>
        [Column(IsIdentity = true, IsPrimary = true)]
        public int id { get; set; }
        /// <summary>
        /// BarCodeCount, Length and Pressure are nullable, so rows can be saved without these
        /// measurements.
        /// </summary>
        public int? BarCodeCount { get; set; }
        public string BatchCode { get; set; }
        public DateTime? CreationTime { get; set; }
        public double? Length { get; set; }
        public string ModelCode { get; set; }
        public string ModelName { get; set; }
        public string ModuleBarCode { get; set; }
        public double? Pressure { get; set; }
        public string ProcessCode { get; set; }
        public string ProcessName { get; set; }
        public string ProductCode { get; set; }
        public string Production_Code { get; set; }
        public string ProductName { get; set; }
        public string Types { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
    }
}
