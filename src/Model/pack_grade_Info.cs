/*
 * Maps the pack_grade_Info table through FreeSql, keyed by an auto-increment ID.
 */
using FreeSql.DataAnnotations;
using System;

namespace Model
{
    [Table(Name = "pack_grade_Info")]
    public class pack_grade_Info
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int ID { get; set; }

        /// <summary>
        /// CAPACITY is a string, separate from the nullable double ED_CAPACITY.
        /// </summary>
        public string CAPACITY { get; set; }

        public Int32? CELL_QTY { get; set; }

        public double? ED_CAPACITY { get; set; }

        public double? ED_RES { get; set; }

        public double? ED_VOL { get; set; }

        /// <summary>
        /// EXP_DATE is kept as text rather than a DateTime, so callers must parse it before
        /// comparing dates.
        /// </summary>
        public string EXP_DATE { get; set; }

        public string MODELCODE { get; set; }

        public string MODELNAME { get; set; }

        public string ProductCode { get; set; }

        public string ProductName { get; set; }
    }
}
