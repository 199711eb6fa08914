/*
 * Maps GlobalLanguageText rows, each the text for one key under one language code. No attribute
 * makes the LangCode and LangKey pair unique.
 */
using FreeSql.DataAnnotations;

namespace Models.Model
{
    /// <summary>
    /// 语言翻译
    /// </summary>
    [Table(Name = "GlobalLanguageText")]
    public class GlobalLanguageText
    {
        [Column(IsIdentity = true, IsPrimary = true)]
        public int Id { get; set; }
        public string LangCode { get; set; }
        public string LangKey { get; set; }
        public string LangText { get; set; }
    }
}
