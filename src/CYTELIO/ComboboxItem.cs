/*
 * A display/value pair for combo boxes. ToString returns Display, so a box shows that text.
 */
namespace CYTELIO
{
    /// <summary>
    /// 下拉框选项
    /// </summary>
    public class ComboboxItem
    {
        public string Display { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Display;
        }
    }
}
