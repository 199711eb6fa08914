/*
 * A CheckedListBox whose checked items are read back as one semicolon-joined string and are
 * checked from a list of strings matched against each item's ToString text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// 多选框，选中值以 ; 分隔
    /// </summary>
    public class MultiCombox : CheckedListBox
    {
        public string GetSelectedValues()
        {
            return string.Join(";", CheckedItems.Cast<object>());
        }

        public void SetSelectValues(List<string> values)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                // A null list unchecks every item; matching uses List.Contains, so it is exact and
                // case-sensitive.
                SetItemChecked(i, values != null && values.Contains(Items[i].ToString()));
            }
        }
    }
}
