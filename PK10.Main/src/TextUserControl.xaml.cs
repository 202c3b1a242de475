/*
 * Draws a trend line across the rows of a number grid. Each value in the array picks a column 26
 * units wide, each row is 28 units tall, and neighbouring values are joined by ink strokes on a
 * canvas. The strokes are built once, on the first arrange pass after drowmap supplies the array,
 * and a flag then stops any rebuild. Every arrange pass sets the height from the grid's vertical
 * scroll bar, and setxscroll scrolls the inner viewer by a row count.
 */
namespace PK10.Main {
    using PK10.Main.Util;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media;

    
    /// <summary>
    /// TextUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class TextUserControl : UserControl {
        private int[] listdata;

        public DataGrid gridd = null;
        //设置
        public DataGrid Gridd
        {
            get { return gridd; }
            set { gridd = value; }
        }
        //数字宽度
        private int widthn = 0;
        private bool iscsx = false;
        public int Widthn
        {
            get { return widthn; }
            set { widthn = value; }
        }
        public TextUserControl() {
            this.InitializeComponent();
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            // Strokes are added on the first arrange only; drowmap must have been called before
            // then, because listdata is read here.
            if (iscsx == false)
            {
                Rect section1Rect = new Rect(this.RenderSize); //获取控件区域Rect
                DrawingAttributes drawingAttr = new DrawingAttributes();
                drawingAttr.Color = (Color)ColorConverter.ConvertFromString("#dc0f0f");
                drawingAttr.Height=1.5;
                drawingAttr.Width = 1.5;
                drawingAttr.FitToCurve = true;
                int qitu = 0;
                // Each pair of neighbouring values makes one segment, so n values give n-1 strokes
                // and qitu ends at n-1; a single value draws nothing.
                for (int i = 0; i < listdata.Length-1; i++)
                {
                    int atta = listdata[i];
                    int attb = listdata[i + 1];
                    _convas.SnapsToDevicePixels = true;
                    List<Point> pointList = new List<Point>();
                    // Cell centre: x = 13 + 26*value + 1 and y = 13 + row*28; with the rect at the
                    // origin, value 3 in row 2 gives (92, 69).
                    double xx1 = section1Rect.TopLeft.X + 13 + 26*atta+1;
                    double yy1 = section1Rect.TopLeft.Y+13 + qitu*28;
                    double xx2 = section1Rect.TopLeft.X + 13 + 26 * attb+1;
                    double yy2 = section1Rect.TopLeft.Y + 13 + ((qitu + 1) * 28);
                    Point p1;
                    Point p2;
                    // cz is the column jump between the two rows and c1 is its absolute size.
                    double cz = attb - atta;
                    double cxx = 10;
                    double c1 = cz > 0 ? cz : -1 * cz;
                    // Both ends are pulled in from the cell centres. For a jump of more than one
                    // column, x moves 10 and y moves 10 divided by the jump, so a jump of 4 gives
                    // a y inset of 2.5.
                    if (cz > 1)
                    {
                        p1 = new Point(xx1 + cxx, yy1 + cxx / c1);
                        p2 = new Point(xx2 - cxx, yy2 - cxx / c1);
                    }
                    else if (cz < -1)
                    {
                        p1 = new Point(xx1 - cxx, yy1 + cxx / c1);
                        p2 = new Point(xx2 + cxx, yy2 - cxx / c1);
                    }
                    else if (cz == 1)
                    {
                        // Adjacent columns get a diagonal inset of 10 in both x and y at each end.
                        p1 = new Point(xx1 + 10, yy1 + 10);
                        p2 = new Point(xx2 - 10, yy2 - 10);
                    }
                    else if (cz == -1)
                    {
                        p1 = new Point(xx1 - 10, yy1 + 10);
                        p2 = new Point(xx2 + 10, yy2 - 10);
                    }
                    else
                    {
                        // Same column: a vertical line shortened by 11 at each end.
                        p1 = new Point(xx1, yy1 + 11);
                        p2 = new Point(xx2, yy2 - 11);
                    }
                    
                    pointList.Add(p1);
                    pointList.Add(p2);
                    StylusPointCollection spc1 = new StylusPointCollection(pointList);
                    Stroke stroke1 = new Stroke(spc1);
                    stroke1.DrawingAttributes = drawingAttr;
                    _convas.Strokes.Add(stroke1);
                    qitu++;
                }
                // Canvas height is 26 per segment plus a fixed 3000, and the control is widthn
                // columns of 26 wide.
                _convas.Height = 26 * qitu +3000;
                this.Width = widthn*26;
                iscsx = true;
            }
            // Falls back to 1000 when the grid has no scroll bar named PART_VerticalScrollBar.
            // Otherwise the control is one row (28) taller than that bar.
            double _navigationBarH = 1000;
            // grid control
            ScrollBar verticalScrollBar = DataGridPlus.FindVisualChildByName<ScrollBar>(gridd, "PART_VerticalScrollBar");
            if (verticalScrollBar != null)
            {
                _navigationBarH = verticalScrollBar.ActualHeight;
            }
            this.Height = _navigationBarH+28;
            return base.ArrangeOverride(arrangeBounds);
        }
        public void drowmap(int[] listdata)
        {
            // Only stores the array; drawing happens in the next arrange, and once strokes exist,
            // a later array is not drawn.
            this.listdata = listdata;
        }

        public void setxscroll(double oo)
        {
            // The argument counts rows of 28 units, so row 5 scrolls to offset 140.
            xscroll.ScrollToVerticalOffset(oo*28);
        }
    }
}
