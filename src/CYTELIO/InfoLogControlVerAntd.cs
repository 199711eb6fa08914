/*
 * Read-only rich text box that redraws a whole InfoLog on each InitLog call. Each visible entry
 * becomes one line of time, two spaces and text, in the entry's own color and font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CYTELIO
{
    /// <summary>
    /// 日志面板：按时间逐条显示 InfoLog 的日志，每条用它自己的颜色
    /// </summary>
    public class InfoLogControlVerAntd : RichTextBox
    {
        public InfoLogControlVerAntd()
        {
            ReadOnly = true;
            BackColor = Color.White;
            BorderStyle = BorderStyle.None;
        }

        public void InitLog(InfoLog log)
        {
            // 先取消选中再清空：Mono 的文本框清空时还会读选中的行，选中文字时会抛出异常
            Select(0, 0);
            Clear();
            foreach (TextConfig item in log.Logs)
            {
                if (!item.Visible)
                {
                    continue;
                }
                // Putting the caret at the end before setting color and font makes them apply to
                // the text appended next.
                SelectionStart = TextLength;
                SelectionColor = item.ForeColor;
                SelectionFont = item.Font;
                AppendText(item.time + "  " + item.Text + "\n");
            }
            // Leaves the view scrolled to the newest line.
            SelectionStart = TextLength;
            ScrollToCaret();
        }
    }
}
