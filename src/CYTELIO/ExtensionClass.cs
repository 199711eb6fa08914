/*
 * Adds a FindControl extension that searches only the direct children of a control, without
 * descending into nested containers. It returns the first child whose Name matches exactly and
 * case-sensitively, and null when there is no match, the parent is null or the name is empty.
 */
using System;
using CYTELIO;
namespace CYTELIO
{
    public static class ExtensionClass
    {
        /// <summary>
        /// 查找指定名称的直接子控件
        /// </summary>
        public static System.Windows.Forms.Control FindControl(this System.Windows.Forms.Control parentControl, string findCtrlName)
        {
            System.Windows.Forms.Control findCtrl = null;
            if (!string.IsNullOrEmpty(findCtrlName) && parentControl != null)
            {
                foreach (System.Windows.Forms.Control item in parentControl.Controls)
                {
                    if (item.Name.Equals(findCtrlName))//如果找到指定名称的控件，则返回该控件实例
                    {
                        findCtrl = item;
                        break;
                    }
                }
            }
            return findCtrl;
        }

	}
}
