// Stand-in for AntdUI: Collapse and CollapseItem, titled sections stacked top to bottom;
// a click on a section's header bar shows or hides its content.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    public class Collapse : Control
    {
        private readonly List<Rectangle> heads = new List<Rectangle>();

        public Collapse()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public List<CollapseItem> Items { get; } = new List<CollapseItem>();
        public Color HeaderBg { get; set; } = SystemColors.Control;
        public Size ContentPadding { get; set; }
        public Size HeaderPadding { get; set; } = new Size(8, 8);

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            SuspendLayout();
            foreach (CollapseItem item in Items)
            {
                if (item.Parent != this)
                {
                    Controls.Add(item);
                }
            }
            ResumeLayout(false);
            base.OnLayout(levent);
            int head = Font.Height + HeaderPadding.Height * 2;
            int pad = ContentPadding.Height * 2;
            int rest = ClientSize.Height, full = 0;
            foreach (CollapseItem item in Items)
            {
                rest -= head;
                if (item.Expand && item.Full)
                {
                    full++;
                }
                else if (item.Expand)
                {
                    rest -= item.Height + pad;
                }
            }
            heads.Clear();
            int y = 0;
            foreach (CollapseItem item in Items)
            {
                heads.Add(new Rectangle(0, y, ClientSize.Width, head));
                y += head;
                item.Visible = item.Expand;
                if (item.Expand)
                {
                    int h = item.Full ? System.Math.Max(0, rest / full - pad) : item.Height;
                    item.SetBounds(ContentPadding.Width, y + ContentPadding.Height, ClientSize.Width - ContentPadding.Width * 2, h);
                    y += h + pad;
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var bg = new SolidBrush(HeaderBg))
            {
                for (int i = 0; i < heads.Count && i < Items.Count; i++)
                {
                    Rectangle r = heads[i];
                    e.Graphics.FillRectangle(bg, r.X, r.Y, r.Width, r.Height - 1);
                    r.Inflate(-HeaderPadding.Width - 4, 0);
                    // Header arrows are plain text glyphs in this stub; AntdUI draws its own arrow
                    // and header styling.
                    TextRenderer.DrawText(e.Graphics, (Items[i].Expand ? "▼ " : "▶ ") + Items[i].Text, Font, r, ForeColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < heads.Count && i < Items.Count; i++)
            {
                if (heads[i].Contains(e.Location))
                {
                    Items[i].Expand = !Items[i].Expand;
                }
            }
        }
    }

    public class CollapseItem : Control
    {
        private bool expand;

        public CollapseItem()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public bool Full { get; set; }

        public bool Expand
        {
            get { return expand; }
            set
            {
                expand = value;
                Parent?.PerformLayout();
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                return new Rectangle(r.X + Padding.Left, r.Y + Padding.Top, r.Width - Padding.Horizontal, r.Height - Padding.Vertical);
            }
        }
    }
}
