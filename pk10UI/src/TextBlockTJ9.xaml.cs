/*
 * Defines a WPF user control that exposes one control-wide brush and nine numbered slots. Each
 * slot has a text string, a background brush and a foreground brush, and all of these are
 * registered dependency properties, so markup, styles and bindings can set them. Each public
 * property is only a typed wrapper that reads or writes its registered property through GetValue
 * and SetValue, and no member computes or validates anything itself. Text slots start as an empty
 * string, slot brushes start as null, and the control-wide brush starts as a light gray. The
 * constructor loads the control's XAML content.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    /// <summary>
    /// Interaction logic for TextBlockTJ9.xaml
    /// </summary>
    public partial class TextBlockTJ9 : UserControl
    {

        /// <summary>
        /// Control-wide brush, not tied to any numbered slot; reading it returns the light gray
        /// default until a caller, style or binding assigns another brush.
        /// </summary>
        public Brush TextBlockTJ9Brush
        {
            get
            {
                // The cast cannot meet a non-brush value, because SetValue rejects values whose
                // type does not match the type given at registration; null is still possible if
                // assigned explicitly.
                return (Brush)GetValue(TextBlockTJ9BrushProperty);
            }
            set
            {
                // Bindings, styles and XAML attributes write through the dependency property
                // system directly and skip this setter, so logic added here would not run for
                // them.
                SetValue(TextBlockTJ9BrushProperty, value);
            }
        }

        /// <summary>
        /// The registered name string must stay equal to the CLR property name, because XAML
        /// resolves the property by that name. The default brush is created once, when this static
        /// field is initialised, and that single instance is the default for every TextBlockTJ9.
        /// The colour #dddddd is opaque light gray, with red, green and blue each 0xDD (221).
        /// </summary>
        public static readonly DependencyProperty TextBlockTJ9BrushProperty =
            DependencyProperty.Register("TextBlockTJ9Brush", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#dddddd"))));

        /// <summary>
        /// First of nine text slots; T9N1 to T9N9 each pair a Text property with a Backgroud and a
        /// Foregroud brush, and the number in the name is the only thing that tells the slots
        /// apart.
        /// </summary>
        public string T9N1Text
        {
            get
            {
                // Returns the empty string until a value is set, but returns null if null is
                // assigned explicitly, since a string property accepts null.
                return (string)GetValue(T9N1TextProperty);
            }
            set
            {
                SetValue(T9N1TextProperty, value);
            }
        }

        /// <summary>
        /// The default is string.Empty rather than null, so code that never sets this slot reads
        /// back an empty string.
        /// </summary>
        public static readonly DependencyProperty T9N1TextProperty =
            DependencyProperty.Register("T9N1Text", typeof(string), typeof(TextBlockTJ9), new PropertyMetadata(string.Empty));



        /// <summary>
        /// Slots 2 and 3 declare their text first; their brushes follow later, grouped by kind,
        /// with all three Backgroud properties and then all three Foregroud properties.
        /// </summary>
        public string T9N2Text
        {
            get
            {
                return (string)GetValue(T9N2TextProperty);
            }
            set
            {
                SetValue(T9N2TextProperty, value);
            }
        }


        /// <summary>
        /// String.Empty here is the same value as string.Empty in the other text registrations;
        /// both refer to System.String.
        /// </summary>
        public static readonly DependencyProperty T9N2TextProperty =
           DependencyProperty.Register("T9N2Text", typeof(string), typeof(TextBlockTJ9), new PropertyMetadata(String.Empty));

        public string T9N3Text
        {
            get
            {
                return (string)GetValue(T9N3TextProperty);
            }
            set
            {
                SetValue(T9N3TextProperty, value);
            }
        }


        public static readonly DependencyProperty T9N3TextProperty =
           DependencyProperty.Register("T9N3Text", typeof(string), typeof(TextBlockTJ9), new PropertyMetadata(String.Empty));


        /// <summary>
        /// Background brush of slot 1; unlike TextBlockTJ9Brush it has no default brush.
        /// </summary>
        public Brush T9N1Backgroud
        {
            get
            {
                return (Brush)GetValue(T9N1BackgroudProperty);
            }
            set
            {
                SetValue(T9N1BackgroudProperty, value);
            }
        }

        /// <summary>
        /// With a null default, GetValue returns null until a brush is assigned, so any code
        /// reading T9N1Backgroud has to allow for null.
        /// </summary>
        public static readonly DependencyProperty T9N1BackgroudProperty =
            DependencyProperty.Register("T9N1Backgroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));



        public Brush T9N2Backgroud
        {
            get
            {
                return (Brush)GetValue(T9N2BackgroudProperty);
            }
            set
            {
                SetValue(T9N2BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N2BackgroudProperty =
            DependencyProperty.Register("T9N2Backgroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));



        public Brush T9N3Backgroud
        {
            get
            {
                return (Brush)GetValue(T9N3BackgroudProperty);
            }
            set
            {
                SetValue(T9N3BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N3BackgroudProperty =
            DependencyProperty.Register("T9N3Backgroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));


        /// <summary>
        /// Foreground brush of slot 1, also null by default; setting one slot's brush changes no
        /// other slot.
        /// </summary>
        public Brush T9N1Foregroud
        {
            get
            {
                return (Brush)GetValue(T9N1ForegroudProperty);
            }
            set
            {
                SetValue(T9N1ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N1ForegroudProperty =
            DependencyProperty.Register("T9N1Foregroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));


        public Brush T9N2Foregroud
        {
            get
            {
                return (Brush)GetValue(T9N2ForegroudProperty);
            }
            set
            {
                SetValue(T9N2ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N2ForegroudProperty =
            DependencyProperty.Register("T9N2Foregroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));


        public Brush T9N3Foregroud
        {
            get
            {
                return (Brush)GetValue(T9N3ForegroudProperty);
            }
            set
            {
                SetValue(T9N3ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N3ForegroudProperty =
            DependencyProperty.Register("T9N3Foregroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));




        /// <summary>
        /// Slots 4 to 9 keep the same three-property pattern and defaults as slots 1 to 3, declared
        /// slot by slot as text, background and then foreground.
        /// </summary>
        public string T9N4Text
        {
            get
            {
                return (string)GetValue(T9N4TextProperty);
            }
            set
            {
                SetValue(T9N4TextProperty, value);
            }
        }

        /// <summary>
        /// Each registration needs a name that is unique for the owner type; registering the same
        /// name twice for TextBlockTJ9 throws while the type initialises, which matters when
        /// copying a slot to make a new one.
        /// </summary>
        public static readonly DependencyProperty T9N4TextProperty =
            DependencyProperty.Register("T9N4Text", typeof(string), typeof(TextBlockTJ9), new PropertyMetadata(string.Empty));




        public Brush T9N4Backgroud
        {
            get
            {
                return (Brush)GetValue(T9N4BackgroudProperty);
            }
            set
            {
                SetValue(T9N4BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N4BackgroudProperty =
            DependencyProperty.Register("T9N4Backgroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));






        /// <summary>
        /// Like every slot brush, this stays null until assigned; nothing falls back to
        /// TextBlockTJ9Brush when it is null.
        /// </summary>
        public Brush T9N4Foregroud
        {
            get
            {
                return (Brush)GetValue(T9N4ForegroudProperty);
            }
            set
            {
                SetValue(T9N4ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N4ForegroudProperty =
            DependencyProperty.Register("T9N4Foregroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));
        /// <summary>
        /// The declaration order has no effect on behaviour, because each static field registers
        /// independently and none reads another.
        /// </summary>
        public string T9N5Text
        {
            get
            {
                return (string)GetValue(T9N5TextProperty);
            }
            set
            {
                SetValue(T9N5TextProperty, value);
            }
        }

        public static readonly DependencyProperty T9N5TextProperty =
            DependencyProperty.Register("T9N5Text", typeof(string), typeof(TextBlockTJ9), new PropertyMetadata(string.Empty));




        public Brush T9N5Backgroud
        {
            get
            {
                return (Brush)GetValue(T9N5BackgroudProperty);
            }
            set
            {
                SetValue(T9N5BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N5BackgroudProperty =
            DependencyProperty.Register("T9N5Backgroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));

        public Brush T9N5Foregroud
        {
            get
            {
                return (Brush)GetValue(T9N5ForegroudProperty);
            }
            set
            {
                SetValue(T9N5ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N5ForegroudProperty =
            DependencyProperty.Register("T9N5Foregroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));







        /// <summary>
        /// Slot 6 text, registered with the same empty-string default as the other slots.
        /// </summary>
        public string T9N6Text
        {
            get
            {
                return (string)GetValue(T9N6TextProperty);
            }
            set
            {
                SetValue(T9N6TextProperty, value);
            }
        }

        public static readonly DependencyProperty T9N6TextProperty =
            DependencyProperty.Register("T9N6Text", typeof(string), typeof(TextBlockTJ9), new PropertyMetadata(string.Empty));




        public Brush T9N6Backgroud
        {
            get
            {
                return (Brush)GetValue(T9N6BackgroudProperty);
            }
            set
            {
                SetValue(T9N6BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N6BackgroudProperty =
            DependencyProperty.Register("T9N6Backgroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));





        /// <summary>
        /// Slot 6 foreground, null by default.
        /// </summary>
        public Brush T9N6Foregroud
        {
            get
            {
                return (Brush)GetValue(T9N6ForegroudProperty);
            }
            set
            {
                SetValue(T9N6ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N6ForegroudProperty =
            DependencyProperty.Register("T9N6Foregroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));

        /// <summary>
        /// Slot 7 text; as with every slot, the getter casts whatever GetValue holds back to
        /// string.
        /// </summary>
        public string T9N7Text
        {
            get
            {
                return (string)GetValue(T9N7TextProperty);
            }
            set
            {
                SetValue(T9N7TextProperty, value);
            }
        }

        public static readonly DependencyProperty T9N7TextProperty =
            DependencyProperty.Register("T9N7Text", typeof(string), typeof(TextBlockTJ9), new PropertyMetadata(string.Empty));




        public Brush T9N7Backgroud
        {
            get
            {
                return (Brush)GetValue(T9N7BackgroudProperty);
            }
            set
            {
                SetValue(T9N7BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N7BackgroudProperty =
            DependencyProperty.Register("T9N7Backgroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));


        public Brush T9N7Foregroud
        {
            get
            {
                return (Brush)GetValue(T9N7ForegroudProperty);
            }
            set
            {
                SetValue(T9N7ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N7ForegroudProperty =
            DependencyProperty.Register("T9N7Foregroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));


        /// <summary>
        /// Slot 8 text, following the same wrapper-plus-registration pattern.
        /// </summary>
        public string T9N8Text
        {
            get
            {
                return (string)GetValue(T9N8TextProperty);
            }
            set
            {
                SetValue(T9N8TextProperty, value);
            }
        }

        public static readonly DependencyProperty T9N8TextProperty =
            DependencyProperty.Register("T9N8Text", typeof(string), typeof(TextBlockTJ9), new PropertyMetadata(string.Empty));




        public Brush T9N8Backgroud
        {
            get
            {
                return (Brush)GetValue(T9N8BackgroudProperty);
            }
            set
            {
                SetValue(T9N8BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N8BackgroudProperty =
            DependencyProperty.Register("T9N8Backgroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));




        public Brush T9N8Foregroud
        {
            get
            {
                return (Brush)GetValue(T9N8ForegroudProperty);
            }
            set
            {
                SetValue(T9N8ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N8ForegroudProperty =
            DependencyProperty.Register("T9N8Foregroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));

        /// <summary>
        /// Last of the nine slots; adding a tenth means declaring a new Text, Backgroud and
        /// Foregroud trio, each with its own static field and registered name.
        /// </summary>
        public string T9N9Text
        {
            get
            {
                return (string)GetValue(T9N9TextProperty);
            }
            set
            {
                SetValue(T9N9TextProperty, value);
            }
        }

        public static readonly DependencyProperty T9N9TextProperty =
            DependencyProperty.Register("T9N9Text", typeof(string), typeof(TextBlockTJ9), new PropertyMetadata(string.Empty));




        public Brush T9N9Backgroud
        {
            get
            {
                return (Brush)GetValue(T9N9BackgroudProperty);
            }
            set
            {
                SetValue(T9N9BackgroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N9BackgroudProperty =
            DependencyProperty.Register("T9N9Backgroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));

        /// <summary>
        /// Slot 9 foreground, the final registered property of the control.
        /// </summary>
        public Brush T9N9Foregroud
        {
            get
            {
                return (Brush)GetValue(T9N9ForegroudProperty);
            }
            set
            {
                SetValue(T9N9ForegroudProperty, value);
            }
        }

        public static readonly DependencyProperty T9N9ForegroudProperty =
            DependencyProperty.Register("T9N9Foregroud", typeof(Brush), typeof(TextBlockTJ9), new PropertyMetadata(null));

        /// <summary>
        /// The constructor only loads the XAML-defined content; the dependency properties need no
        /// setup here because their defaults come from the static registrations.
        /// </summary>
        public TextBlockTJ9()
        {
            // This call must run before any named element from the markup is accessed, since those
            // elements are created by it.
            InitializeComponent();
        }

    }
}
