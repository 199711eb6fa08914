// Stand-in for AntdUI: Button, a control that draws its Text (or a glyph for its icon name) and raises Click.
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    public enum TAutoSize
    {
        None,
        Auto
    }

    public enum TTypeMini
    {
        Default,
        Primary,
        Info
    }

    public class Button : Control
    {
        /// <summary>
        /// Only stored in this stub; in AntdUI, AutoSizeMode sizes the button to its content.
        /// </summary>
        public TAutoSize AutoSizeMode { get; set; }
        public TTypeMini Type { get; set; }
        public float IconRatio { get; set; } = 1F;
        public string IconSvg { get; set; }
        public Color OriginalBackColor { get; set; }
        public Color ToggleBack { get; set; }
        public Color ToggleBackActive { get; set; }
        public bool LoadingWaveVertical { get; set; }

        public Button()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Cursor = Cursors.Hand;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color fore = ForeColor;
            if (Type == TTypeMini.Primary)
            {
                using (var b = new SolidBrush(Color.FromArgb(22, 119, 255)))
                {
                    e.Graphics.FillRectangle(b, ClientRectangle);
                }
                fore = Color.White;
            }
            string text = Text;
            Font font = Font;
            if (text.Length == 0 && !string.IsNullOrEmpty(IconSvg))
            {
                // Icon names become one text glyph here; AntdUI draws the named SVG icon.
                text = IconSvg.StartsWith("Delete") ? "✕" : IconSvg.StartsWith("Info") ? "ⓘ" : IconSvg.Substring(0, 1);
                font = new Font(Font.FontFamily, Font.Size * IconRatio);
            }
            TextRenderer.DrawText(e.Graphics, text, font, ClientRectangle, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (font != Font)
            {
                font.Dispose();
            }
        }
    }
}
