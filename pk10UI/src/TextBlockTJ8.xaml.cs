/*
 * Defines a WPF user control with eight numbered slots, N1 to N8, plus one brush for the whole
 * control, giving 25 dependency properties. Each slot has a string text, a background brush and a
 * foreground brush. The layout matches TextBlockTJ7 with one more slot, but every field here is
 * registered with TextBlockTJ8 as owner, so the two controls keep separate property sets even
 * where their shapes agree. Each value is stored per instance by the WPF property system and
 * reached through a static field plus a CLR wrapper that only calls GetValue or SetValue. The
 * constructor loads the markup and installs no change handlers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    /// <summary>
    /// TextBlockTJ8.xaml 的交互逻辑
    /// </summary>
    public partial class TextBlockTJ8 : UserControl
    {
        /// <summary>
        /// The default brush comes from "#dddddd", which ColorConverter parses into a Color with
        /// 221 for each of red, green and blue. The cast to Color is needed because
        /// ConvertFromString returns object. The one SolidColorBrush made here is held in static
        /// metadata and shared by every TJ8 instance that leaves this property unset.
        /// </summary>
        public static readonly DependencyProperty TextBlockTJ8BrushProperty = DependencyProperty.Register("TextBlockTJ8Brush", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#dddddd"))));
       
        /// <summary>
        /// All eight text slots default to "", so reading an untouched slot gives an empty string,
        /// never null. Only an explicit null assignment, or a binding that yields null, stores
        /// null.
        /// </summary>
        public static readonly DependencyProperty T8N1TextProperty = DependencyProperty.Register("T8N1Text", typeof(string), typeof(TextBlockTJ8), new PropertyMetadata(""));
        public static readonly DependencyProperty T8N2TextProperty = DependencyProperty.Register("T8N2Text", typeof(string), typeof(TextBlockTJ8), new PropertyMetadata(""));
        public static readonly DependencyProperty T8N3TextProperty = DependencyProperty.Register("T8N3Text", typeof(string), typeof(TextBlockTJ8), new PropertyMetadata(""));
        /// <summary>
        /// This wrapper, like every wrapper here, exists for code. Values set from XAML, styles or
        /// bindings go straight through SetValue without calling it, so validation or side effects
        /// placed in a setter would be skipped for those sources.
        /// </summary>
        public Brush TextBlockTJ8Brush
        {
            get { return (Brush)GetValue(TextBlockTJ8BrushProperty); }
            set { SetValue(TextBlockTJ8BrushProperty, value); }
        }

        /// <summary>
        /// The cast holds because SetValue checks each value against the registered string type and
        /// throws on anything else.
        /// </summary>
        public string T8N1Text
        {
            get { return (string)GetValue(T8N1TextProperty); }
            set { SetValue(T8N1TextProperty, value); }
        }

        public string T8N2Text
        {
            get { return (string)GetValue(T8N2TextProperty); }
            set { SetValue(T8N2TextProperty, value); }
        }

        public string T8N3Text
        {
            get { return (string)GetValue(T8N3TextProperty); }
            set { SetValue(T8N3TextProperty, value); }
        }

        /// <summary>
        /// Registration ties the name "T8N1Backgroud" to the owner TextBlockTJ8, and bindings and
        /// setters resolve the property by that name. The name must stay identical to the wrapper's
        /// name, and registering it a second time on the same owner throws during type
        /// initialisation.
        /// </summary>
        public static readonly DependencyProperty T8N1BackgroudProperty = DependencyProperty.Register("T8N1Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        /// <summary>
        /// With a null default, this getter returns null until a brush is set, bound or styled in.
        /// </summary>
        public System.Windows.Media.Brush T8N1Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N1BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N1BackgroudProperty, value);
            }
        }

        /// <summary>
        /// Slot N2's background has the same null default and owner as N1. Each slot's brush is
        /// stored separately, so setting one leaves the others unchanged.
        /// </summary>
        public static readonly DependencyProperty T8N2BackgroudProperty = DependencyProperty.Register("T8N2Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N2Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N2BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N2BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T8N3BackgroudProperty = DependencyProperty.Register("T8N3Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N3Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N3BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N3BackgroudProperty, value);
            }
        }

        /// <summary>
        /// Foreground brushes for N1 to N3 also start as null, and nothing in this class supplies a
        /// fallback brush.
        /// </summary>
        public static readonly DependencyProperty T8N1ForegroudProperty = DependencyProperty.Register("T8N1Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N1Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N1ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N1ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T8N2ForegroudProperty = DependencyProperty.Register("T8N2Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N2Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N2ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N2ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T8N3ForegroudProperty = DependencyProperty.Register("T8N3Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N3Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N3ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N3ForegroudProperty, value);
            }
        }

        /// <summary>
        /// From N4 on, each slot's three properties are declared side by side instead of grouped by
        /// kind as for N1 to N3. The pattern and defaults are otherwise unchanged.
        /// </summary>
        public static readonly DependencyProperty T8N4TextProperty = DependencyProperty.Register("T8N4Text", typeof(string), typeof(TextBlockTJ8), new PropertyMetadata(""));
        public string T8N4Text
        {
            get { return (string)GetValue(T8N4TextProperty); }
            set { SetValue(T8N4TextProperty, value); }
        }

        /// <summary>
        /// Calling ClearValue here returns slot N4's background to its null default. SetValue(null)
        /// instead stores a local null that takes precedence over style setters.
        /// </summary>
        public static readonly DependencyProperty T8N4BackgroudProperty = DependencyProperty.Register("T8N4Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N4Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N4BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N4BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T8N4ForegroudProperty = DependencyProperty.Register("T8N4Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N4Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N4ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N4ForegroudProperty, value);
            }
        }

        /// <summary>
        /// Every text slot defaults to "", so code that asks whether a slot is filled should test
        /// for an empty string as well as null.
        /// </summary>
        public static readonly DependencyProperty T8N5TextProperty = DependencyProperty.Register("T8N5Text", typeof(string), typeof(TextBlockTJ8), new PropertyMetadata(""));
        public string T8N5Text
        {
            get { return (string)GetValue(T8N5TextProperty); }
            set { SetValue(T8N5TextProperty, value); }
        }

        public static readonly DependencyProperty T8N5BackgroudProperty = DependencyProperty.Register("T8N5Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N5Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N5BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N5BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T8N5ForegroudProperty = DependencyProperty.Register("T8N5Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N5Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N5ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N5ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T8N6TextProperty = DependencyProperty.Register("T8N6Text", typeof(string), typeof(TextBlockTJ8), new PropertyMetadata(""));
        public string T8N6Text
        {
            get { return (string)GetValue(T8N6TextProperty); }
            set { SetValue(T8N6TextProperty, value); }
        }

        /// <summary>
        /// The property type is Brush, so this slot, like every brush slot here, accepts any Brush
        /// subclass, including gradient or image brushes, not only solid colours.
        /// </summary>
        public static readonly DependencyProperty T8N6BackgroudProperty = DependencyProperty.Register("T8N6Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N6Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N6BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N6BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T8N6ForegroudProperty = DependencyProperty.Register("T8N6Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N6Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N6ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N6ForegroudProperty, value);
            }
        }

        /// <summary>
        /// TextBlockTJ7's slots stop at N7; the N8 properties below exist only on this control.
        /// </summary>
        public static readonly DependencyProperty T8N7TextProperty = DependencyProperty.Register("T8N7Text", typeof(string), typeof(TextBlockTJ8), new PropertyMetadata(""));
        public string T8N7Text
        {
            get { return (string)GetValue(T8N7TextProperty); }
            set { SetValue(T8N7TextProperty, value); }
        }

        public static readonly DependencyProperty T8N7BackgroudProperty = DependencyProperty.Register("T8N7Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N7Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N7BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N7BackgroudProperty, value);
            }
        }

        /// <summary>
        /// The getter reads through the static field rather than a backing field, so code sees the
        /// same effective value that bindings and styles produce.
        /// </summary>
        public static readonly DependencyProperty T8N7ForegroudProperty = DependencyProperty.Register("T8N7Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N7Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N7ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N7ForegroudProperty, value);
            }
        }

        /// <summary>
        /// N8 is the one slot TextBlockTJ8 has beyond TextBlockTJ7's seven. Its empty-string
        /// default matches the other text slots.
        /// </summary>
        public static readonly DependencyProperty T8N8TextProperty = DependencyProperty.Register("T8N8Text", typeof(string), typeof(TextBlockTJ8), new PropertyMetadata(""));
        public string T8N8Text
        {
            get { return (string)GetValue(T8N8TextProperty); }
            set { SetValue(T8N8TextProperty, value); }
        }

        public static readonly DependencyProperty T8N8BackgroudProperty = DependencyProperty.Register("T8N8Backgroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N8Backgroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N8BackgroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N8BackgroudProperty, value);
            }
        }

        /// <summary>
        /// The last foreground slot defaults to null, like the other seven foregrounds and all
        /// eight backgrounds.
        /// </summary>
        public static readonly DependencyProperty T8N8ForegroudProperty = DependencyProperty.Register("T8N8Foregroud", typeof(System.Windows.Media.Brush), typeof(pk10UI.Controls.TextBlockTJ8), new PropertyMetadata(null));
        public System.Windows.Media.Brush T8N8Foregroud
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(pk10UI.Controls.TextBlockTJ8.T8N8ForegroudProperty);
            }
            set
            {
                SetValue(pk10UI.Controls.TextBlockTJ8.T8N8ForegroudProperty, value);
            }
        }

        /// <summary>
        /// Static initialisers run before the first instance is constructed, so all 25 properties
        /// are registered by the time this body executes.
        /// </summary>
        public TextBlockTJ8()
        {
            // InitializeComponent, generated from TextBlockTJ8.xaml, creates the element tree.
            // Code that touches named elements from that markup must run after this call.
            InitializeComponent();
        }
    }
}
