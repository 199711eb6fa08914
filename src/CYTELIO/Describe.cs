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
    }
}
