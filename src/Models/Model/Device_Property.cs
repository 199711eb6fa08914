/*
 * Maps each Device_Property row through FreeSql attributes to a category code, id and name plus a
 * property name.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    [Table(Name = "Device_Property")]
    public class Device_Property
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int id { get; set; }
        public string CATE_CODE { get; set; }
        public int? CATE_ID { get; set; }
        public string CATE_NAME { get; set; }
        public string PROPERTY_NAME { get; set; }
    }
}
