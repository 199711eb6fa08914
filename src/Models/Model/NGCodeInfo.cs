/*
 * Maps NGCodeInfo rows, each a code with its name, a message text and a Bak field, keyed by the
 * identity column ID.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 不合格代码
    /// </summary>
    [Table(Name = "NGCodeInfo")]
    public class NGCodeInfo
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int ID { get; set; }
        public string Bak { get; set; }
        public string Code { get; set; }
        public string MsgTips { get; set; }
        public string Name { get; set; }
    }
}
