/*
 * Maps one row of the ModuleOcvTestDetail table through FreeSql. Each row carries an
 * auto-increment id, a BarCode, a sequence number Sn, 30 temperature readings (TempValue1 to
 * TempValue30) and 60 voltage readings (Voltage1 to Voltage60). It shares VirtuallyCode,
 * MuduleCode, Gear, GearTips, Types and CreationTime with ModuleOcvTest. Neither class declares a
 * navigation property to the other, so detail rows relate to a test row only through queries that
 * match those shared values.
 */
using FreeSql.DataAnnotations;
using System;

namespace Model.Models
{
    [Table(Name = "ModuleOcvTestDetail")]
    public class ModuleOcvTestDetail
    {
        /// <summary>
        /// The database assigns id on insert, so new rows can leave it at its default of 0.
        /// </summary>
        [Column(IsIdentity = true, IsPrimary = true)]
        public int id { get; set; }

        public string BarCode { get; set; }

        /// <summary>
        /// VirtuallyCode and MuduleCode are the values that ModuleOcvTest also holds. Queries that
        /// relate a detail row to its test row match on these values, so they must be written
        /// identically on both sides.
        /// </summary>
        public string VirtuallyCode { get; set; }

        public DateTime CreationTime { get; set; }

        public string Gear { get; set; }

        public string GearTips { get; set; }

        public string MuduleCode { get; set; }

        /// <summary>
        /// Sn is a non-nullable int, so a row saved without setting it stores 0.
        /// </summary>
        public int Sn { get; set; }

        /// <summary>
        /// The properties are declared in text sort order, not numeric order. TempValue10 follows
        /// TempValue1, and TempValue2 comes after TempValue19. Look readings up by name rather than
        /// by position in the class.
        /// </summary>
        public double TempValue1 { get; set; }

        public double TempValue10 { get; set; }

        public double TempValue11 { get; set; }

        public double TempValue12 { get; set; }

        public double TempValue13 { get; set; }

        public double TempValue14 { get; set; }

        public double TempValue15 { get; set; }

        public double TempValue16 { get; set; }

        public double TempValue17 { get; set; }

        public double TempValue18 { get; set; }

        public double TempValue19 { get; set; }

        public double TempValue2 { get; set; }

        public double TempValue20 { get; set; }

        public double TempValue21 { get; set; }

        public double TempValue22 { get; set; }

        public double TempValue23 { get; set; }

        public double TempValue24 { get; set; }

        public double TempValue25 { get; set; }

        public double TempValue26 { get; set; }

        public double TempValue27 { get; set; }

        public double TempValue28 { get; set; }

        public double TempValue29 { get; set; }

        public double TempValue3 { get; set; }

        public double TempValue30 { get; set; }

        public double TempValue4 { get; set; }

        public double TempValue5 { get; set; }

        public double TempValue6 { get; set; }

        public double TempValue7 { get; set; }

        public double TempValue8 { get; set; }

        public double TempValue9 { get; set; }

        /// <summary>
        /// Types is the only string column between the temperature block and the voltage block. Its
        /// declared position is simply where alphabetical order puts it.
        /// </summary>
        public string Types { get; set; }

        /// <summary>
        /// Every voltage slot is a non-nullable double, so a row that uses fewer than 60 readings
        /// still stores all 60 columns, with unset slots holding 0. Voltage9 is the last declared,
        /// after Voltage60, for the same text-sort reason as the temperature block.
        /// </summary>
        public double Voltage1 { get; set; }

        public double Voltage10 { get; set; }

        public double Voltage11 { get; set; }

        public double Voltage12 { get; set; }

        public double Voltage13 { get; set; }

        public double Voltage14 { get; set; }

        public double Voltage15 { get; set; }

        public double Voltage16 { get; set; }

        public double Voltage17 { get; set; }

        public double Voltage18 { get; set; }

        public double Voltage19 { get; set; }

        public double Voltage2 { get; set; }

        public double Voltage20 { get; set; }

        public double Voltage21 { get; set; }

        public double Voltage22 { get; set; }

        public double Voltage23 { get; set; }

        public double Voltage24 { get; set; }

        public double Voltage25 { get; set; }

        public double Voltage26 { get; set; }

        public double Voltage27 { get; set; }

        public double Voltage28 { get; set; }

        public double Voltage29 { get; set; }

        public double Voltage3 { get; set; }

        public double Voltage30 { get; set; }

        public double Voltage31 { get; set; }

        public double Voltage32 { get; set; }

        public double Voltage33 { get; set; }

        public double Voltage34 { get; set; }

        public double Voltage35 { get; set; }

        public double Voltage36 { get; set; }

        public double Voltage37 { get; set; }

        public double Voltage38 { get; set; }

        public double Voltage39 { get; set; }

        public double Voltage4 { get; set; }

        public double Voltage40 { get; set; }

        public double Voltage41 { get; set; }

        public double Voltage42 { get; set; }

        public double Voltage43 { get; set; }

        public double Voltage44 { get; set; }

        public double Voltage45 { get; set; }

        public double Voltage46 { get; set; }

        public double Voltage47 { get; set; }

        public double Voltage48 { get; set; }

        public double Voltage49 { get; set; }

        public double Voltage5 { get; set; }

        public double Voltage50 { get; set; }

        public double Voltage51 { get; set; }

        public double Voltage52 { get; set; }

        public double Voltage53 { get; set; }

        public double Voltage54 { get; set; }

        public double Voltage55 { get; set; }

        public double Voltage56 { get; set; }

        public double Voltage57 { get; set; }

        public double Voltage58 { get; set; }

        public double Voltage59 { get; set; }

        public double Voltage6 { get; set; }

        public double Voltage60 { get; set; }

        public double Voltage7 { get; set; }

        public double Voltage8 { get; set; }

        public double Voltage9 { get; set; }


    }
}
