using System.Windows;
using System.Windows.Controls;

namespace pk10UI.Controls
{
    /// <summary>
    /// TextBlockTj.xaml 的交互逻辑
    /// </summary>
    public partial class TextBlockTj : UserControl
    {

        /// <summary>
        /// 单个球的边框颜色
        /// </summary>
        public string TextBlockTjBrush
        {
            // Kept as a colour string such as "#dddddd". The XAML binds it to each label's
            // BorderBrush, so it relies on WPF converting the string to a Brush.
            get { return (string)GetValue(TextBlockTjBrushProperty); }
            set { SetValue(TextBlockTjBrushProperty, value); }
        }



        /// <summary>
        /// 单个球的背景色
        /// </summary>
        public System.Windows.Media.Brush TextBlockTjBackgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(TextBlockTjBackgroudProperty); }
            set { SetValue(TextBlockTjBackgroudProperty, value); }
        }


        /// <summary>
        /// 用来控制显示Label的数量
        /// </summary>
        public int NShows
        {
            get { return nshows; }
            set
            {
                // Shows the first value balls and hides the rest. For example, 7 hides N8 to N10,
                // and 10 or more hides none. Hidden, unlike Collapsed, keeps each hidden ball's
                // space in the row.
                nshows = value;
                for (int i = 1; i <= 10; i++)
                {
                    Label l = this.FindName("N" + i) as Label; ;
                    l.Visibility = i <= value ? Visibility.Visible : Visibility.Hidden;
                }
            }
        }
        private int nshows;



        public string NText
        {

            get { return (string)GetValue(NTextProperty); }
            set { SetValue(NTextProperty, value); }
        }

        /// <summary>
        /// Runs for every change of NText, from code, XAML or a binding: the comma-separated
        /// values fill N1 to N10 in order. A null value throws at Split.
        /// </summary>
        private static void OnNTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
                TextBlockTj tj = (TextBlockTj)d;
                string[] ss = ((string)e.NewValue).Split(',');
                int count = 0;
                if (ss.Length > 10)
                {
                    count = 10;

                }
                else
                {
                    count = ss.Length;
                }
                for (int i = 0; i < count; i++)
                {
                    Label l = tj.FindName("N" + (i + 1)) as Label; ;
                    l.Content = ss[i];
                }
        }



        /// <summary>
        /// 第几个球要
        /// </summary>
        public string Ncheckedtext
        {
            get { return (string)GetValue(NcheckedtextProperty); }
            set { SetValue(NcheckedtextProperty, value); }
        }

        private static void OnNcheckedtextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
                // Expects "ball,background,foreground". For example, "3,#ff0000,#ffffff" recolours
                // N3. Any other number of comma-separated parts is ignored. As with NText, every
                // change of the property reaches this.
                string[] ss = ((string)e.NewValue).Split(',');
                if (ss.Length == 3)
                {
                    // A ball number outside N1 to N10 makes FindName return null, and an
                    // unreadable colour makes ConvertFromString throw. Either failure is swallowed
                    // here. If only the foreground fails, the new background stays.
                    try
                    {
                        Label l = ((TextBlockTj)d).FindName("N" + ss[0]) as Label;
                        // Setting a local value replaces this label's binding to
                        // TextBlockTjBackgroud, so later changes to that property no longer reach
                        // this ball.
                        l.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(ss[1]));
                        l.Foreground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(ss[2]));
                    }
                    catch (System.Exception)
                    {
                    }
                }
        }


        public static readonly DependencyProperty TextBlockTjBrushProperty =
              DependencyProperty.Register("TextBlockTjBrush", typeof(string), typeof(TextBlockTj), new PropertyMetadata("#dddddd"));

        /// <summary>
        /// This one default brush instance is shared by every TextBlockTj.
        /// </summary>
        public static readonly DependencyProperty TextBlockTjBackgroudProperty =
              DependencyProperty.Register("TextBlockTjBackgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTj), new PropertyMetadata(new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#eff0f1"))));

        public static readonly DependencyProperty NTextProperty =
               DependencyProperty.Register("NText", typeof(string), typeof(TextBlockTj), new PropertyMetadata("", OnNTextChanged));

        public static readonly DependencyProperty NcheckedtextProperty =
               DependencyProperty.Register("Ncheckedtext", typeof(string), typeof(TextBlockTj), new PropertyMetadata("", OnNcheckedtextChanged));

        public TextBlockTj()
        {
            InitializeComponent();
        }
    }
}
