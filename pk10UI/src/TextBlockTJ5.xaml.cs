/*
 * Gives a five-slot variant of the numbered display, N1 to N5, in which every slot carries a text
 * string, a background brush and a foreground brush, all registered as WPF dependency properties.
 * One further brush applies to the control as a whole and has a non-null default. All state sits
 * in the dependency-property system, so setters, styles and bindings all meet at the same
 * per-instance store. The properties keep the same naming scheme as the four-slot control, with
 * TJ5 and T5 in place of TJ4 and T4. The only code that runs is the constructor, which loads the
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    /// <summary>
    /// Interaction logic for TextBlockTJ5.xaml
    /// </summary>
    public partial class TextBlockTJ5 : UserControl
    {
        #region 数字
        //选号颜色
        public static readonly DependencyProperty TextBlockTJ5BrushProperty = DependencyProperty.Register("TextBlockTJ5Brush", typeof(Brush), typeof(TextBlockTJ5), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#dddddd"))));
        /// <summary>
        /// One brush is parsed from a hex string in the static initializer and shared as the
        /// default by every instance. Setting the property on one control replaces it only for that
        /// control.
        /// </summary>
        public Brush TextBlockTJ5Brush
        {
            // The cast is to Brush because the property is registered with that type; WPF rejects
            // a value of another type before it reaches the store.
            get { return (Brush)GetValue(TextBlockTJ5BrushProperty); }
            // Assigning null here stores a local null value, which overrides the default and any
            // style value, unlike ClearValue, which restores them.
            set { SetValue(TextBlockTJ5BrushProperty, value); }
        }

        //冠军9
        public static readonly DependencyProperty T5N1TextProperty = DependencyProperty.Register("T5N1Text", typeof(string), typeof(TextBlockTJ5), new PropertyMetadata(""));
        /// <summary>
        /// Defaults to an empty string, so a slot left unset yields "" instead of null.
        /// </summary>
        public string T5N1Text
        {
            get { return (string)GetValue(T5N1TextProperty); }
            set { SetValue(T5N1TextProperty, value); }
        }

        /// <summary>
        /// With no metadata, WPF uses null as the default, so this slot has no background until one
        /// is set. The registered name must match the wrapper exactly, as spelled here.
        /// </summary>
        public static readonly DependencyProperty T5N1BackgroudProperty = DependencyProperty.Register("T5N1Backgroud", typeof(Brush), typeof(TextBlockTJ5));
        public Brush T5N1Backgroud
        {
            get { return (Brush)GetValue(T5N1BackgroudProperty); }
            set { SetValue(T5N1BackgroudProperty, value); }
        }

        /// <summary>
        /// Defaults to null as well; the text brush for this slot has to come from a setter, a
        /// style or a binding.
        /// </summary>
        public static readonly DependencyProperty T5N1ForegroudProperty = DependencyProperty.Register("T5N1Foregroud", typeof(Brush), typeof(TextBlockTJ5));
        public Brush T5N1Foregroud
        {
            get { return (Brush)GetValue(T5N1ForegroudProperty); }
            set { SetValue(T5N1ForegroudProperty, value); }
        }

        //亚军8
        public static readonly DependencyProperty T5N2TextProperty = DependencyProperty.Register("T5N2Text", typeof(string), typeof(TextBlockTJ5), new PropertyMetadata(""));
        /// <summary>
        /// The second slot follows the same pattern: a text value defaulting to "" and two brushes
        /// defaulting to null.
        /// </summary>
        public string T5N2Text
        {
            get { return (string)GetValue(T5N2TextProperty); }
            set { SetValue(T5N2TextProperty, value); }
        }

        public static readonly DependencyProperty T5N2BackgroudProperty = DependencyProperty.Register("T5N2Backgroud", typeof(Brush), typeof(TextBlockTJ5));
        public Brush T5N2Backgroud
        {
            get { return (Brush)GetValue(T5N2BackgroudProperty); }
            set { SetValue(T5N2BackgroudProperty, value); }
        }
        /// <summary>
        /// Each slot is an independent triple of properties; changing one slot's values never
        /// touches another slot.
        /// </summary>
        public static readonly DependencyProperty T5N2ForegroudProperty = DependencyProperty.Register("T5N2Foregroud", typeof(Brush), typeof(TextBlockTJ5));
        public Brush T5N2Foregroud
        {
            get { return (Brush)GetValue(T5N2ForegroudProperty); }
            set { SetValue(T5N2ForegroudProperty, value); }
        }

        //第三7
        public static readonly DependencyProperty T5N3TextProperty = DependencyProperty.Register("T5N3Text", typeof(string), typeof(TextBlockTJ5), new PropertyMetadata(""));
        public string T5N3Text
        {
            get { return (string)GetValue(T5N3TextProperty); }
            set { SetValue(T5N3TextProperty, value); }
        }

        public static readonly DependencyProperty T5N3BackgroudProperty = DependencyProperty.Register("T5N3Backgroud", typeof(Brush), typeof(TextBlockTJ5));
        public Brush T5N3Backgroud
        {
            get { return (Brush)GetValue(T5N3BackgroudProperty); }
            set { SetValue(T5N3BackgroudProperty, value); }
        }

        public static readonly DependencyProperty T5N3ForegroudProperty = DependencyProperty.Register("T5N3Foregroud", typeof(Brush), typeof(TextBlockTJ5));
        public Brush T5N3Foregroud
        {
            get { return (Brush)GetValue(T5N3ForegroudProperty); }
            set { SetValue(T5N3ForegroudProperty, value); }
        }

        //第四号
        public static readonly DependencyProperty T5N4TextProperty = DependencyProperty.Register("T5N4Text", typeof(string), typeof(TextBlockTJ5), new PropertyMetadata(""));
        /// <summary>
        /// The fourth slot has the same layout as the first three.
        /// </summary>
        public string T5N4Text
        {
            get { return (string)GetValue(T5N4TextProperty); }
            set { SetValue(T5N4TextProperty, value); }
        }

        public static readonly DependencyProperty T5N4BackgroudProperty = DependencyProperty.Register("T5N4Backgroud", typeof(Brush), typeof(TextBlockTJ5));
        public Brush T5N4Backgroud
        {
            get { return (Brush)GetValue(T5N4BackgroudProperty); }
            set { SetValue(T5N4BackgroudProperty, value); }
        }

        public static readonly DependencyProperty T5N4ForegroudProperty = DependencyProperty.Register("T5N4Foregroud", typeof(Brush), typeof(TextBlockTJ5));
        public Brush T5N4Foregroud
        {
            get { return (Brush)GetValue(T5N4ForegroudProperty); }
            set { SetValue(T5N4ForegroudProperty, value); }
        }

        //第五号
        public static readonly DependencyProperty T5N5TextProperty = DependencyProperty.Register("T5N5Text", typeof(string), typeof(TextBlockTJ5), new PropertyMetadata(""));
        /// <summary>
        /// The fifth slot is the one this control adds over the four-slot version; its properties
        /// follow the same rules as the others.
        /// </summary>
        public string T5N5Text
        {
            get { return (string)GetValue(T5N5TextProperty); }
            set { SetValue(T5N5TextProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so it starts as null like every other slot brush.
        /// </summary>
        public static readonly DependencyProperty T5N5BackgroudProperty = DependencyProperty.Register("T5N5Backgroud", typeof(Brush), typeof(TextBlockTJ5));
        public Brush T5N5Backgroud
        {
            get { return (Brush)GetValue(T5N5BackgroudProperty); }
            set { SetValue(T5N5BackgroudProperty, value); }
        }

        /// <summary>
        /// The final slot's text brush also starts as null.
        /// </summary>
        public static readonly DependencyProperty T5N5ForegroudProperty = DependencyProperty.Register("T5N5Foregroud", typeof(Brush), typeof(TextBlockTJ5));
        public Brush T5N5Foregroud
        {
            get { return (Brush)GetValue(T5N5ForegroudProperty); }
            set { SetValue(T5N5ForegroudProperty, value); }
        }
        #endregion
        /// <summary>
        /// A new instance begins with all five slot texts at "", all ten slot brushes at null and
        /// the control-wide brush at its shared default.
        /// </summary>
        public TextBlockTJ5()
        {
            // Builds the visual tree from the XAML and connects named fields; touching those
            // elements before this call would find them null.
            InitializeComponent();
        }
    }
}
