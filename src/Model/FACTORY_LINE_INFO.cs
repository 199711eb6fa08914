/*
 * Maps rows of the FACTORY_LINE_INFO table through FreeSql attributes, with an auto-increment
 * primary key ID and every other column held as a plain string.
 */
using FreeSql.DataAnnotations;

namespace Model
{
    [Table(Name = "FACTORY_LINE_INFO")]
    public class FACTORY_LINE_INFO
    {
        /// <summary>
        /// The database generates ID on insert, so callers need not set it.
        /// </summary>
        [Column(IsIdentity = true, IsPrimary = true)]
        public int ID { get; set; }

        public string FCODE_NAME { get; set; }

        public string FCODE_NO { get; set; }

        public string LINE_NAME { get; set; }

        public string LINE_NO { get; set; }

        public string MEMO { get; set; }

        public string WS_ID { get; set; }

        public string WS_NAME { get; set; }

        public string WS_NO { get; set; }
    }
}
