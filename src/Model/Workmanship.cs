/*
 * Maps the Workmanship table through FreeSql. It holds an auto-increment ID, product references,
 * creator and updater fields, a State string and a nullable Version.
 */
using FreeSql.DataAnnotations;
using System;

namespace Model
{
    [Table(Name = "Workmanship")]
    public class Workmanship
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int ID { get; set; }

        public DateTime? CreateTime { get; set; }

        public String CreateUserID { get; set; }

        public String CreateUserName { get; set; }

        public String ProductCode { get; set; }

        /// <summary>
        /// ProductID is stored alongside ProductCode and ProductName. These values are not kept in
        /// sync by this class.
        /// </summary>
        public Int32? ProductID { get; set; }

        public String ProductName { get; set; }

        public String State { get; set; }

        public DateTime? UpdateTime { get; set; }

        public String UpdateUserID { get; set; }

        public String UpdateUserName { get; set; }

        /// <summary>
        /// Version is nullable, so a row can exist without any version number.
        /// </summary>
        public Int32? Version { get; set; }

        public String WorkmanshipCode { get; set; }

        public String WorkmanshipName { get; set; }
    }
}
