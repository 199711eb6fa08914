// Stand-in for AntdUI: Label, a control that draws its Text left-aligned and vertically centred.
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    public class Label : Control
    {
        public Label()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Always left-aligned and vertically centred here; AntdUI Label follows its TextAlign
            // setting.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }
}
