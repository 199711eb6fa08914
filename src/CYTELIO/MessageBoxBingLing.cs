/*
 * Static wrappers over MessageBox.Show: one overload fixes the caption, and the others pass
 * caption, buttons, icon and an optional owner straight through.
 */
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// 提示框
    /// </summary>
    public class MessageBoxBingLing
    {
        public static DialogResult Show(string text)
        {
            // This overload shows the 提示 caption with the default OK button only.
            return MessageBox.Show(text, "提示");
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
