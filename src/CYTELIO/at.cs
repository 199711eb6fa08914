/*
 * Generic pair of a display text and its value, both settable after construction.
 */
namespace CYTELIO
{
    /// <summary>
    /// 显示文本与值
    /// </summary>
    public class at<T1, T2>
    {
        public T1 Display { get; set; }
        public T2 Value { get; set; }

        public at(T1 display, T2 value)
        {
            Display = display;
            Value = value;
        }
    }
}
