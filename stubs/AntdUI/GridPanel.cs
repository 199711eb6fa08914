// Stand-in for AntdUI: GridPanel, lays out its children in the rows and columns that Span describes.
// Span: rows split by ';', each row a list of column widths ("50%" of the width, or "30" pixels).
// A part starting with '-' ("-30 30 30 30") gives the row heights in order; rows without one share the rest.
// Children fill the cells in reverse Controls order (the designer adds the last cell first), minus their Margin.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    public class GridPanel : Control
    {
        private string span = "";

        public GridPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        public string Span
        {
            get { return span; }
            set { span = value ?? ""; PerformLayout(); }
        }

        private static int Measure(string s, int total)
        {
            float v;
            if (s.EndsWith("%"))
            {
                float.TryParse(s.TrimEnd('%'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v);
                return (int)(total * v / 100);
            }
            float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v);
            return (int)v;
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle area = ClientRectangle;
            area = new Rectangle(area.X + Padding.Left, area.Y + Padding.Top,
                area.Width - Padding.Horizontal, area.Height - Padding.Vertical);
            var rows = new List<string[]>();
            string[] heights = new string[0];
            foreach (string part in span.Split(';'))
            {
                string p = part.Trim();
                if (p.Length == 0)
                {
                    continue;
                }
                string[] cells = p.Split(new[] { ' ', '\t', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (p.StartsWith("-"))
                {
                    cells[0] = cells[0].Substring(1);
                    heights = cells;
                }
                else
                {
                    rows.Add(cells);
                }
            }
            if (rows.Count == 0)
            {
                return;
            }
            int[] rowH = new int[rows.Count];
            int rest = area.Height, free = 0;
            for (int r = 0; r < rows.Count; r++)
            {
                rowH[r] = r < heights.Length ? Measure(heights[r], area.Height) : -1;
                if (rowH[r] < 0)
                {
                    free++;
                }
                else
                {
                    rest -= rowH[r];
                }
            }
            int index = Controls.Count - 1;
            int y = area.Y;
            for (int r = 0; r < rows.Count; r++)
            {
                int h = rowH[r] >= 0 ? rowH[r] : System.Math.Max(0, rest) / free;
                int x = area.X;
                foreach (string w in rows[r])
                {
                    int cw = Measure(w, area.Width);
                    if (index >= 0)
                    {
                        Control c = Controls[index--];
                        c.SetBounds(x + c.Margin.Left, y + c.Margin.Top,
                            System.Math.Max(0, cw - c.Margin.Horizontal), System.Math.Max(0, h - c.Margin.Vertical));
                    }
                    x += cw;
                }
                y += h;
            }
        }
    }
}
