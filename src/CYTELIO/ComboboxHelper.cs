/*
 * Fills a ComboBox from a DataTable's Display and Value columns, and hands the caller a separate
 * list holding the same ComboboxItem objects.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CYTELIO
{
    public static class ComboboxHelper
    {
        /// <summary>
        /// 用表的 Display、Value 列填充下拉框
        /// </summary>
        public static void AddItemsFromDataTable(ComboBox box, DataTable table, out List<ComboboxItem> items)
        {
            items = new List<ComboboxItem>();
            // Clearing first makes repeated calls replace the items rather than append. The out
            // list is always new, so an empty table leaves both the box and the list empty.
            box.Items.Clear();
            foreach (DataRow dr in table.Rows)
            {
                ComboboxItem item = new ComboboxItem { Display = dr["Display"].ToString(), Value = dr["Value"].ToString() };
                items.Add(item);
                box.Items.Add(item);
            }
        }
    }
}
