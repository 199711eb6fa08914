/*
 * A ComboBox subclass that adds no members, so it behaves exactly like ComboBox.
 */
using System.Windows.Forms;

namespace CYTELIO
{
    public class MyComboBox : ComboBox
    {
    }
}
