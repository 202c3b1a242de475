/*
 * Defines a WPF user control with seven numbered slots, N1 to N7, plus one brush for the whole
 * control. Each slot has a string text, a background brush and a foreground brush, so the control
 * has 22 dependency properties in all. Every value is stored on the instance by the WPF property
 * system. Code reaches each value through a static DependencyProperty field and a CLR wrapper that
 * only calls GetValue or SetValue. Because the properties are registered, XAML attributes,
 * bindings and styles can target each one by its registered name. The constructor only loads the
 * control's markup, so nothing in this class reacts when a value changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    /// <summary>
    /// TextBlockTJ7.xaml 的交互逻辑
    /// </summary>
    public partial class TextBlockTJ7 : UserControl
    {
        /// <summary>
        /// Registered under "TextBlockTJ7Brush" with TextBlockTJ7 as owner. The default is a
        /// SolidColorBrush built from "#dddddd", which ColorConverter parses to 221 for each of
        /// red, green and blue, a light gray. That one brush instance is held in static metadata,
        /// so every TJ7 that never sets this property reads back the same brush object.
        /// </summary>
        public static readonly DependencyProperty TextBlockTJ7BrushProperty = DependencyProperty.Register("TextBlockTJ7Brush", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#dddddd"))));
       
        /// <summary>
        /// Text slots default to an empty string rather than null, so a new control returns "" from
        /// T7N1Text until something sets or binds it. Passing null explicitly still stores null.
        /// </summary>
        public static readonly DependencyProperty T7N1TextProperty = DependencyProperty.Register("T7N1Text", typeof(string), typeof(TextBlockTJ7), new PropertyMetadata(""));
        public static readonly DependencyProperty T7N2TextProperty = DependencyProperty.Register("T7N2Text", typeof(string), typeof(TextBlockTJ7), new PropertyMetadata(""));
        public static readonly DependencyProperty T7N3TextProperty = DependencyProperty.Register("T7N3Text", typeof(string), typeof(TextBlockTJ7), new PropertyMetadata(""));
        /// <summary>
        /// The CLR wrapper only serves code. When XAML, a binding or a style sets the value, WPF
        /// calls SetValue directly and skips this setter, so logic added to a setter here would not
        /// run for those sources.
        /// </summary>
        public Brush TextBlockTJ7Brush
        {
            // GetValue returns the effective value in WPF's precedence order: local, then styled
            // or bound, then default. SetValue rejects anything that is not a Brush, so the cast
            // gets a Brush or null.
            get { return (Brush)GetValue(TextBlockTJ7BrushProperty); }
            set { SetValue(TextBlockTJ7BrushProperty, value); }
        }

        /// <summary>
        /// This wrapper and the next two follow one pattern. SetValue accepts only a string or null
        /// for these properties, so the cast in each getter never meets a foreign type.
        /// </summary>
        public string T7N1Text
        {
            get { return (string)GetValue(T7N1TextProperty); }
            set { SetValue(T7N1TextProperty, value); }
        }

        public string T7N2Text
        {
            get { return (string)GetValue(T7N2TextProperty); }
            set { SetValue(T7N2TextProperty, value); }
        }

        public string T7N3Text
        {
            get { return (string)GetValue(T7N3TextProperty); }
            set { SetValue(T7N3TextProperty, value); }
        }

        /// <summary>
        /// The string passed to Register is the name that bindings, setters and XAML attributes
        /// look up, so it has to keep matching the wrapper property's name character for character.
        /// Registering the same name twice for TextBlockTJ7 throws when the type initialises.
        /// </summary>
        public static readonly DependencyProperty T7N1BackgroudProperty = DependencyProperty.Register("T7N1Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        /// <summary>
        /// Background brushes default to null, so this getter returns null until the slot is given
        /// a brush.
        /// </summary>
        public System.Windows.Media.Brush T7N1Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N1BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N1BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T7N2BackgroudProperty = DependencyProperty.Register("T7N2Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N2Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N2BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N2BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T7N3BackgroudProperty = DependencyProperty.Register("T7N3Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N3Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N3BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N3BackgroudProperty, value);
            }
        }

        /// <summary>
        /// Foreground brushes for N1 to N3, like the backgrounds, have no default brush and read
        /// back as null when unset.
        /// </summary>
        public static readonly DependencyProperty T7N1ForegroudProperty = DependencyProperty.Register("T7N1Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N1Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N1ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N1ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T7N2ForegroudProperty = DependencyProperty.Register("T7N2Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N2Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N2ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N2ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T7N3ForegroudProperty = DependencyProperty.Register("T7N3Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N3Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N3ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N3ForegroudProperty, value);
            }
        }

        /// <summary>
        /// From slot N4 onward, each slot's text, background and foreground are declared together,
        /// whereas N1 to N3 are grouped by kind. The registrations follow the same rules either
        /// way.
        /// </summary>
        public static readonly DependencyProperty T7N4TextProperty = DependencyProperty.Register("T7N4Text", typeof(string), typeof(TextBlockTJ7), new PropertyMetadata(""));
        public string T7N4Text
        {
            get { return (string)GetValue(T7N4TextProperty); }
            set { SetValue(T7N4TextProperty, value); }
        }

        /// <summary>
        /// Calling ClearValue on this property returns it to its null default. SetValue(null)
        /// instead stores a local null, which outranks any style setter.
        /// </summary>
        public static readonly DependencyProperty T7N4BackgroudProperty = DependencyProperty.Register("T7N4Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N4Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N4BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N4BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T7N4ForegroudProperty = DependencyProperty.Register("T7N4Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N4Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N4ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N4ForegroudProperty, value);
            }
        }

        /// <summary>
        /// All seven text properties share the empty-string default, so code checking whether a
        /// slot is unset should compare with "" as well as null.
        /// </summary>
        public static readonly DependencyProperty T7N5TextProperty = DependencyProperty.Register("T7N5Text", typeof(string), typeof(TextBlockTJ7), new PropertyMetadata(""));
        public string T7N5Text
        {
            get { return (string)GetValue(T7N5TextProperty); }
            set { SetValue(T7N5TextProperty, value); }
        }

        public static readonly DependencyProperty T7N5BackgroudProperty = DependencyProperty.Register("T7N5Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N5Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N5BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N5BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T7N5ForegroudProperty = DependencyProperty.Register("T7N5Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N5Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N5ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N5ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T7N6TextProperty = DependencyProperty.Register("T7N6Text", typeof(string), typeof(TextBlockTJ7), new PropertyMetadata(""));
        public string T7N6Text
        {
            get { return (string)GetValue(T7N6TextProperty); }
            set { SetValue(T7N6TextProperty, value); }
        }

        public static readonly DependencyProperty T7N6BackgroudProperty = DependencyProperty.Register("T7N6Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N6Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N6BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N6BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T7N6ForegroudProperty = DependencyProperty.Register("T7N6Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N6Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N6ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N6ForegroudProperty, value);
            }
        }

        /// <summary>
        /// Slot N7 is the highest slot on this control. Another slot would need its own registered
        /// field and wrapper under a new name.
        /// </summary>
        public static readonly DependencyProperty T7N7TextProperty = DependencyProperty.Register("T7N7Text", typeof(string), typeof(TextBlockTJ7), new PropertyMetadata(""));
        public string T7N7Text
        {
            get { return (string)GetValue(T7N7TextProperty); }
            set { SetValue(T7N7TextProperty, value); }
        }

        public static readonly DependencyProperty T7N7BackgroudProperty = DependencyProperty.Register("T7N7Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N7Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N7BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N7BackgroudProperty, value);
            }
        }

        /// <summary>
        /// The last foreground slot defaults to null like the others, so callers that want a
        /// particular brush must set one.
        /// </summary>
        public static readonly DependencyProperty T7N7ForegroudProperty = DependencyProperty.Register("T7N7Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ7), new PropertyMetadata(null));
        public System.Windows.Media.Brush T7N7Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ7.T7N7ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ7.T7N7ForegroudProperty, value);
            }
        }

        /// <summary>
        /// Static field initialisers run before the first instance is constructed, so all 22
        /// properties are registered before this body executes.
        /// </summary>
        public TextBlockTJ7()
        {
            // InitializeComponent, generated from the matching XAML, builds the control's element
            // tree. It must run before any named element from that markup is used.
            InitializeComponent();
        }
    }
}
