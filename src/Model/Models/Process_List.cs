/*
 * Maps the Process_list table through FreeSql. The nullable process_id and sort stay null when
 * unset.
 */
using FreeSql.DataAnnotations;

namespace Model.Models
{
    [Table(Name = "Process_list")]
    public class Process_List
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }

        public string name { get; set; }

        public int? process_id { get; set; }

        public string rules { get; set; }

        public int? sort { get; set; }

        public string value { get; set; }

        /// <summary>
        /// IsIgnore leaves dic_value out of every read and write, so it only holds what code
        /// assigns in memory.
        /// </summary>
        [Column(IsIgnore = true)]
        public string dic_value { get; set; }
    }
}
