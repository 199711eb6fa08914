/*
 * String and object extension methods for converting form input. Blank or whitespace-only text
 * maps to 0, while non-numeric text throws from Convert. A null string throws on Trim in every
 * method except ToStringTrim and IsNull.
 */
using System;

namespace CYTELIO
{
    public static class TypeUpdate
    {
        /// <summary>
        /// 字符串转换整数
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>整数0</returns>
        public static int ToInt(this string str)
        {
            if (str.Trim() != "")
            {
                // Convert.ToInt32 throws FormatException for non-numeric text such as "12a" and
                // OverflowException beyond the int range. Only blank text is mapped to 0.
                return Convert.ToInt32(str);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 字符串转换浮点数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static float ToFloat(this string str)
        {
            if (str.Trim() != "")
            {
                return Convert.ToSingle(str);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 字符串转换double
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static double ToDouble(this string str)
        {
            if (str.Trim() != "")
            {
                return Convert.ToDouble(str);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 安全去空格
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToStringTrim(this object str)
        {
            // Safe on null, which returns an empty string. Any other value is converted with
            // ToString and then trimmed.
            if (str == null) return "";
            return str.ToString().Trim();
        }

        /// <summary>
        /// 空验证
        /// </summary>
        public static bool IsNull(this string str)
        {
            if (str == null || str.Trim() == "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 字符串转时间格式
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime ToDate(this string time)
        {
            DateTime reT;
            // A failed parse leaves reT as DateTime.MinValue, so bad or empty text gives that date
            // instead of an exception.
            DateTime.TryParse(time, out reT);
            return reT;
        }
    }
}
