// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart (Mono ships it unimplemented): draws its titles,
// legend, first chart area with its axes, and every enabled series as columns or splines with markers and value labels.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146) };

        public Chart()
        {
            ChartAreas = new ElementCollection<ChartArea> { Owner = this };
            Legends = new ElementCollection<Legend> { Owner = this };
            Series = new ElementCollection<Series> { Owner = this };
            Titles = new ElementCollection<Title> { Owner = this };
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ElementCollection<ChartArea> ChartAreas { get; }
        public ElementCollection<Legend> Legends { get; }
        public ElementCollection<Series> Series { get; }
        public ElementCollection<Title> Titles { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        private Color ColorOf(Series s)
        {
            return s.Color.IsEmpty ? Palette[Series.IndexOf(s) % Palette.Length] : s.Color;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = Rectangle.Inflate(ClientRectangle, -10, -10);
            using (Font bold = new Font(Font.FontFamily, Font.Size + 3, FontStyle.Bold))
            {
                foreach (Title t in Titles)
                {
                    SizeF size = g.MeasureString(t.Text, bold);
                    g.DrawString(t.Text, bold, Brushes.Black, r.Left + (r.Width - size.Width) / 2, r.Top);
                    r = Rectangle.FromLTRB(r.Left, r.Top + (int)size.Height + 4, r.Right, r.Bottom);
                }
            }
            var shown = Series.Where(s => s.Enabled).ToList();
            if (Legends.Count > 0 && shown.Count > 0)
            {
                int width = (int)shown.Max(s => g.MeasureString(LegendOf(s), Font).Width) + 30;
                r.Width -= width;
                for (int i = 0; i < shown.Count; i++)
                {
                    int y = r.Top + 20 + i * 20;
                    using (Brush b = new SolidBrush(ColorOf(shown[i])))
                    {
                        g.FillRectangle(b, r.Right + 8, y + 3, 14, 8);
                    }
                    g.DrawString(LegendOf(shown[i]), Font, Brushes.Black, r.Right + 26, y);
                }
            }
            // Only the first chart area is drawn, with the default area used when none exist,
            // unlike the real Chart, which lays out and draws every area in the collection.
            ChartArea area = ChartAreas.Count > 0 ? ChartAreas[0] : new ChartArea();
            Font xTitleFont = area.AxisX.TitleFont ?? Font;
            int xTitle = area.AxisX.Title == "" ? 0 : (int)g.MeasureString(area.AxisX.Title, xTitleFont).Height;
            Rectangle plot = Rectangle.FromLTRB(r.Left + 50, r.Top + 10, r.Right - 10, r.Bottom - 24 - xTitle);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }
            if (!area.BackColor.IsEmpty)
            {
                Color second = area.BackSecondaryColor.IsEmpty ? Color.White : area.BackSecondaryColor;
                using (Brush b = area.BackGradientStyle == GradientStyle.None ? (Brush)new SolidBrush(area.BackColor)
                    : new LinearGradientBrush(plot, area.BackColor, second, area.BackGradientStyle == GradientStyle.DiagonalLeft ? 45f : 90f))
                {
                    g.FillRectangle(b, plot);
                }
            }
            int n = shown.Count == 0 ? 0 : shown.Max(s => s.Points.Count);
            double max = shown.SelectMany(s => s.Points).Select(p => p.YValues[0]).DefaultIfEmpty(0).Max();
            double step = Math.Pow(10, Math.Floor(Math.Log10(max > 0 ? max / 5 : 1)));
            step *= max / step > 25 ? 10 : max / step > 10 ? 5 : max / step > 5 ? 2 : 1;
            double top = Math.Floor(max / step) * step + step;
            Func<double, float> yOf = v => (float)(plot.Bottom - v / top * plot.Height);
            Func<int, float> xOf = i => plot.Left + (i + 1) * plot.Width / (float)(n + 1);
            for (double v = 0; v <= top + step / 2; v += step)
            {
                float y = yOf(v);
                if (area.AxisY.MajorGrid.Enabled)
                {
                    g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                }
                string text = v.ToString("0.##");
                g.DrawString(text, Font, Brushes.Black, plot.Left - 4 - g.MeasureString(text, Font).Width, y - 7);
            }
            // The X axis gets labels but never grid lines in this stub, unlike the real Chart,
            // which draws X major grid lines by default.
            for (int i = 0; i < n; i++)
            {
                DataPoint p = shown.Select(s => i < s.Points.Count ? s.Points[i] : null).FirstOrDefault(d => d != null && d.AxisLabel != "");
                string text = p?.AxisLabel ?? (i + 1).ToString();
                g.DrawString(text, Font, Brushes.Black, xOf(i) - g.MeasureString(text, Font).Width / 2, plot.Bottom + 4);
            }
            g.DrawString(area.AxisX.Title, xTitleFont, Brushes.Black, plot.Left + (plot.Width - g.MeasureString(area.AxisX.Title, xTitleFont).Width) / 2, plot.Bottom + 22);
            var columns = shown.Where(s => s.ChartType == SeriesChartType.Column).ToList();
            float barWidth = plot.Width / (float)(n + 1) * 0.8f / Math.Max(1, columns.Count);
            foreach (Series s in shown)
            {
                Color color = ColorOf(s);
                PointF[] pts = s.Points.Select((p, i) => new PointF(xOf(i), yOf(p.YValues[0]))).ToArray();
                // Every type other than Column, including Line and Point, is drawn as a smoothed
                // curve here, unlike the real Chart, which draws each chart type in its own way.
                if (s.ChartType == SeriesChartType.Column)
                {
                    float offset = (columns.IndexOf(s) - columns.Count / 2f) * barWidth;
                    using (Brush b = new SolidBrush(color))
                    {
                        foreach (PointF pt in pts)
                        {
                            g.FillRectangle(b, pt.X + offset, pt.Y, barWidth, plot.Bottom - pt.Y);
                        }
                    }
                }
                else if (pts.Length > 1)
                {
                    using (Pen pen = new Pen(color, s.BorderWidth))
                    {
                        g.DrawCurve(pen, pts);
                    }
                }
                using (Brush b = new SolidBrush(color))
                {
                    for (int i = 0; i < pts.Length; i++)
                    {
                        if (s.MarkerStyle != MarkerStyle.None && s.ChartType != SeriesChartType.Column)
                        {
                            g.FillEllipse(b, pts[i].X - s.MarkerSize / 2f, pts[i].Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                        }
                        if (s.IsValueShownAsLabel || s.Label == "#VAL")
                        {
                            string text = s.Points[i].YValues[0].ToString("0.##");
                            Font font = s.Font ?? Font;
                            g.DrawString(text, font, Brushes.Black, pts[i].X - g.MeasureString(text, font).Width / 2, pts[i].Y - font.Height - 4);
                        }
                    }
                }
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
        }

        private static string LegendOf(Series s)
        {
            return s.LegendText != "" ? s.LegendText : s.Name;
        }
    }
}
