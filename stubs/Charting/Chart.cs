// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono build throws on use.
// The chart is a renderer and is not rebuilt: these types keep what the program hands them
// (areas, series, points, the bound rows and members) and draw nothing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum IntervalAutoMode { FixedCount, VariableCount }

    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds, NotSet }

    public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }

    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel }

    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time, DateTimeOffset }

    public enum SeriesChartType { Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, StackedBar100, Column, StackedColumn, StackedColumn100, Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class Axis
    {
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public TextOrientation TextOrientation { get; set; }
        public string Title { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public bool Enabled { get; set; } = true;
        public string Name { get; set; }
    }

    public class DataPointCollection : List<double>
    {
        /// <summary>
        /// Returns nothing and keeps only the y value, whereas the library's AddY returns the new
        /// point's index and stores a DataPoint.
        /// </summary>
        public void AddY(double y)
        {
            Add(y);
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public bool IsXValueIndexed { get; set; }
        public int BorderWidth { get; set; } = 1;
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    /// <summary>
    /// Draws nothing and never reads DataSource or the value members, unlike the library's Chart,
    /// which binds its data and renders the series.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// These are plain lists, so unlike the library's collections they offer no lookup by name
        /// such as ChartAreas["name"].
        /// </summary>
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Series> Series { get; } = new List<Series>();
        public object DataSource { get; set; }
        public ChartColorPalette Palette { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
