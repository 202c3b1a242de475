/*
 * Exposes a panel of four numbered slots, N1 to N4, as WPF dependency properties so that markup,
 * styles and data binding can set them. Each slot has its own text, background brush and
 * foreground brush, and one control-wide brush sits beside them. Every value lives in the
 * dependency-property store and is read back through GetValue, so the code-behind keeps no fields
 * of its own. The constructor only loads the XAML part of this partial class.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    /// <summary>
    /// Interaction logic for TextBlockTJ4.xaml
    /// </summary>
    public partial class TextBlockTJ4 : UserControl
    {
        #region 数字
        //选号颜色
        public static readonly DependencyProperty TextBlockTJ4BrushProperty = DependencyProperty.Register("TextBlockTJ4Brush", typeof(Brush), typeof(TextBlockTJ4), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#dddddd"))));
        /// <summary>
        /// The default is a single brush built once, when the type is initialized, from a hex color
        /// string, and every instance that never sets this property shares it. A malformed string
        /// would throw during type initialization and leave the whole control unusable.
        /// </summary>
        public Brush TextBlockTJ4Brush
        {
            // GetValue returns whichever value wins in WPF precedence (local, style, inherited or
            // metadata default), so the cast to Brush always matches the type registered above.
            get { return (Brush)GetValue(TextBlockTJ4BrushProperty); }
            // XAML and bindings call SetValue directly and skip this wrapper, so logic added to
            // the setter would not run for them; use a property-changed callback in the metadata
            // instead.
            set { SetValue(TextBlockTJ4BrushProperty, value); }
        }

        //冠军9
        public static readonly DependencyProperty T4N1TextProperty = DependencyProperty.Register("T4N1Text", typeof(string), typeof(TextBlockTJ4), new PropertyMetadata(""));
        /// <summary>
        /// The metadata default of an empty string means an unset slot yields "" rather than null.
        /// </summary>
        public string T4N1Text
        {
            get { return (string)GetValue(T4N1TextProperty); }
            set { SetValue(T4N1TextProperty, value); }
        }

        /// <summary>
        /// No metadata is given, so the default is null and a null brush paints nothing. The name
        /// string passed to Register must stay identical to the wrapper name, misspelling included,
        /// or XAML and bindings will not resolve the property.
        /// </summary>
        public static readonly DependencyProperty T4N1BackgroudProperty = DependencyProperty.Register("T4N1Backgroud", typeof(Brush), typeof(TextBlockTJ4));
        public Brush T4N1Backgroud
        {
            get { return (Brush)GetValue(T4N1BackgroudProperty); }
            set { SetValue(T4N1BackgroudProperty, value); }
        }

        /// <summary>
        /// Like the background, this starts as null until a caller or style supplies a brush.
        /// </summary>
        public static readonly DependencyProperty T4N1ForegroudProperty = DependencyProperty.Register("T4N1Foregroud", typeof(Brush), typeof(TextBlockTJ4));
        public Brush T4N1Foregroud
        {
            get { return (Brush)GetValue(T4N1ForegroudProperty); }
            set { SetValue(T4N1ForegroudProperty, value); }
        }

        //亚军8
        public static readonly DependencyProperty T4N2TextProperty = DependencyProperty.Register("T4N2Text", typeof(string), typeof(TextBlockTJ4), new PropertyMetadata(""));
        public string T4N2Text
        {
            get { return (string)GetValue(T4N2TextProperty); }
            set { SetValue(T4N2TextProperty, value); }
        }

        public static readonly DependencyProperty T4N2BackgroudProperty = DependencyProperty.Register("T4N2Backgroud", typeof(Brush), typeof(TextBlockTJ4));
        public Brush T4N2Backgroud
        {
            get { return (Brush)GetValue(T4N2BackgroudProperty); }
            set { SetValue(T4N2BackgroudProperty, value); }
        }
        public static readonly DependencyProperty T4N2ForegroudProperty = DependencyProperty.Register("T4N2Foregroud", typeof(Brush), typeof(TextBlockTJ4));
        public Brush T4N2Foregroud
        {
            get { return (Brush)GetValue(T4N2ForegroudProperty); }
            set { SetValue(T4N2ForegroudProperty, value); }
        }

        //第三7
        public static readonly DependencyProperty T4N3TextProperty = DependencyProperty.Register("T4N3Text", typeof(string), typeof(TextBlockTJ4), new PropertyMetadata(""));
        public string T4N3Text
        {
            get { return (string)GetValue(T4N3TextProperty); }
            set { SetValue(T4N3TextProperty, value); }
        }

        public static readonly DependencyProperty T4N3BackgroudProperty = DependencyProperty.Register("T4N3Backgroud", typeof(Brush), typeof(TextBlockTJ4));
        public Brush T4N3Backgroud
        {
            get { return (Brush)GetValue(T4N3BackgroudProperty); }
            set { SetValue(T4N3BackgroudProperty, value); }
        }

        public static readonly DependencyProperty T4N3ForegroudProperty = DependencyProperty.Register("T4N3Foregroud", typeof(Brush), typeof(TextBlockTJ4));
        public Brush T4N3Foregroud
        {
            get { return (Brush)GetValue(T4N3ForegroudProperty); }
            set { SetValue(T4N3ForegroudProperty, value); }
        }

        //第四号
        public static readonly DependencyProperty T4N4TextProperty = DependencyProperty.Register("T4N4Text", typeof(string), typeof(TextBlockTJ4), new PropertyMetadata(""));
        public string T4N4Text
        {
            get { return (string)GetValue(T4N4TextProperty); }
            set { SetValue(T4N4TextProperty, value); }
        }

        public static readonly DependencyProperty T4N4BackgroudProperty = DependencyProperty.Register("T4N4Backgroud", typeof(Brush), typeof(TextBlockTJ4));
        public Brush T4N4Backgroud
        {
            get { return (Brush)GetValue(T4N4BackgroudProperty); }
            set { SetValue(T4N4BackgroudProperty, value); }
        }

        public static readonly DependencyProperty T4N4ForegroudProperty = DependencyProperty.Register("T4N4Foregroud", typeof(Brush), typeof(TextBlockTJ4));
        public Brush T4N4Foregroud
        {
            get { return (Brush)GetValue(T4N4ForegroudProperty); }
            set { SetValue(T4N4ForegroudProperty, value); }
        }
        #endregion

        /// <summary>
        /// Each instance starts with every slot text at "" and every slot brush at null, while the
        /// control-wide brush falls back to the shared default.
        /// </summary>
        public TextBlockTJ4()
        {
            // Loads this control's XAML and wires up its named elements, so it must run before any
            // code that touches them.
            InitializeComponent();
        }

    }
}
