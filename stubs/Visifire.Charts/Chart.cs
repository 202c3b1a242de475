// Stand-in for the Visifire charts library: a plain renderer of columns, lines and pies on a Canvas.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace Visifire.Charts
{
    /// <summary>Draws its Series flat (View3D, animation, toolbar and scrolling are accepted and not drawn).</summary>
    public class Chart : UserControl
    {
        static readonly Brush[] Palette = "#4F81BD #C0504D #9BBB59 #8064A2 #4BACC6 #F79646 #2C4D75 #772C2A #5F7530 #E6B910"
            .Split(' ').Select(c => (Brush)new BrushConverter().ConvertFromString(c)).ToArray();
        readonly Canvas canvas = new Canvas { ClipToBounds = true };
        bool pending;

        public ObservableCollection<Title> Titles { get; } = new ObservableCollection<Title>();
        public ObservableCollection<Axis> AxesX { get; } = new ObservableCollection<Axis>();
        public ObservableCollection<Axis> AxesY { get; } = new ObservableCollection<Axis>();
        public ObservableCollection<DataSeries> Series { get; } = new ObservableCollection<DataSeries>();
        public bool AnimationEnabled { get; set; }
        public bool ToolBarEnabled { get; set; }
        public bool ScrollingEnabled { get; set; }
        public bool View3D { get; set; }
        public event EventHandler Rendered;

        public Chart()
        {
            Content = canvas;
            Background = Brushes.White;
            Titles.CollectionChanged += (s, e) => Invalidate();
            AxesX.CollectionChanged += (s, e) => Invalidate();
            AxesY.CollectionChanged += (s, e) => Invalidate();
            Series.CollectionChanged += (s, e) =>
            {
                foreach (DataSeries ds in e.NewItems ?? new DataSeries[0]) ds.DataPoints.CollectionChanged += (a, b) => Invalidate();
                Invalidate();
            };
            SizeChanged += (s, e) => Invalidate();
        }

        protected override Size MeasureOverride(Size constraint)
        {
            base.MeasureOverride(constraint);
            return new Size(double.IsInfinity(constraint.Width) ? 500 : 0, double.IsInfinity(constraint.Height) ? 300 : 0);
        }

        /// <summary>Draws again once the caller's current work is done, so settings made after adding still count.</summary>
        internal void Invalidate()
        {
            if (pending) return;
            pending = true;
            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() => { pending = false; Render(); }));
        }

        void Render()
        {
            canvas.Children.Clear();
            double w = ActualWidth, h = ActualHeight, top = 6;
            if (w < 40 || h < 40) return;
            foreach (var t in Titles)
            {
                var tb = Text(t.Text, 14, Brushes.Black);
                tb.FontWeight = FontWeights.Bold;
                tb.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                Place(tb, (w - tb.DesiredSize.Width) / 2, top + t.Padding.Top);
                top += tb.DesiredSize.Height + t.Padding.Top + t.Padding.Bottom + 4;
            }
            var series = Series.ToList();
            bool pie = series.Count > 0 && series[0].RenderAs == RenderAs.Pie;
            var legend = new List<Tuple<Brush, string>>();
            if (pie)
                legend.AddRange(series[0].DataPoints.Select((p, i) => Tuple.Create(Palette[i % Palette.Length], p.LegendText ?? p.AxisXLabel)));
            else
                legend.AddRange(series.Select((s, i) => Tuple.Create(Palette[i % Palette.Length], s.LegendText ?? s.Name))
                    .Where((e, i) => series[i].ShowInLegend ?? series.Count > 1));
            double right = w - 8;
            if (legend.Count > 0)
            {
                var items = legend.Select(e => Text(e.Item2, 11, Brushes.Black)).ToList();
                double lw = items.Max(i => i.DesiredSize.Width) + 22, y = top + Math.Max(0, (h - top - items.Count * 18) / 2);
                right -= lw;
                for (int i = 0; i < items.Count; i++, y += 18)
                {
                    Place(new Rectangle { Width = 10, Height = 10, Fill = legend[i].Item1 }, right + 6, y + 3);
                    Place(items[i], right + 20, y);
                }
            }
            var area = new Rect(8, top, Math.Max(1, right - 8), Math.Max(1, h - top - 8));
            if (pie) DrawPie(series[0], area); else DrawXY(series, area);
            Rendered?.Invoke(this, EventArgs.Empty);
        }

        void DrawPie(DataSeries s, Rect area)
        {
            var pts = s.DataPoints.ToList();
            double total = pts.Sum(p => Math.Max(0, p.YValue)), r = Math.Min(area.Width, area.Height) / 2 - 26, start = -90;
            if (total <= 0 || r < 5) return;
            var c = new Point(area.Left + area.Width / 2, area.Top + area.Height / 2);
            for (int i = 0; i < pts.Count; i++)
            {
                var p = pts[i];
                p.Owner = this;
                if (p.YValue <= 0) continue;
                double sweep = p.YValue / total * 360, mid = (start + sweep / 2) * Math.PI / 180, off = p.Exploded ? r * 0.12 : 0;
                var o = new Point(c.X + off * Math.Cos(mid), c.Y + off * Math.Sin(mid));
                Geometry g;
                if (sweep >= 359.99) g = new EllipseGeometry(o, r, r);
                else
                {
                    var f = new PathFigure { StartPoint = o, IsClosed = true };
                    f.Segments.Add(new LineSegment(Polar(o, r, start), true));
                    f.Segments.Add(new ArcSegment(Polar(o, r, start + sweep), new Size(r, r), 0, sweep > 180, SweepDirection.Clockwise, true));
                    g = new PathGeometry(new[] { f });
                }
                var path = new Path { Data = g, Fill = Palette[i % Palette.Length], Stroke = Brushes.White, ToolTip = Tip(p) };
                path.MouseLeftButtonDown += (a, e) => p.OnMouseLeftButtonDown(e);
                canvas.Children.Add(path);
                if (s.LabelEnabled != false)
                {
                    var tb = Text((p.AxisXLabel != null ? p.AxisXLabel + ": " : "") + Format(p.YValue), s.LabelFontSize ?? 11, s.LabelFontColor ?? Brushes.Black);
                    var at = Polar(o, r + 14, start + sweep / 2);
                    Place(tb, at.X - tb.DesiredSize.Width / 2, at.Y - tb.DesiredSize.Height / 2);
                }
                start += sweep;
            }
        }

        void DrawXY(List<DataSeries> series, Rect area)
        {
            Axis ax = AxesX.LastOrDefault(), ay = AxesY.LastOrDefault();
            int n = series.Count == 0 ? 0 : series.Max(s => s.DataPoints.Count);
            var stacked = series.Where(s => s.RenderAs == RenderAs.StackedColumn).ToList();
            var columns = series.Where(s => s.RenderAs == RenderAs.Column).ToList();
            var values = series.Where(s => s.RenderAs != RenderAs.StackedColumn).SelectMany(s => s.DataPoints.Select(p => p.YValue))
                .Concat(Enumerable.Range(0, n).Select(i => stacked.Sum(s => i < s.DataPoints.Count ? s.DataPoints[i].YValue : 0))).ToList();
            double min = ay?.AxisMinimum ?? Math.Min(0, values.DefaultIfEmpty(0).Min()), max = Math.Max(values.DefaultIfEmpty(1).Max(), min + 1);
            double raw = (max - min) / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), step = mag * (raw <= mag ? 1 : raw <= 2 * mag ? 2 : raw <= 5 * mag ? 5 : 10);
            max = Math.Ceiling(max / step) * step;
            if (ay?.AxisMinimum == null) min = Math.Floor(min / step) * step;

            var xl = Enumerable.Range(0, n).Select(i => Text(CategoryLabel(series, i, ax), 11, Brushes.Black)).ToList();
            var yl = new List<TextBlock>();
            for (double v = min; v <= max + step / 2; v += step) yl.Add(Text(Format(v) + ay?.Suffix, 11, Brushes.Black));
            double angle = ax?.AxisLabels?.Angle ?? 0, lh = xl.Select(t => t.DesiredSize.Width * Math.Abs(Math.Sin(angle * Math.PI / 180)) + t.DesiredSize.Height).DefaultIfEmpty(14).Max();
            double left = area.Left + yl.Max(t => t.DesiredSize.Width) + (ay?.Title != null ? 20 : 0) + 6;
            double bottom = area.Bottom - lh - (ax?.Title != null ? 20 : 0) - 4;
            var plot = new Rect(left, area.Top + 4, Math.Max(1, area.Right - left), Math.Max(1, bottom - area.Top - 4));
            Func<double, double> Y = v => plot.Bottom - (v - min) / (max - min) * plot.Height;

            for (int i = 0; i < yl.Count; i++)
            {
                double y = Y(min + i * step);
                canvas.Children.Add(new Line { X1 = plot.Left, X2 = plot.Right, Y1 = y, Y2 = y, Stroke = Brushes.Gainsboro });
                Place(yl[i], plot.Left - yl[i].DesiredSize.Width - 4, y - yl[i].DesiredSize.Height / 2);
            }
            canvas.Children.Add(new Line { X1 = plot.Left, X2 = plot.Left, Y1 = plot.Top, Y2 = plot.Bottom, Stroke = Brushes.Gray });
            canvas.Children.Add(new Line { X1 = plot.Left, X2 = plot.Right, Y1 = Y(Math.Max(min, 0)), Y2 = Y(Math.Max(min, 0)), Stroke = Brushes.Gray });
            if (ay?.Title != null) { var t = Text(ay.Title, 12, ay.TitleFontColor ?? Brushes.Black); t.LayoutTransform = new RotateTransform(-90); t.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity)); Place(t, area.Left, plot.Top + (plot.Height - t.DesiredSize.Height) / 2); }
            if (ax?.Title != null) { var t = Text(ax.Title, 12, ax.TitleFontColor ?? Brushes.Black); Place(t, plot.Left + (plot.Width - t.DesiredSize.Width) / 2, area.Bottom - t.DesiredSize.Height); }
            if (n == 0) return;

            double slot = plot.Width / n, groups = columns.Count + (stacked.Count > 0 ? 1 : 0), bar = slot * 0.7 / Math.Max(1, groups);
            int every = (int)Math.Ceiling(xl.Max(t => angle == 0 ? t.DesiredSize.Width + 4 : t.DesiredSize.Height) / slot);
            for (int i = 0; i < n && ax?.AxisLabels?.Enabled != false; i += Math.Max(1, every))
            {
                var t = xl[i];
                double cx = plot.Left + (i + 0.5) * slot;
                if (angle == 0) Place(t, cx - t.DesiredSize.Width / 2, plot.Bottom + 3);
                else { t.RenderTransform = new RotateTransform(angle); Place(t, cx, plot.Bottom + 3); }
            }
            var baseY = new double[n];
            for (int si = 0; si < series.Count; si++)
            {
                var s = series[si];
                var line = new Polyline { Stroke = Palette[si % Palette.Length], StrokeThickness = 2 };
                for (int i = 0; i < s.DataPoints.Count; i++)
                {
                    var p = s.DataPoints[i];
                    p.Owner = this;
                    double cx = plot.Left + (i + 0.5) * slot, v = p.YValue, y0 = Y(Math.Max(min, 0)), y1;
                    Brush fill = Palette[(series.Count == 1 ? i : si) % Palette.Length];
                    Shape shape;
                    if (s.RenderAs == RenderAs.Line || s.RenderAs == RenderAs.Spline)
                    {
                        y1 = Y(v);
                        line.Points.Add(new Point(cx, y1));
                        double m = p.MarkerSize ?? 6;
                        shape = new Ellipse { Width = m, Height = m, Fill = line.Stroke };
                        Place(shape, cx - m / 2, y1 - m / 2);
                    }
                    else
                    {
                        int g = s.RenderAs == RenderAs.Column ? columns.IndexOf(s) : columns.Count;
                        if (s.RenderAs == RenderAs.StackedColumn) { y0 = Y(baseY[i]); baseY[i] += v; y1 = Y(baseY[i]); }
                        else y1 = Y(v);
                        shape = new Rectangle { Width = Math.Max(1, bar - 1), Height = Math.Abs(y0 - y1), Fill = fill };
                        Place(shape, cx - slot * 0.35 + g * bar, Math.Min(y0, y1));
                        cx = cx - slot * 0.35 + (g + 0.5) * bar;
                    }
                    shape.ToolTip = Tip(p);
                    shape.MouseLeftButtonDown += (a, e) => p.OnMouseLeftButtonDown(e);
                    if (s.LabelEnabled == true)
                    {
                        var t = Text(Format(v), s.LabelFontSize ?? 10, s.LabelFontColor ?? Brushes.Black);
                        double ty = v >= 0 ? y1 - t.DesiredSize.Height - 1 : y1 + 1;
                        Place(t, cx - t.DesiredSize.Width / 2, ty);
                    }
                }
                if (line.Points.Count > 1) canvas.Children.Insert(0, line);
            }
        }

        static string CategoryLabel(List<DataSeries> series, int i, Axis ax)
        {
            var p = series.Where(s => i < s.DataPoints.Count).Select(s => s.DataPoints[i]).First();
            if (p.AxisXLabel != null) return p.AxisXLabel;
            if (p.XValue is DateTime d) return d.ToString(ax?.ValueFormatString ?? "yyyy-MM-dd", CultureInfo.CurrentCulture);
            return p.XValue != null ? Convert.ToString(p.XValue, CultureInfo.CurrentCulture) : (i + 1).ToString();
        }

        static string Format(double v) => v.ToString("0.##", CultureInfo.CurrentCulture);
        static string Tip(DataPoint p) => (p.AxisXLabel ?? p.LegendText ?? "") + ": " + Format(p.YValue);
        static Point Polar(Point c, double r, double deg) => new Point(c.X + r * Math.Cos(deg * Math.PI / 180), c.Y + r * Math.Sin(deg * Math.PI / 180));

        static TextBlock Text(string s, double size, Brush brush)
        {
            var t = new TextBlock { Text = s ?? "", FontSize = size, Foreground = brush };
            t.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return t;
        }

        void Place(UIElement e, double x, double y)
        {
            Canvas.SetLeft(e, x);
            Canvas.SetTop(e, y);
            canvas.Children.Add(e);
        }
    }
}
