/*
 * Attribute that carries a display name and a flag saying whether a name refers to a database name
 * or a model name.
 */
using System;

namespace CYTELIO
{
    //Model文件的特性------20240118
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class ModelAttribute : Attribute
    {
        /// <summary>
        /// 原中文
        /// </summary>
        public string DisplayName { get; set; } = string.Empty;
        /// <summary>
        /// 新的
        /// 是数据库{true}、model {false}
        /// </summary>
        public bool IsDB { get; set; } = false;

        public ModelAttribute()
        {

        }


        /// <summary>
        /// With [Model(true)] this constructor is chosen. With [Model("x")] the string overload is
        /// chosen. An attribute with no arguments binds to the parameterless constructor, because
        /// exact matches win over optional parameters.
        /// </summary>
        public ModelAttribute(bool isDB = false)
        {
            this.IsDB = isDB;
        }
        /// <param name="displayName">显示名称</param>
        /// <param name="isDB">是否是数据库名称</param>
        public ModelAttribute(string displayName = "", bool isDB = false)
        {
            this.DisplayName = displayName;
            this.IsDB = isDB;
        }
    }
}
