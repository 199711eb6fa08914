/*
 * Turns enum values into text: the [Description] label for display, or the underlying number as a
 * string for storage.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace CYTELIO.Common
{
    /// <summary>
    /// 枚举描述
    /// </summary>
    public static class EmumDesc
    {
        /// <summary>
        /// 枚举的 [Description] 文本，没有时为枚举名
        /// </summary>
        public static string ToDesc(Enum value)
        {
            // A value with no named member, such as an undefined number, formats as digits, so
            // GetField returns null and the ?. falls back to that text.
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute attr = field?.GetCustomAttribute<DescriptionAttribute>();
            return attr != null ? attr.Description : value.ToString();
        }

        /// <summary>
        /// 枚举的数值文本，存库后可用 int.Parse 读回
        /// </summary>
        public static string ToStringDesc(Enum value)
        {
            // For example, a member whose value is 3 yields "3" whatever its name or description.
            return Convert.ToInt32(value).ToString();
        }
    }
}
