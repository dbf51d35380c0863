// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono build throws from
// Chart.BeginInit. It holds only the members that MyFormHistogram uses and hands the drawing to
// ZedGraph. What ZedGraph has no use for here (the cursor, zoom, scroll bar, inner plot position,
// title alignment and text orientation) is kept as plain values.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// This enum has only two of the real enum's many chart types. Redraw draws everything that is
    /// not SplineArea as bars.
    /// </summary>
    public enum SeriesChartType { Column, SplineArea }

    /// <summary>
    /// Only three of the real ChartImageFormat values exist here, so Gif, Tiff and the Emf formats
    /// cannot be saved.
    /// </summary>
    public enum ChartImageFormat { Jpeg, Png, Bmp }

    public enum TextOrientation { Auto, Rotated270 }

    /// <summary>
    /// Draws the first chart area's axes and every series on a ZedGraph pane.
    /// </summary>
    public class Chart : ZedGraph.ZedGraphControl, ISupportInitialize
    {
        public Chart()
        {
            this.Series = new SeriesCollection(this);
            this.GraphPane.Title.IsVisible = false;
            this.GraphPane.Legend.IsVisible = false;
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public SeriesCollection Series { get; }
        /// <summary>
        /// Nothing in this stub reads this flag, unlike the real Chart, where it controls whether
        /// chart errors are thrown.
        /// </summary>
        public bool SuppressExceptions { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.Redraw();
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            ImageFormat imageFormat = ImageFormat.Bmp;
            if (format == ChartImageFormat.Jpeg)
                imageFormat = ImageFormat.Jpeg;
            else if (format == ChartImageFormat.Png)
                imageFormat = ImageFormat.Png;
            this.AxisChange();
            using (Image image = this.GetImage())
            {
                image.Save(imageFileName, imageFormat);
            }
        }

        /// <summary>
        /// Builds the curves anew from the series; their points are the series' own lists, so a
        /// change of points only needs a repaint.
        /// </summary>
        internal void Redraw()
        {
            ZedGraph.GraphPane pane = this.GraphPane;
            if (this.ChartAreas.Count > 0)
            {
                ApplyAxis(this.ChartAreas[0].AxisX, pane.XAxis);
                ApplyAxis(this.ChartAreas[0].AxisY, pane.YAxis);
            }
            pane.CurveList.Clear();
            // The series' ChartArea name is ignored here. Only the first area's axes are applied,
            // whereas the real Chart places each series in its named area.
            foreach (Series series in this.Series)
            {
                // Every series gets this one fixed colour in this stub. The real Chart gives each
                // series its own colour from its palette.
                Color color = Color.FromArgb(65, 140, 240);
                if (series.ChartType == SeriesChartType.SplineArea)
                {
                    ZedGraph.LineItem line = pane.AddCurve(series.Name, series.Points, color, ZedGraph.SymbolType.None);
                    line.Line.IsSmooth = true;
                    line.Line.Fill = new ZedGraph.Fill(color);
                }
                else
                {
                    pane.AddBar(series.Name, series.Points, color).Bar.Fill = new ZedGraph.Fill(color);
                    // PointWidth is the share of the space between two points that a bar fills.
                    string pointWidth = series["PointWidth"];
                    float width = pointWidth == null ? 0.8f : float.Parse(pointWidth, CultureInfo.InvariantCulture);
                    pane.BarSettings.MinClusterGap = 1.0f / width - 1.0f;
                }
            }
            this.Invalidate();
        }

        private static void ApplyAxis(Axis axis, ZedGraph.Axis target)
        {
            target.Scale.Min = axis.Minimum;
            target.Scale.MinAuto = double.IsNaN(axis.Minimum);
            target.Scale.Max = axis.Maximum;
            target.Scale.MaxAuto = double.IsNaN(axis.Maximum);
            // ZedGraph puts labels and grid lines on the same major step.
            double step = axis.LabelStyle.Interval;
            if (double.IsNaN(step))
                step = axis.MajorGrid.Interval;
            if (double.IsNaN(step))
                step = axis.Interval;
            target.Scale.MajorStep = step;
            target.Scale.MajorStepAuto = double.IsNaN(step);
            target.Title.Text = axis.Title;
            target.MajorGrid.IsVisible = axis.MajorGrid.Enabled;
            target.MajorGrid.Color = axis.MajorGrid.LineColor;
            target.MinorTic.IsAllTics = axis.MinorTickMark.Enabled;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.GraphPane.AxisChange(e.Graphics);
            base.OnPaint(e);
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public Series this[string name]
        {
            get
            {
                foreach (Series series in this)
                {
                    if (series.Name == name)
                        return series;
                }
                throw new ArgumentException("No series is named " + name + ".");
            }
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Chart = this.chart;
            this.chart.Redraw();
        }
    }

    public class Series
    {
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();
        private SeriesChartType chartType = SeriesChartType.Column;

        public Series()
        {
            this.Points = new DataPointCollection(this);
        }

        internal Chart Chart { get; set; }
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public DataPointCollection Points { get; }

        public string this[string name]
        {
            get
            {
                string value;
                return this.customProperties.TryGetValue(name, out value) ? value : null;
            }
            set { this.customProperties[name] = value; }
        }

        public SeriesChartType ChartType
        {
            get { return this.chartType; }
            set
            {
                this.chartType = value;
                if (this.Chart != null)
                    this.Chart.Redraw();
            }
        }
    }

    /// <summary>
    /// The series' points, a list that ZedGraph draws from directly.
    /// </summary>
    public class DataPointCollection : ZedGraph.PointPairList
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// In this stub AddXY returns nothing, while the real one returns the new point's index.
        /// The items are ZedGraph PointPairs with X and Y, not DataPoints with XValue and YValues.
        /// </summary>
        public void AddXY(double xValue, double yValue)
        {
            this.Add(xValue, yValue);
            this.Changed();
        }

        public new void Clear()
        {
            base.Clear();
            this.Changed();
        }

        private void Changed()
        {
            if (this.series.Chart != null)
                this.series.Chart.Invalidate();
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    public class Axis
    {
        public double Interval { get; set; } = double.NaN;
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public string Title { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public TextOrientation TextOrientation { get; set; }
    }

    public class LabelStyle
    {
        public double Interval { get; set; } = double.NaN;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; } = double.NaN;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class TickMark : Grid
    {
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; } = true;
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; } = true;
    }

    public class Cursor
    {
        public double Interval { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color SelectionColor { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
