// Stand-in for System.Windows.Forms.DataVisualization.Charting (the .NET Framework chart control).
// Mono's copy of that library throws NotImplementedException as soon as a chart area, series,
// legend or title is added, so jobGraphForm and samplingGraphForm could not even open.
// This replacement has only the members those two forms use. It keeps every point a series is
// given, and draws each series as a plain line on its primary or secondary Y axis, with the
// title, axis titles and strip lines; styling properties are kept but not drawn.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Line, FastLine, Spline, Area, Column, Bar }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum Docking { Top, Right, Bottom, Left }
    public enum GradientStyle { None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter }
    public enum AxisType { Primary, Secondary }
    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time, DateTimeOffset }
    public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds, NotSet }
    [Flags] public enum AntiAliasingStyles { None = 0, Text = 1, Graphics = 2, All = 3 }
    public enum LightStyle { None, Simplistic, Realistic }
    public enum BorderSkinStyle { None, Emboss, Raised, Sunken, FrameThin1, FrameThin2, FrameThin3, FrameThin4, FrameThin5, FrameThin6, FrameTitle1, FrameTitle2, FrameTitle3, FrameTitle4, FrameTitle5, FrameTitle6, FrameTitle7, FrameTitle8 }
    public enum ChartImageAlignmentStyle { TopLeft, Top, TopRight, Right, BottomRight, Bottom, BottomLeft, Left, Center }
    public enum ChartImageWrapMode { Tile, TileFlipX, TileFlipXY, TileFlipY, Unscaled, Scaled }
    public enum IntervalAutoMode { FixedCount, VariableCount }

    public class ChartNamedElementCollection<T> : Collection<T> where T : class
    {
        // As in the framework, a name that is not there throws ArgumentException.
        public T this[string name]
        {
            get
            {
                foreach (T item in this) { if (nameOf(item) == name) { return item; } }
                throw new ArgumentException("A chart element with the name '" + name + "' could not be found in the '" + typeof(T).Name + "Collection'.");
            }
        }
        public T FindByName(string name)
        {
            foreach (T item in this) { if (nameOf(item) == name) { return item; } }
            return null;
        }
        public void SuspendUpdates() { }
        public void ResumeUpdates() { }
        static string nameOf(T item) { return (string)item.GetType().GetProperty("Name").GetValue(item, null); }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal Chart chart;
        public Series Add(string name) { Series s = new Series(name); Add(s); return s; }
        // The forms call this once a redraw of the points is done; the chart is drawn again then.
        public new void ResumeUpdates() { chart.Invalidate(); }
    }
    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { }
    public class LegendCollection : ChartNamedElementCollection<Legend> { }
    public class TitleCollection : ChartNamedElementCollection<Title> { }
    public class StripLinesCollection : Collection<StripLine> { }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new double[] { yValue }; }
    }

    public class DataPointCollection : Collection<DataPoint>, IDisposable
    {
        // DateTime X and Y values are kept as OLE Automation dates, as the framework does.
        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint(toDouble(xValue), toDouble(yValue[0])));
            return Count - 1;
        }
        public void SuspendUpdates() { }
        public void ResumeUpdates() { }
        public void Dispose() { Clear(); }
        static double toDouble(object value) { return value is DateTime ? ((DateTime)value).ToOADate() : Convert.ToDouble(value); }
    }

    public class Series
    {
        public Series() : this("") { }
        public Series(string name) { Name = name; Points = new DataPointCollection(); BorderWidth = 1; Color = Color.Empty; IsVisibleInLegend = true; }
        public string Name { get; set; }
        public DataPointCollection Points { get; private set; }
        public SeriesChartType ChartType { get; set; }
        public int BorderWidth { get; set; }
        public int ShadowOffset { get; set; }
        public Color Color { get; set; }
        public ChartValueType XValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public string Legend { get; set; }
        public bool IsVisibleInLegend { get; set; }
    }

    public class LabelStyle { public string Format { get; set; } }
    public class Grid { public Grid() { Enabled = true; } public bool Enabled { get; set; } public Color LineColor { get; set; } public ChartDashStyle LineDashStyle { get; set; } }
    public class Cursor { public int LineWidth { get; set; } public ChartDashStyle LineDashStyle { get; set; } }
    public class ChartArea3DStyle { public int Inclination { get; set; } public bool IsRightAngleAxes { get; set; } public LightStyle LightStyle { get; set; } public int WallWidth { get; set; } }
    public class BorderSkin { public Color PageColor { get; set; } public BorderSkinStyle SkinStyle { get; set; } }

    public class StripLine
    {
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public double IntervalOffset { get; set; }
    }

    public class Axis
    {
        internal bool vertical;
        // Pixel span of the plot area along this axis and the value range last drawn on it.
        internal float pixelStart, pixelEnd;
        internal double viewMinimum, viewMaximum = 1;

        public Axis() { Minimum = double.NaN; Maximum = double.NaN; LabelStyle = new LabelStyle(); MajorGrid = new Grid(); StripLines = new StripLinesCollection(); LineWidth = 1; TitleFont = SystemFonts.DefaultFont; }
        public string Title { get; set; }
        public Color TitleForeColor { get; set; }
        public Font TitleFont { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public int LineWidth { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public LabelStyle LabelStyle { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public StripLinesCollection StripLines { get; private set; }
        public Grid MajorGrid { get; set; }
        public Color InterlacedColor { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public bool IsMarginVisible { get; set; }
        public bool IsStartedFromZero { get; set; }
        public double LogarithmBase { get; set; }

        public double PixelPositionToValue(double position)
        {
            if (pixelEnd == pixelStart) { return viewMinimum; }
            return viewMinimum + (position - pixelStart) * (viewMaximum - viewMinimum) / (pixelEnd - pixelStart);
        }
        internal float valueToPixel(double value)
        {
            return (float)(pixelStart + (value - viewMinimum) * (pixelEnd - pixelStart) / (viewMaximum - viewMinimum));
        }
    }

    public class ChartArea
    {
        public ChartArea() : this("") { }
        public ChartArea(string name)
        {
            Name = name;
            AxisX = new Axis(); AxisY = new Axis { vertical = true }; AxisY2 = new Axis { vertical = true };
            CursorX = new Cursor(); CursorY = new Cursor(); Area3DStyle = new ChartArea3DStyle(); BackColor = Color.White;
        }
        public string Name { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
        public ChartArea3DStyle Area3DStyle { get; private set; }
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public int ShadowOffset { get; set; }
    }

    public class Legend
    {
        public Legend() : this("") { }
        public Legend(string name) { Name = name; }
        public string Name { get; set; }
        public Font Font { get; set; }
        public Docking Docking { get; set; }
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public int BorderWidth { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color BorderColor { get; set; }
        public int ShadowOffset { get; set; }
    }

    public class Title
    {
        public Title() : this("") { }
        public Title(string text) { Text = text; Name = ""; }
        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection(); Series = new SeriesCollection { chart = this }; Legends = new LegendCollection(); Titles = new TitleCollection();
            BorderSkin = new BorderSkin();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }
        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public LegendCollection Legends { get; private set; }
        public TitleCollection Titles { get; private set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public BorderSkin BorderSkin { get; private set; }
        public AntiAliasingStyles AntiAliasing { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (ChartAreas.Count == 0) { return; }
            ChartArea area = ChartAreas[0];
            Font font = Font;
            int top = 4;
            foreach (Title t in Titles)
            {
                Font tf = t.Font ?? font;
                TextRenderer.DrawText(g, t.Text, tf, new Rectangle(0, top, Width, tf.Height + 2), ForeColor, TextFormatFlags.HorizontalCenter);
                top += tf.Height + 4;
            }
            Rectangle plot = new Rectangle(60, top + 6, Math.Max(1, Width - 120), Math.Max(1, Height - top - 50));
            using (SolidBrush b = new SolidBrush(area.BackColor)) { g.FillRectangle(b, plot); }
            g.DrawRectangle(Pens.Black, plot);
            area.AxisX.pixelStart = plot.Left; area.AxisX.pixelEnd = plot.Right;
            area.AxisY.pixelStart = area.AxisY2.pixelStart = plot.Bottom; area.AxisY.pixelEnd = area.AxisY2.pixelEnd = plot.Top;
            setRange(area.AxisX, null, true);
            setRange(area.AxisY, AxisType.Primary, false);
            setRange(area.AxisY2, AxisType.Secondary, false);
            if (AntiAliasing != AntiAliasingStyles.None) { g.SmoothingMode = SmoothingMode.AntiAlias; }
            g.SetClip(plot);
            foreach (Series s in Series)
            {
                Axis y = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                using (Pen p = new Pen(s.Color.IsEmpty ? Color.Black : s.Color, Math.Max(1, s.BorderWidth)))
                {
                    for (int i = 1; i < s.Points.Count; i++)
                    {
                        g.DrawLine(p, area.AxisX.valueToPixel(s.Points[i - 1].XValue), y.valueToPixel(s.Points[i - 1].YValues[0]), area.AxisX.valueToPixel(s.Points[i].XValue), y.valueToPixel(s.Points[i].YValues[0]));
                    }
                }
            }
            foreach (StripLine line in area.AxisX.StripLines)
            {
                using (Pen p = new Pen(line.BorderColor) { DashStyle = DashStyle.Dash })
                {
                    float x = area.AxisX.valueToPixel(line.IntervalOffset);
                    g.DrawLine(p, x, plot.Top, x, plot.Bottom);
                }
            }
            g.ResetClip();
            TextRenderer.DrawText(g, area.AxisX.Title, area.AxisX.TitleFont, new Rectangle(0, plot.Bottom + 22, Width, 20), ForeColor, TextFormatFlags.HorizontalCenter);
            TextRenderer.DrawText(g, area.AxisY.Title + "  " + area.AxisY.viewMinimum.ToString("G5") + " .. " + area.AxisY.viewMaximum.ToString("G5"), area.AxisY.TitleFont, new Rectangle(0, plot.Bottom + 4, Width / 2, 20), area.AxisY.TitleForeColor, TextFormatFlags.Left);
            TextRenderer.DrawText(g, area.AxisY2.Title + "  " + area.AxisY2.viewMinimum.ToString("G5") + " .. " + area.AxisY2.viewMaximum.ToString("G5"), area.AxisY2.TitleFont, new Rectangle(Width / 2, plot.Bottom + 4, Width / 2, 20), area.AxisY2.TitleForeColor, TextFormatFlags.Right);
        }

        // A set Minimum or Maximum is used as it is; a NaN one follows the points drawn on the axis.
        void setRange(Axis axis, AxisType? yAxis, bool x)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (Series s in Series)
            {
                if (!x && s.YAxisType != yAxis) { continue; }
                foreach (DataPoint p in s.Points)
                {
                    double v = x ? p.XValue : p.YValues[0];
                    if (double.IsNaN(v)) { continue; }
                    min = Math.Min(min, v); max = Math.Max(max, v);
                }
            }
            if (min > max) { min = 0; max = 1; }
            axis.viewMinimum = double.IsNaN(axis.Minimum) ? min : axis.Minimum;
            axis.viewMaximum = double.IsNaN(axis.Maximum) ? max : axis.Maximum;
            if (axis.viewMaximum <= axis.viewMinimum) { axis.viewMaximum = axis.viewMinimum + 1; }
        }
    }
}
