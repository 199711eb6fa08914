namespace CYTELIO
{
    /// <summary>
    /// 编码段选项
    /// </summary>
    public class Describe
    {
        public string type { get; set; }
        public string describe { get; set; }
        public string code { get; set; }

        /// <summary>
        /// 空白项显示为空（Mono 的下拉框在显示值为 null 时取 ToString）
        /// </summary>
        public override string ToString()
        {
            return describe ?? "";
        }
    }
}
