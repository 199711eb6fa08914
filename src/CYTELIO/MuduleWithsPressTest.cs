/*
 * Maps one record of the MuduleWithsPressTest table for FreeSql. A record holds identifying codes,
 * a creation time, DCW and IR settings, and positive and negative readings with their limits.
 * Numeric fields are nullable decimal rather than double, so values keep exact decimal digits and
 * may be null.
 */
using FreeSql.DataAnnotations;
using System;

namespace CYTELIO
{
    [Table(Name = "MuduleWithsPressTest")]
    public class MuduleWithsPressTest
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int ID { get; set; }
        public string BarCode { get; set; }
        public string BatchCode { get; set; }
        public DateTime? CreationTime { get; set; }
        /// <summary>
        /// IsIgnore keeps CreationTimeStr out of reads and writes; only CreationTime is stored.
        /// </summary>
        [Column(IsIgnore = true)]
        public string CreationTimeStr { get; set; }
        public decimal? DCWTestTime { get; set; }
        public decimal? DCWVolMax { get; set; }
        public decimal? DCWVolMin { get; set; }
        public decimal? DCWVolOffset { get; set; }
        public decimal? DCWVolUpTime { get; set; }
        public string Gear { get; set; }
        public string GearTips { get; set; }
        public decimal? IRMax { get; set; }
        public decimal? IRMin { get; set; }
        public decimal? IRTestTime { get; set; }
        public decimal? IRVolMax { get; set; }
        public decimal? IRVolMin { get; set; }
        public decimal? IRVolOffSet { get; set; }
        public decimal? IRVolUpTime { get; set; }
        public decimal? LCMax { get; set; }
        public decimal? LCMin { get; set; }
        public string ModelCode { get; set; }
        public string MuduleCode { get; set; }
        /// <summary>
        /// Readings come in Negative and Positive pairs for DCW voltage, IR, IR voltage and LC, and
        /// each quantity has one shared Max and Min stored beside the pair.
        /// </summary>
        public decimal? NegativeDCWVol { get; set; }
        public decimal? NegativeIR { get; set; }
        public decimal? NegativeIRVol { get; set; }
        public decimal? NegativeLC { get; set; }
        public decimal? PositiveDCWVol { get; set; }
        public decimal? PositiveIR { get; set; }
        public decimal? PositiveIRVol { get; set; }
        public decimal? PositiveLC { get; set; }
        public string ProductCode { get; set; }
        public string Production_Code { get; set; }
    }


}
