/*
 * Maps three columns of the SYS_ADMIN table, with id as the identity primary key.
 */
using FreeSql.DataAnnotations;

namespace CYTELIO
{
    [Table(Name = "SYS_ADMIN")]
    public class SYS_Admin_Simple
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int id { get; set; }
        public string Account { get; set; }
        public string Real_Name { get; set; }
      
    }
}
