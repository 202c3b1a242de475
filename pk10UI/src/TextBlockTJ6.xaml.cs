/*
 * Provides the six-slot member of the numbered-display controls: slots N1 to N6, each with a text
 * value, a background brush and a foreground brush held as WPF dependency properties. A seventh,
 * control-wide brush defaults to a color parsed from a hex string, while every slot brush defaults
 * to null and every slot text to an empty string. Each wrapper property does nothing but forward
 * to GetValue or SetValue, so styles, bindings and direct assignment all share the same
 * per-instance store. The constructor only loads the XAML, and no code reacts when values change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    /// <summary>
    /// Interaction logic for TextBlockTJ6.xaml
    /// </summary>
    public partial class TextBlockTJ6 : UserControl
    {
        #region 数字
        //选号颜色
        public static readonly DependencyProperty TextBlockTJ6BrushProperty = DependencyProperty.Register("TextBlockTJ6Brush", typeof(Brush), typeof(TextBlockTJ6), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#dddddd"))));
        /// <summary>
        /// The default brush is created once in the static initializer and shared by every instance
        /// that leaves this property unset. If the hex string failed to parse, the type initializer
        /// would throw on first use of the control.
        /// </summary>
        public Brush TextBlockTJ6Brush
        {
            // The value returned follows WPF precedence: a local value wins over a style setter,
            // which wins over the metadata default.
            get { return (Brush)GetValue(TextBlockTJ6BrushProperty); }
            // Bindings and XAML assign through SetValue on the registered property and never call
            // this setter, so put change handling in property metadata rather than here.
            set { SetValue(TextBlockTJ6BrushProperty, value); }
        }

        //冠军9
        public static readonly DependencyProperty T6N1TextProperty = DependencyProperty.Register("T6N1Text", typeof(string), typeof(TextBlockTJ6), new PropertyMetadata(""));
        /// <summary>
        /// An unset slot yields "" rather than null because of the empty-string default in the
        /// metadata.
        /// </summary>
        public string T6N1Text
        {
            get { return (string)GetValue(T6N1TextProperty); }
            set { SetValue(T6N1TextProperty, value); }
        }

        /// <summary>
        /// No metadata is supplied, so WPF falls back to null, which paints no background. The name
        /// string and the wrapper name must agree character for character for XAML to find this
        /// property.
        /// </summary>
        public static readonly DependencyProperty T6N1BackgroudProperty = DependencyProperty.Register("T6N1Backgroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N1Backgroud
        {
            get { return (Brush)GetValue(T6N1BackgroudProperty); }
            set { SetValue(T6N1BackgroudProperty, value); }
        }

        /// <summary>
        /// Also null by default; a caller, style or binding has to supply the text brush.
        /// </summary>
        public static readonly DependencyProperty T6N1ForegroudProperty = DependencyProperty.Register("T6N1Foregroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N1Foregroud
        {
            get { return (Brush)GetValue(T6N1ForegroudProperty); }
            set { SetValue(T6N1ForegroudProperty, value); }
        }

        //亚军8
        public static readonly DependencyProperty T6N2TextProperty = DependencyProperty.Register("T6N2Text", typeof(string), typeof(TextBlockTJ6), new PropertyMetadata(""));
        /// <summary>
        /// Slot N2 repeats the triple: a text value defaulting to "" and background and foreground
        /// brushes defaulting to null.
        /// </summary>
        public string T6N2Text
        {
            get { return (string)GetValue(T6N2TextProperty); }
            set { SetValue(T6N2TextProperty, value); }
        }

        public static readonly DependencyProperty T6N2BackgroudProperty = DependencyProperty.Register("T6N2Backgroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N2Backgroud
        {
            get { return (Brush)GetValue(T6N2BackgroudProperty); }
            set { SetValue(T6N2BackgroudProperty, value); }
        }
        /// <summary>
        /// Each slot's properties are independent; setting one slot never changes another slot's
        /// values.
        /// </summary>
        public static readonly DependencyProperty T6N2ForegroudProperty = DependencyProperty.Register("T6N2Foregroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N2Foregroud
        {
            get { return (Brush)GetValue(T6N2ForegroudProperty); }
            set { SetValue(T6N2ForegroudProperty, value); }
        }

        //第三7
        public static readonly DependencyProperty T6N3TextProperty = DependencyProperty.Register("T6N3Text", typeof(string), typeof(TextBlockTJ6), new PropertyMetadata(""));
        /// <summary>
        /// Slot N3 uses the same defaults as the first two.
        /// </summary>
        public string T6N3Text
        {
            get { return (string)GetValue(T6N3TextProperty); }
            set { SetValue(T6N3TextProperty, value); }
        }

        public static readonly DependencyProperty T6N3BackgroudProperty = DependencyProperty.Register("T6N3Backgroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N3Backgroud
        {
            get { return (Brush)GetValue(T6N3BackgroudProperty); }
            set { SetValue(T6N3BackgroudProperty, value); }
        }

        public static readonly DependencyProperty T6N3ForegroudProperty = DependencyProperty.Register("T6N3Foregroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N3Foregroud
        {
            get { return (Brush)GetValue(T6N3ForegroudProperty); }
            set { SetValue(T6N3ForegroudProperty, value); }
        }

        //第四号
        public static readonly DependencyProperty T6N4TextProperty = DependencyProperty.Register("T6N4Text", typeof(string), typeof(TextBlockTJ6), new PropertyMetadata(""));
        /// <summary>
        /// Slot N4 continues the pattern with no differences.
        /// </summary>
        public string T6N4Text
        {
            get { return (string)GetValue(T6N4TextProperty); }
            set { SetValue(T6N4TextProperty, value); }
        }

        public static readonly DependencyProperty T6N4BackgroudProperty = DependencyProperty.Register("T6N4Backgroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N4Backgroud
        {
            get { return (Brush)GetValue(T6N4BackgroudProperty); }
            set { SetValue(T6N4BackgroudProperty, value); }
        }

        public static readonly DependencyProperty T6N4ForegroudProperty = DependencyProperty.Register("T6N4Foregroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N4Foregroud
        {
            get { return (Brush)GetValue(T6N4ForegroudProperty); }
            set { SetValue(T6N4ForegroudProperty, value); }
        }
        //第五号
        public static readonly DependencyProperty T6N5TextProperty = DependencyProperty.Register("T6N5Text", typeof(string), typeof(TextBlockTJ6), new PropertyMetadata(""));
        /// <summary>
        /// Slot N5 is the last slot that the five-slot control also has.
        /// </summary>
        public string T6N5Text
        {
            get { return (string)GetValue(T6N5TextProperty); }
            set { SetValue(T6N5TextProperty, value); }
        }

        public static readonly DependencyProperty T6N5BackgroudProperty = DependencyProperty.Register("T6N5Backgroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N5Backgroud
        {
            get { return (Brush)GetValue(T6N5BackgroudProperty); }
            set { SetValue(T6N5BackgroudProperty, value); }
        }

        public static readonly DependencyProperty T6N5ForegroudProperty = DependencyProperty.Register("T6N5Foregroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N5Foregroud
        {
            get { return (Brush)GetValue(T6N5ForegroudProperty); }
            set { SetValue(T6N5ForegroudProperty, value); }
        }

        //第六号
        public static readonly DependencyProperty T6N6TextProperty = DependencyProperty.Register("T6N6Text", typeof(string), typeof(TextBlockTJ6), new PropertyMetadata(""));
        /// <summary>
        /// Slot N6 is the one this control adds over the five-slot version; its text also defaults
        /// to "".
        /// </summary>
        public string T6N6Text
        {
            get { return (string)GetValue(T6N6TextProperty); }
            set { SetValue(T6N6TextProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so it starts as null like the other slot brushes.
        /// </summary>
        public static readonly DependencyProperty T6N6BackgroudProperty = DependencyProperty.Register("T6N6Backgroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N6Backgroud
        {
            get { return (Brush)GetValue(T6N6BackgroudProperty); }
            set { SetValue(T6N6BackgroudProperty, value); }
        }

        /// <summary>
        /// Like every foreground in this control, this starts as null until a value is supplied.
        /// </summary>
        public static readonly DependencyProperty T6N6ForegroudProperty = DependencyProperty.Register("T6N6Foregroud", typeof(Brush), typeof(TextBlockTJ6));
        public Brush T6N6Foregroud
        {
            get { return (Brush)GetValue(T6N6ForegroudProperty); }
            set { SetValue(T6N6ForegroudProperty, value); }
        }
        #endregion

        /// <summary>
        /// A new instance starts with six empty slot texts, twelve null slot brushes and the shared
        /// default for the control-wide brush.
        /// </summary>
        public TextBlockTJ6()
        {
            // Loads the XAML and attaches its named elements; no code may rely on those elements
            // before this call returns.
            InitializeComponent();
        }
    }
}
