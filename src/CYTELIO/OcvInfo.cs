/*
 * Maps one record of the OcvInfo table for FreeSql. It holds product, process, device and user
 * identifiers, plus voltage, internal resistance, thickness and K values, each with a Max and Min
 * stored beside it. The key uses lowercase id.
 */
using FreeSql.DataAnnotations;
using System;

namespace CYTELIO
{
    [Table(Name = "OcvInfo")]
    public class OcvInfo
    {
        /// <summary>
        /// id is the identity primary key, so the database generates it on insert.
        /// </summary>
        [Column(IsIdentity = true, IsPrimary = true)]
        public int id { get; set; }
        public string BarCode { get; set; }
        public string BatchCode { get; set; }
        /// <summary>
        /// Capacity, InitialTime and isMes are strings, not numbers, times or booleans, so their
        /// text is stored exactly as given.
        /// </summary>
        public string Capacity { get; set; }
        public DateTime? CreationTime { get; set; }
        public string DeviceNo { get; set; }
        public string Gear { get; set; }
        public string GearTips { get; set; }
        public string InitialTime { get; set; }
        public double? Internal { get; set; }
        public double? InternalMax { get; set; }
        public double? InternalMin { get; set; }
        public double? IRValue { get; set; }
        public string isMes { get; set; }
        public double? KValue { get; set; }
        public double? KValueMax { get; set; }
        public double? KValueMin { get; set; }
        public string ModelCode { get; set; }
        public string ModelName { get; set; }
        /// <summary>
        /// MohmMax and MohmMin have no matching Mohm reading field, and IRValue and Internal are
        /// separate nullable doubles.
        /// </summary>
        public double? MohmMax { get; set; }
        public double? MohmMin { get; set; }
        public string Passageway { get; set; }
        public string Polarity { get; set; }
        public string ProcessCode { get; set; }
        public string ProcessName { get; set; }
        public string ProductCode { get; set; }
        public string Production_Code { get; set; }
        public string ProductName { get; set; }
        public double? Thickness { get; set; }
        public double? ThicknessMax { get; set; }
        public double? ThicknessMin { get; set; }
        public string Types { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
        public double? Voltage { get; set; }
        public double? VoltageMax { get; set; }
        public double? VoltageMin { get; set; }
    }

}
