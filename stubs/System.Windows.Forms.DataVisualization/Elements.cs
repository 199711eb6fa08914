// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships it unimplemented): the chart parts the
// program sets, kept as plain values that Chart draws.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only Spline and Column are declared here, at the same numbers as the library's enum, which
    /// has many more chart types.
    /// </summary>
    public enum SeriesChartType
    {
        Spline = 4,
        Column = 10
    }

    public enum MarkerStyle
    {
        None,
        Circle = 2
    }

    public enum GradientStyle
    {
        None,
        DiagonalLeft = 4,
        VerticalCenter = 7
    }

    public class ElementCollection<T> : Collection<T>
    {
        internal Chart Owner;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (item is Series s)
            {
                s.Owner = Owner;
            }
            Owner?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Owner?.Invalidate();
        }
    }

    public class Title
    {
        public string Text { get; set; } = "";
    }

    public class Legend
    {
        public string Name { get; set; } = "";
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class Axis
    {
        public Grid MajorGrid { get; } = new Grid();
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Interval { get; set; }
    }

    public class ChartArea3DStyle
    {
        public int Inclination { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; } = "";
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackSecondaryColor { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
    }

    public class DataPoint
    {
        public double[] YValues { get; set; } = new double[1];
        public string AxisLabel { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Series Series;

        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            // Only the first Y source is bound and any further ones are ignored, unlike the
            // library, where each extra source gives every point one more Y value.
            Bind(xValue, yValues[0]);
        }

        public void DataBindY(params IEnumerable[] yValue)
        {
            Bind(null, yValue[0]);
        }

        // The X values become the points' axis labels.
        private void Bind(IEnumerable xs, IEnumerable ys)
        {
            Clear();
            IEnumerator x = xs?.GetEnumerator();
            foreach (object y in ys)
            {
                DataPoint p = new DataPoint { YValues = new[] { Convert.ToDouble(y) } };
                if (x != null && x.MoveNext())
                {
                    p.AxisLabel = Convert.ToString(x.Current);
                }
                Add(p);
            }
            Series.Owner?.Invalidate();
        }
    }

    public class Series
    {
        private bool enabled = true;
        internal Chart Owner;

        public Series()
        {
            Points = new DataPointCollection { Series = this };
        }

        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public string LegendText { get; set; } = "";
        public string LegendToolTip { get; set; } = "";
        public string Label { get; set; } = "";
        public string LabelToolTip { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public Color Color { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Font Font { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public DataPointCollection Points { get; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Owner?.Invalidate(); }
        }
    }
}
