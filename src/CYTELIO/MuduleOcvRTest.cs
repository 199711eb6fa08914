/*
 * Maps one record of the MuduleOcvRTest table for FreeSql. A record holds identifying codes, a
 * creation time, 26 numbered groups of voltage, resistance and text result, overall totals, and
 * Max, Min and OffSet values stored beside them. Every numeric field is a nullable double, so a
 * record can leave any reading or limit empty instead of holding zero. The class only holds data:
 * nothing here checks a reading against its limits or fills in the result strings.
 */
using FreeSql.DataAnnotations;
using System;

namespace CYTELIO
{
    [Table(Name = "MuduleOcvRTest")]
    public class MuduleOcvRTest
    {
        /// <summary>
        /// ID is the identity primary key, so the database generates its value on insert.
        /// </summary>
        [Column(IsIdentity = true, IsPrimary = true)]
        public int ID { get; set; }
        public string BarCode { get; set; }
        public string BatchCode { get; set; }
        public DateTime? CreationTime { get; set; }
        /// <summary>
        /// IsIgnore means FreeSql neither reads nor writes CreationTimeStr; it holds only text set
        /// in code, and CreationTime is the stored column.
        /// </summary>
        [Column(IsIgnore = true)]
        public string CreationTimeStr { get; set; }
        public string Gear { get; set; }
        public string GearTips { get; set; }
        public string ModelCode { get; set; }
        public string MuduleCode { get; set; }
        public string ProductCode { get; set; }
        public string Production_Code { get; set; }
        /// <summary>
        /// Res1 to Res26 are declared in name order, not numeric order, so Res10 comes before Res2.
        /// Take the number from the name, not from the position.
        /// </summary>
        public double? Res1 { get; set; }
        public double? Res10 { get; set; }
        public double? Res11 { get; set; }
        public double? Res12 { get; set; }
        public double? Res13 { get; set; }
        public double? Res14 { get; set; }
        public double? Res15 { get; set; }
        public double? Res16 { get; set; }
        public double? Res17 { get; set; }
        public double? Res18 { get; set; }
        public double? Res19 { get; set; }
        public double? Res2 { get; set; }
        public double? Res20 { get; set; }
        public double? Res21 { get; set; }
        public double? Res22 { get; set; }
        public double? Res23 { get; set; }
        public double? Res24 { get; set; }
        public double? Res25 { get; set; }
        public double? Res26 { get; set; }
        public double? Res3 { get; set; }
        public double? Res4 { get; set; }
        public double? Res5 { get; set; }
        public double? Res6 { get; set; }
        public double? Res7 { get; set; }
        public double? Res8 { get; set; }
        public double? Res9 { get; set; }
        /// <summary>
        /// ResMax, ResMin and ResOffSet have no number, so each is stored once per record rather
        /// than once per Res field.
        /// </summary>
        public double? ResMax { get; set; }
        public double? ResMin { get; set; }
        public double? ResOffSet { get; set; }
        /// <summary>
        /// Result1 to Result26 are strings, not flags, so any text can be stored. Like the Res
        /// fields, they are declared in name order.
        /// </summary>
        public string Result1 { get; set; }
        public string Result10 { get; set; }
        public string Result11 { get; set; }
        public string Result12 { get; set; }
        public string Result13 { get; set; }
        public string Result14 { get; set; }
        public string Result15 { get; set; }
        public string Result16 { get; set; }
        public string Result17 { get; set; }
        public string Result18 { get; set; }
        public string Result19 { get; set; }
        public string Result2 { get; set; }
        public string Result20 { get; set; }
        public string Result21 { get; set; }
        public string Result22 { get; set; }
        public string Result23 { get; set; }
        public string Result24 { get; set; }
        public string Result25 { get; set; }
        public string Result26 { get; set; }
        public string Result3 { get; set; }
        public string Result4 { get; set; }
        public string Result5 { get; set; }
        public string Result6 { get; set; }
        public string Result7 { get; set; }
        public string Result8 { get; set; }
        public string Result9 { get; set; }
        /// <summary>
        /// The Total fields hold one resistance value and one voltage value for the whole record,
        /// each with its own Max, Min and OffSet.
        /// </summary>
        public double? TotalRes { get; set; }
        public double? TotalResMax { get; set; }
        public double? TotalResMin { get; set; }
        public double? TotalResOffSet { get; set; }
        public double? TotalVol { get; set; }
        public double? TotalVolMax { get; set; }
        public double? TotalVolMin { get; set; }
        public double? TotalVolOffSet { get; set; }
        /// <summary>
        /// Vol1 to Vol26 follow the same name order, with Vol10 through Vol19 placed between Vol1
        /// and Vol2.
        /// </summary>
        public double? Vol1 { get; set; }
        public double? Vol10 { get; set; }
        public double? Vol11 { get; set; }
        public double? Vol12 { get; set; }
        public double? Vol13 { get; set; }
        public double? Vol14 { get; set; }
        public double? Vol15 { get; set; }
        public double? Vol16 { get; set; }
        public double? Vol17 { get; set; }
        public double? Vol18 { get; set; }
        public double? Vol19 { get; set; }
        public double? Vol2 { get; set; }
        public double? Vol20 { get; set; }
        public double? Vol21 { get; set; }
        public double? Vol22 { get; set; }
        public double? Vol23 { get; set; }
        public double? Vol24 { get; set; }
        public double? Vol25 { get; set; }
        public double? Vol26 { get; set; }
        public double? Vol3 { get; set; }
        public double? Vol4 { get; set; }
        public double? Vol5 { get; set; }
        public double? Vol6 { get; set; }
        public double? Vol7 { get; set; }
        public double? Vol8 { get; set; }
        public double? Vol9 { get; set; }
        /// <summary>
        /// VolDValue has Max and Min values but no OffSet, unlike the Vol, Res and Total groups.
        /// </summary>
        public double? VolDValue { get; set; }
        public double? VolDValueMax { get; set; }
        public double? VolDValueMin { get; set; }
        public double? VolMax { get; set; }
        public double? VolMin { get; set; }
        public double? VolOffSet { get; set; }
    }

}
