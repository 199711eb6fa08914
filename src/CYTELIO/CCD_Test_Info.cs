/*
 * Maps one row of the CCD_Test_Info table through FreeSql. Each row is one weld inspection result,
 * tied to a batch, module, process and product, with a result, an image path and welding
 * measurements. Id is the identity primary key, and CreationTimeStr is not stored.
 */
using System;
using FreeSql.DataAnnotations;

namespace CYTELIO
{
    [Table(Name = "CCD_Test_Info")]
    public class CCD_Test_Info
    {
        [Column(IsPrimary = true, IsIdentity = true)]
        public int Id { get; set; }
        public string BatchCode { get; set; }
        public string BayPoleWeldingPoints { get; set; }
        public DateTime? CreationTime { get; set; }
        /// <summary>
        /// This is excluded from the table, so a caller must fill it from CreationTime whenever a
        /// text form is needed.
        /// </summary>
        [Column(IsIgnore = true)]
        public string CreationTimeStr { get; set; }
        public string ImgUrl { get; set; }
        public string ModelCode { get; set; }
        public string ModelName { get; set; }
        public string ModuleCode { get; set; }
        public string ProcessCode { get; set; }
        public string ProcessName { get; set; }
        public string ProductCode { get; set; }
        public string Production_Code { get; set; }
        public string ProductName { get; set; }
        public string Result { get; set; }
        public string ResultInfo { get; set; }
        public string ResultType { get; set; }
        /// <summary>
        /// The welding measurements from here down are held as strings, so no numeric checks or
        /// conversions happen at this layer.
        /// </summary>
        public string WeldingArea { get; set; }
        public string WeldingCollapseDiameter { get; set; }
        public string WeldingGap { get; set; }
        public string WeldingHoleDiameter { get; set; }
        public string WeldingOffset { get; set; }
        public string WeldingReinforcement { get; set; }
        public string WeldingWidth { get; set; }

    }
}
