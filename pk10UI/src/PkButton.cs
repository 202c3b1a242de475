using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    /// <summary>
    /// 窗口/图片按钮: the background turns MyMoverBrush under the pointer and MyEnterBrush while
    /// pressed (Themes/Generic.xaml), also when Background is set locally.
    /// </summary>
    public class PkButton : Button
    {
        public static readonly DependencyProperty MyMoverBrushProperty =
            DependencyProperty.Register("MyMoverBrush", typeof(Brush), typeof(PkButton), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0xd8, 0xe8, 0xf7))));
        public static readonly DependencyProperty MyEnterBrushProperty =
            DependencyProperty.Register("MyEnterBrush", typeof(Brush), typeof(PkButton), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0xb0, 0xd0, 0xef))));

        public Brush MyMoverBrush
        {
            get { return (Brush)GetValue(MyMoverBrushProperty); }
            set { SetValue(MyMoverBrushProperty, value); }
        }

        public Brush MyEnterBrush
        {
            get { return (Brush)GetValue(MyEnterBrushProperty); }
            set { SetValue(MyEnterBrushProperty, value); }
        }

        static PkButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PkButton), new FrameworkPropertyMetadata(typeof(PkButton)));
        }
    }
}
