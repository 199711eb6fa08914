/*
 * FreeSql entity for product_Info_set_list rows. Each row holds one value for a product and
 * workmanship code, with type, code type, sort, length, version, and the nullable ints IsCheck and
 * IsRepeat.
 */
using FreeSql.DataAnnotations;
using System;

namespace Models.Model
{
    /// <summary>
    /// 产品参数设置
    /// </summary>
    [Table(Name = "product_Info_set_list")]
    public class product_Info_set_list
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string CodeType { get; set; }
        public int? Product_Info_id { get; set; }
        public string ProductCode { get; set; }
        public int? Types { get; set; }
        /// <summary>
        /// Lower-case names such as value and sort map to same-named columns, since no Column Name
        /// is given.
        /// </summary>
        public string value { get; set; }
        public string WorkmanshipCode { get; set; }
        public int? sort { get; set; }
        public string Length { get; set; }
        public int? IsCheck { get; set; }
        public int? IsRepeat { get; set; }
        public int? Version { get; set; }
    }
}
