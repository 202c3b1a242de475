/*
 * Hosts a TextUserControl as this adorner's only visual child over the adorned element. The
 * constructor stores the number array and gives the control its column count. On each arrange pass
 * the array and the grid are handed to the control before it is arranged over the full size, and
 * the adorner layer, if set, is widened to the grid's width. setsroll passes a scroll position to
 * the control.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Documents;

namespace PK10.Main
{
    class TexAdorner : Adorner
    {
        private int[] listdata = null;
        private VisualCollection _visualCollection;
        public TextUserControl _tuc;
        public System.Windows.Controls.DataGrid gridd = null;
        public AdornerLayer andor = null;

        //设置
        public System.Windows.Controls.DataGrid Gridd
        {
            get {return gridd; }
            set { gridd = value; }
        }
         //设置
        public AdornerLayer Andor
        {
            get { return andor; }
            set { andor = value; }
        }
        public TexAdorner(UIElement adornedElement,int[] listd, int widwsn)  : base(adornedElement)
        {
            listdata = listd;
            // The collection is parented to this adorner, and VisualChildrenCount and
            // GetVisualChild expose it to layout and rendering.
            _visualCollection = new VisualCollection(this);
            _tuc = new TextUserControl();
            _tuc.Widthn = widwsn;
            _visualCollection.Add(_tuc);
        }
        protected override Size MeasureOverride(Size constraint)
        {
            _tuc.Measure(constraint);
            return _tuc.DesiredSize;
        }

        protected override int VisualChildrenCount
        {
            get
            {
                return _visualCollection.Count;
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _visualCollection[index];
        }

        public void setsroll(double aa)
        {
            if (_tuc != null)
            {
                _tuc.setxscroll(aa);
            }
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Only Andor is checked for null here; whenever Andor is set, Gridd must be set too,
            // since its ActualWidth is read.
            if(Andor!=null)
                Andor.Width = gridd.ActualWidth;
            // The control's own arrange reads both listdata and gridd, so both are handed over
            // before Arrange is called.
            _tuc.drowmap(listdata);
            _tuc.gridd = gridd;
            _tuc.Arrange(new Rect(finalSize));
            return base.ArrangeOverride(finalSize);
        }
    }
}
