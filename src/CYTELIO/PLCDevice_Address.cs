/*
 * Maps one PLCDevice_Address row for FreeSql and links a device address to SOP_PC_Detail_ID. Value
 * and ValueType are non-nullable ints, so they default to 0 in a new instance.
 */
using FreeSql.DataAnnotations;
using System;

namespace CYTELIO
{
    [Table(Name = "PLCDevice_Address")]
    public class PLCDevice_Address
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int ID { get; set; }
        public int SOP_PC_Detail_ID { get; set; }
        public string DeviceName { get; set; }
        public string Address { get; set; }
        public string TypeCode { get; set; }
        public string TypeName { get; set; }
        public int  Value { get; set; }
        public int ValueType { get; set; }
        public string  Remarks { get; set; }
       
    }
}
