/*
 * A WPF user control with one shared brush and ten numbered slots, N1 to N10, each holding a text,
 * a Backgroud brush and a Foregroud brush as dependency properties. The CLR properties at the top
 * are thin wrappers over the static DependencyProperty fields registered further down, so the
 * values live in the WPF property system rather than in instance fields. No registration has a
 * change callback, so setting a value only stores it and raises the property system's change
 * notification. How a value reaches the screen depends on the bindings in the markup that
 * InitializeComponent loads. Until set, texts read as empty strings, slot brushes as null and the
 * shared brush as light grey.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    /// <summary>
    /// TextBlockTJ10.xaml 的交互逻辑
    /// </summary>
    public partial class TextBlockTJ10 : UserControl
    {


        /// <summary>
        /// Reads and writes go through GetValue and SetValue, so a local value, a style setter or a
        /// binding can supply the brush. With none of these, the getter returns the shared #dddddd
        /// brush from the metadata.
        /// </summary>
        public System.Windows.Media.Brush TextBlockTJ10Brush
        {
            // The cast holds for any value stored through the property system, because registering
            // the property as Brush makes SetValue reject anything that is neither a Brush nor
            // null.
            get { return (System.Windows.Media.Brush)GetValue(TextBlockTJ10BrushProperty); }
            set { SetValue(TextBlockTJ10BrushProperty, value); }
        }

        /// <summary>
        /// Keep this wrapper to a bare GetValue/SetValue pair. XAML attribute assignment and
        /// bindings call SetValue on T10N1TextProperty directly and skip this setter, so logic
        /// added here would not run for them.
        /// </summary>
        public string T10N1Text
        {
            // Returns the empty string from the metadata until a value is set. An explicit null
            // can still be stored, because string is a reference type.
            get { return (string)GetValue(T10N1TextProperty); }
            set { this.SetValue(T10N1TextProperty, value); }
        }

        public string T10N2Text
        {
            get { return (string)GetValue(T10N2TextProperty); }
            set { SetValue(T10N2TextProperty, value); }
        }


        public string T10N3Text
        {
            get { return (string)GetValue(T10N3TextProperty); }
            set { SetValue(T10N3TextProperty, value); }
        }

        /// <summary>
        /// Each slot's Backgroud and Foregroud is registered as Brush with a null default, so a new
        /// control reports null for all twenty until values are set or bound.
        /// </summary>
        public System.Windows.Media.Brush T10N1Backgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N1BackgroudProperty); }
            set { SetValue(T10N1BackgroudProperty, value); }
        }

        public System.Windows.Media.Brush T10N2Backgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N2BackgroudProperty); }
            set { SetValue(T10N2BackgroudProperty, value); }
        }

        public System.Windows.Media.Brush T10N3Backgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N3BackgroudProperty); }
            set { SetValue(T10N3BackgroudProperty, value); }
        }


        /// <summary>
        /// Any Brush subtype is accepted here, such as a SolidColorBrush or a gradient brush,
        /// because the property is registered as the base Brush type.
        /// </summary>
        public System.Windows.Media.Brush T10N1Foregroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N1ForegroudProperty); }
            set { SetValue(T10N1ForegroudProperty, value); }
        }

        public System.Windows.Media.Brush T10N2Foregroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N2ForegroudProperty); }
            set { SetValue(T10N2ForegroudProperty, value); }
        }

        public System.Windows.Media.Brush T10N3Foregroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N3ForegroudProperty); }
            set { SetValue(T10N3ForegroudProperty, value); }
        }


        /// <summary>
        /// The slot number in the CLR name, the field name and the Register string should all
        /// agree. Bindings and XAML find the property by its registered string, while this wrapper
        /// goes through the field, so a mismatch sends the two paths to different slots.
        /// </summary>
        public string T10N4Text
        {
            get { return (string)GetValue(T10N4TextProperty); }
            set { SetValue(T10N4TextProperty, value); }
        }
        public System.Windows.Media.Brush T10N4Backgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N4BackgroudProperty); }
            set { SetValue(T10N4BackgroudProperty, value); }
        }

        public System.Windows.Media.Brush T10N4Foregroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N4ForegroudProperty); }
            set { SetValue(T10N4ForegroudProperty, value); }
        }



        public string T10N5Text
        {
            get { return (string)GetValue(T10N5TextProperty); }
            set { SetValue(T10N5TextProperty, value); }
        }
        public System.Windows.Media.Brush T10N5Backgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N5BackgroudProperty); }
            set { SetValue(T10N5BackgroudProperty, value); }
        }

        public System.Windows.Media.Brush T10N5Foregroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N5ForegroudProperty); }
            set { SetValue(T10N5ForegroudProperty, value); }
        }



        public string T10N6Text
        {
            get { return (string)GetValue(T10N6TextProperty); }
            set { SetValue(T10N6TextProperty, value); }
        }

        public System.Windows.Media.Brush T10N6Backgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N6BackgroudProperty); }
            set { SetValue(T10N6BackgroudProperty, value); }
        }

        public System.Windows.Media.Brush T10N6Foregroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N6ForegroudProperty); }
            set { SetValue(T10N6ForegroudProperty, value); }
        }





        public string T10N7Text
        {
            get { return (string)GetValue(T10N7TextProperty); }
            set { SetValue(T10N7TextProperty, value); }
        }
        public System.Windows.Media.Brush T10N7Backgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N7BackgroudProperty); }
            set { SetValue(T10N7BackgroudProperty, value); }
        }
        public System.Windows.Media.Brush T10N7Foregroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N7ForegroudProperty); }
            set { SetValue(T10N7ForegroudProperty, value); }
        }





        public string T10N8Text
        {
            get { return (string)GetValue(T10N8TextProperty); }
            set { SetValue(T10N8TextProperty, value); }
        }
        public System.Windows.Media.Brush T10N8Backgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N8BackgroudProperty); }
            set { SetValue(T10N8BackgroudProperty, value); }
        }
        public System.Windows.Media.Brush T10N8Foregroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N8ForegroudProperty); }
            set { SetValue(T10N8ForegroudProperty, value); }
        }





        public string T10N9Text
        {
            get { return (string)GetValue(T10N9TextProperty); }
            set { SetValue(T10N9TextProperty, value); }
        }
        public System.Windows.Media.Brush T10N9Backgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N9BackgroudProperty); }
            set { SetValue(T10N9BackgroudProperty, value); }
        }
        public System.Windows.Media.Brush T10N9Foregroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N9ForegroudProperty); }
            set { SetValue(T10N9ForegroudProperty, value); }
        }




        /// <summary>
        /// N10 is the last slot. Another slot would need a new wrapper trio here and three matching
        /// Register calls below, each with a name not yet registered on this type.
        /// </summary>
        public string T10N10Text
        {
            get { return (string)GetValue(T10N10TextProperty); }
            set { SetValue(T10N10TextProperty, value); }
        }
        public System.Windows.Media.Brush T10N10Backgroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N10BackgroudProperty); }
            set { SetValue(T10N10BackgroudProperty, value); }
        }
        public System.Windows.Media.Brush T10N10Foregroud
        {
            get { return (System.Windows.Media.Brush)GetValue(T10N10ForegroudProperty); }
            set { SetValue(T10N10ForegroudProperty, value); }
        }



        /// <summary>
        /// The default is one SolidColorBrush, built once when the type initialises, and every
        /// control that does not set its own value shares that same object. ColorConverter turns
        /// "#dddddd" into a Color whose red, green and blue are each 0xDD (221). The cast unboxes
        /// that Color from the object that ConvertFromString returns.
        /// </summary>
        public static readonly DependencyProperty TextBlockTJ10BrushProperty =
             DependencyProperty.Register("TextBlockTJ10Brush", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#dddddd"))));



        /// <summary>
        /// Text defaults are the empty string rather than null, so T10N1Text to T10N10Text all read
        /// "" on a new control.
        /// </summary>
        public static readonly DependencyProperty T10N1TextProperty =
              DependencyProperty.Register("T10N1Text", typeof(string), typeof(TextBlockTJ10), new PropertyMetadata(""));

        public static readonly DependencyProperty T10N2TextProperty =
              DependencyProperty.Register("T10N2Text", typeof(string), typeof(TextBlockTJ10), new PropertyMetadata(""));

        public static readonly DependencyProperty T10N3TextProperty =
              DependencyProperty.Register("T10N3Text", typeof(string), typeof(TextBlockTJ10), new PropertyMetadata(""));

        /// <summary>
        /// Null is a valid default because Brush is a reference type. Register checks the default
        /// against the registered type, so a default that is not a Brush would throw during static
        /// initialisation.
        /// </summary>
        public static readonly DependencyProperty T10N1BackgroudProperty =
              DependencyProperty.Register("T10N1Backgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));

        public static readonly DependencyProperty T10N2BackgroudProperty =
              DependencyProperty.Register("T10N2Backgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));
        public static readonly DependencyProperty T10N3BackgroudProperty =
              DependencyProperty.Register("T10N3Backgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));
        public static readonly DependencyProperty T10N1ForegroudProperty =
              DependencyProperty.Register("T10N1Foregroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));
        public static readonly DependencyProperty T10N2ForegroudProperty =
              DependencyProperty.Register("T10N2Foregroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));
        public static readonly DependencyProperty T10N3ForegroudProperty =
              DependencyProperty.Register("T10N3Foregroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));


        /// <summary>
        /// Each Register call needs a name that is unique for TextBlockTJ10. Registering the same
        /// name twice for this owner throws during static initialisation, and the control then
        /// cannot be created at all.
        /// </summary>
        public static readonly DependencyProperty T10N4TextProperty =
            DependencyProperty.Register("T10N4Text", typeof(string), typeof(TextBlockTJ10), new PropertyMetadata(""));

        public static readonly DependencyProperty T10N4BackgroudProperty =
              DependencyProperty.Register("T10N4Backgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));


        public static readonly DependencyProperty T10N4ForegroudProperty =
              DependencyProperty.Register("T10N4Foregroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));


        public static readonly DependencyProperty T10N5TextProperty =
              DependencyProperty.Register("T10N5Text", typeof(string), typeof(TextBlockTJ10), new PropertyMetadata(""));

        public static readonly DependencyProperty T10N5BackgroudProperty =
              DependencyProperty.Register("T10N5Backgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));


        public static readonly DependencyProperty T10N5ForegroudProperty =
              DependencyProperty.Register("T10N5Foregroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));

        public static readonly DependencyProperty T10N6TextProperty =
             DependencyProperty.Register("T10N6Text", typeof(string), typeof(TextBlockTJ10), new PropertyMetadata(""));

        public static readonly DependencyProperty T10N6BackgroudProperty =
              DependencyProperty.Register("T10N6Backgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));


        public static readonly DependencyProperty T10N6ForegroudProperty =
              DependencyProperty.Register("T10N6Foregroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));




        public static readonly DependencyProperty T10N7TextProperty =
              DependencyProperty.Register("T10N7Text", typeof(string), typeof(TextBlockTJ10), new PropertyMetadata(""));

        public static readonly DependencyProperty T10N7BackgroudProperty =
              DependencyProperty.Register("T10N7Backgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));


        public static readonly DependencyProperty T10N7ForegroudProperty =
              DependencyProperty.Register("T10N7Foregroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));




        public static readonly DependencyProperty T10N8TextProperty =
              DependencyProperty.Register("T10N8Text", typeof(string), typeof(TextBlockTJ10), new PropertyMetadata(""));

        public static readonly DependencyProperty T10N8BackgroudProperty =
              DependencyProperty.Register("T10N8Backgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));


        public static readonly DependencyProperty T10N8ForegroudProperty =
              DependencyProperty.Register("T10N8Foregroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));




        public static readonly DependencyProperty T10N9TextProperty =
              DependencyProperty.Register("T10N9Text", typeof(string), typeof(TextBlockTJ10), new PropertyMetadata(""));

        public static readonly DependencyProperty T10N9BackgroudProperty =
              DependencyProperty.Register("T10N9Backgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));


        public static readonly DependencyProperty T10N9ForegroudProperty =
              DependencyProperty.Register("T10N9Foregroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));



        public static readonly DependencyProperty T10N10TextProperty =
              DependencyProperty.Register("T10N10Text", typeof(string), typeof(TextBlockTJ10), new PropertyMetadata(""));

        public static readonly DependencyProperty T10N10BackgroudProperty =
              DependencyProperty.Register("T10N10Backgroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));


        /// <summary>
        /// Static readonly fields initialise in the order written, and all of them finish before
        /// the first instance exists, so the wrappers and the constructor can rely on every field
        /// being set.
        /// </summary>
        public static readonly DependencyProperty T10N10ForegroudProperty =
              DependencyProperty.Register("T10N10Foregroud", typeof(System.Windows.Media.Brush), typeof(TextBlockTJ10), new PropertyMetadata(null));

        /// <summary>
        /// When this control appears in a XAML parent, the parent's attribute values for these
        /// properties are applied after this constructor returns.
        /// </summary>
        public TextBlockTJ10()
        {
            // InitializeComponent must stay first, because the named elements from the markup are
            // null until it has run. Any code that touches them belongs after this call.
            InitializeComponent();
        }
    }
}
