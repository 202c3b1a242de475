// Stand-in for the Visifire charts library: the parts of a chart (titles, axes, series, points).
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Visifire.Charts
{
    public enum RenderAs { Column, StackedColumn, Line, Spline, Pie }
    public enum ChartValueTypes { Auto, Date, DateTime }
    public enum IntervalTypes { Auto, Months }
    public enum LabelStyles { OutSide }

    public class Title
    {
        public string Text { get; set; }
        public Thickness Padding { get; set; }
    }

    public class AxisLabels
    {
        public bool? Enabled { get; set; }
        public double? Angle { get; set; }
    }

    public class Axis
    {
        public AxisLabels AxisLabels { get; set; }
        public double? AxisMinimum { get; set; }
        public string Suffix { get; set; }
        public string Title { get; set; }
        public Brush TitleFontColor { get; set; }
        public IntervalTypes IntervalType { get; set; }
        public double? Interval { get; set; }
        public string ValueFormatString { get; set; }
    }

    public class DataSeries
    {
        public string Name { get; set; }
        public RenderAs RenderAs { get; set; }
        public ChartValueTypes XValueType { get; set; }
        public bool? ShowInLegend { get; set; }
        public string LegendText { get; set; }
        public bool? LabelEnabled { get; set; }
        public LabelStyles? LabelStyle { get; set; }
        public double? LabelFontSize { get; set; }
        public Brush LabelFontColor { get; set; }
        public bool MovingMarkerEnabled { get; set; }
        public ObservableCollection<DataPoint> DataPoints { get; } = new ObservableCollection<DataPoint>();
    }

    public class DataPoint
    {
        bool exploded;
        internal Chart Owner;
        public string AxisXLabel { get; set; }
        public object XValue { get; set; }
        public double YValue { get; set; }
        public string LegendText { get; set; }
        public double? MarkerSize { get; set; }
        /// <summary>A pie slice drawn pulled out from the centre.</summary>
        public bool Exploded { get => exploded; set { exploded = value; Owner?.Invalidate(); } }
        public event MouseButtonEventHandler MouseLeftButtonDown;
        internal void OnMouseLeftButtonDown(MouseButtonEventArgs e) => MouseLeftButtonDown?.Invoke(this, e);
    }
}
