/*
 * Turns each DataTable row, in row order, into either a new T whose writable properties copy
 * matching columns or a column-name-to-text dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace CYTELIO
{
    /// <summary>
    /// DataTable 转换
    /// </summary>
    public static class TableToList
    {
        /// <summary>
        /// 按列名（不分大小写）给同名属性赋值，DBNull 保持默认值
        /// </summary>
        public static List<T> ToList<T>(this DataTable dt) where T : new()
        {
            List<T> list = new List<T>();
            // Read once per call and reused for every row; only public instance properties count.
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (DataRow dr in dt.Rows)
            {
                T item = new T();
                foreach (PropertyInfo prop in props)
                {
                    if (!prop.CanWrite || !dt.Columns.Contains(prop.Name) || dr[prop.Name] == DBNull.Value)
                    {
                        continue;
                    }
                    // Nullable properties convert to the underlying type, so an int? property gets
                    // Convert.ChangeType(value, typeof(int)).
                    Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    object value = dr[prop.Name];
                    if (type == typeof(bool) && value is string s)
                    {
                        // Convert.ChangeType rejects text like "1" for bool, so text maps here:
                        // "1" or "true" in any case give true, and any other text gives false.
                        value = s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                    }
                    // Enums take the raw numeric value through Enum.ToObject; a failed conversion,
                    // e.g. text "abc" into an int, throws out of the whole call.
                    prop.SetValue(item, type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type));
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 每行转为 列名→文本 的字典
        /// </summary>
        public static List<Dictionary<string, string>> ToDictionary(DataTable dt)
        {
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, string> item = new Dictionary<string, string>();
                foreach (DataColumn col in dt.Columns)
                {
                    item[col.ColumnName] = dr[col] == DBNull.Value ? "" : dr[col].ToString();
                }
                list.Add(item);
            }
            return list;
        }
    }
}
