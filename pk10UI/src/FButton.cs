using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    /// <summary>
    /// 扁平按钮: the text takes MouseOverForeground under the pointer and PressedForeground while
    /// pressed (Themes/Generic.xaml), also when Foreground is set locally.
    /// </summary>
    public class FButton : Button
    {
        public static readonly DependencyProperty MouseOverForegroundProperty =
            DependencyProperty.Register("MouseOverForeground", typeof(Brush), typeof(FButton), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0x0c, 0xa5, 0xde))));
        public static readonly DependencyProperty PressedForegroundProperty =
            DependencyProperty.Register("PressedForeground", typeof(Brush), typeof(FButton), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0x0c, 0xa5, 0xde))));

        public Brush MouseOverForeground
        {
            get { return (Brush)GetValue(MouseOverForegroundProperty); }
            set { SetValue(MouseOverForegroundProperty, value); }
        }

        public Brush PressedForeground
        {
            get { return (Brush)GetValue(PressedForegroundProperty); }
            set { SetValue(PressedForegroundProperty, value); }
        }

        static FButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FButton), new FrameworkPropertyMetadata(typeof(FButton)));
        }
    }
}
