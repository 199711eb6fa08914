/*
 * Plain ComboBox subclass that adds no members of its own.
 */
using System.Windows.Forms;

namespace CYTELIO.UnityControl
{
    public class ComboBoxList : ComboBox
    {
    }
}
