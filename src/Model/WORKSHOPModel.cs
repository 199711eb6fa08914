/*
 * Maps the WORKSHOP table through FreeSql, keyed by an auto-increment ID.
 */
using FreeSql.DataAnnotations;
using System;

namespace Model
{
    [Table(Name = "WORKSHOP")]
    public class WORKSHOPModel
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int ID { get; set; }

        /// <summary>
        /// DT_POST_TIME is a nullable Int32, not a DateTime, so the time is stored as a plain
        /// number.
        /// </summary>
        public Int32? DT_POST_TIME { get; set; }

        public string FACTORY_CODE { get; set; }

        public string IS_USE { get; set; }

        public Int32? SEQUENCE { get; set; }

        public string STAFF { get; set; }

        public string WORKSHOP { get; set; }

    }
}
