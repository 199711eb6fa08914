/*
 * Adds a caption-and-buttons overload without an icon; the inherited static Show overloads stay
 * callable through this class name.
 */
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// 提示框
    /// </summary>
    public class MessageBoxGalriTra : MessageBoxBingLing
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }
}
