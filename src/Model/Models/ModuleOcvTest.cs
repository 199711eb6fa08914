/*
 * Maps one row of the ModuleOcvTest table through FreeSql: an auto-increment id, text identifiers,
 * a creation time, and Max/Min double pairs for temperature, temperature difference, voltage
 * difference and voltage.
 */
using FreeSql.DataAnnotations;
using System;

namespace Model.Models
{
    [Table(Name = "ModuleOcvTest")]
    public class ModuleOcvTest
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int id { get; set; }

        public string BatchCode { get; set; }

        public string VirtuallyCode { get; set; }

        /// <summary>
        /// CreationTime is a non-nullable DateTime, so a row built without setting it carries
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreationTime { get; set; }

        public string Gear { get; set; }

        public string GearTips { get; set; }

        public string ModelCode { get; set; }

        public string ModelName { get; set; }

        public string MuduleCode { get; set; }

        public string ProductCode { get; set; }

        public string Production_Code { get; set; }

        public string ProductName { get; set; }

        /// <summary>
        /// The Max/Min pairs are non-nullable doubles, so an unset bound reads and persists as 0,
        /// which cannot be told apart from a real zero limit.
        /// </summary>
        public double TempMax { get; set; }

        public double TempMin { get; set; }

        public double TempDValueMax { get; set; }

        public double TempDValueMin { get; set; }

        public double VoltDValueMax { get; set; }

        public double VoltDValueMin { get; set; }

        public string Types { get; set; }

        public string UserID { get; set; }

        public string UserName { get; set; }

        public double VoltageMax { get; set; }

        public double VoltageMin { get; set; }



    }
}
