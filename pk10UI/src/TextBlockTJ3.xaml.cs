/*
 * Defines a user control like the two-group one but with three groups of numbers (first, middle
 * and last), each given its own text, background brush and foreground brush, plus one brush for
 * the whole control. All ten values are dependency properties whose wrappers only call GetValue
 * and SetValue, so bindings, styles and markup exchange values through the property system rather
 * than through fields. The constructor does nothing but load the markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    public partial class TextBlockTJ3 : UserControl
    {
        /// <summary>
        /// Registered with TextBlockTJ3 as owner, so these properties are separate from
        /// TextBlockTJ2's similarly named ones; the gray default (0xdd per channel) is one brush
        /// object held in the static metadata and returned for every instance without its own
        /// value.
        /// </summary>
        public static readonly DependencyProperty TextBlockTJ3BrushProperty = DependencyProperty
        .Register("TextBlockTJ3Brush", typeof(Brush), typeof(TextBlockTJ3)
        , new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0xdd, 0xdd, 0xdd))));

        public Brush TextBlockTJ3Brush {
            get { return (Brush)this.GetValue(TextBlockTJ3BrushProperty); }
            set { this.SetValue(TextBlockTJ3BrushProperty, value); }
        }

        //前两个数
        public static readonly DependencyProperty T3N1TextProperty = DependencyProperty
          .Register("T3N1Text", typeof(string), typeof(TextBlockTJ3)
        , new PropertyMetadata(""));
        /// <summary>
        /// The empty string default means an unset text reads "" and never null.
        /// </summary>
        public string T3N1Text
        {
            get { return (string)this.GetValue(T3N1TextProperty); }
            set { this.SetValue(T3N1TextProperty, value); }
        }


        //中间两个数
        public static readonly DependencyProperty T3N2TextProperty = DependencyProperty
          .Register("T3N2Text", typeof(string), typeof(TextBlockTJ3)
        , new PropertyMetadata(""));
        /// <summary>
        /// Middle group; same empty default as the other two text properties.
        /// </summary>
        public string T3N2Text
        {
            get { return (string)this.GetValue(T3N2TextProperty); }
            set { this.SetValue(T3N2TextProperty, value); }
        }


        //最后两个数
        public static readonly DependencyProperty T3N3TextProperty = DependencyProperty
          .Register("T3N3Text", typeof(string), typeof(TextBlockTJ3)
        , new PropertyMetadata(""));
        public string T3N3Text
        {
            get { return (string)this.GetValue(T3N3TextProperty); }
            set { this.SetValue(T3N3TextProperty, value); }
        }




        /// <summary>
        /// The group brushes start null and are never computed from the texts or from the control
        /// brush; a caller or binding must set each of the six separately.
        /// </summary>
        public static readonly DependencyProperty T3N1BackgroudProperty = DependencyProperty
         .Register("T3N1Backgroud", typeof(Brush), typeof(TextBlockTJ3)
         , new PropertyMetadata(null));
        /// <summary>
        /// The Register name and the wrapper name match exactly, spelling included, so rename both
        /// together.
        /// </summary>
        public Brush T3N1Backgroud
        {
            // Bindings and XAML skip this wrapper and use the dependency property directly, so
            // logic placed in get or set would not run for them.
            get { return (Brush)this.GetValue(T3N1BackgroudProperty); }
            set { this.SetValue(T3N1BackgroudProperty, value); }
        }


        public static readonly DependencyProperty T3N2BackgroudProperty = DependencyProperty
         .Register("T3N2Backgroud", typeof(Brush), typeof(TextBlockTJ3)
         , new PropertyMetadata(null));
        public Brush T3N2Backgroud
        {
            get { return (Brush)this.GetValue(T3N2BackgroudProperty); }
            set { this.SetValue(T3N2BackgroudProperty, value); }
        }




        public static readonly DependencyProperty T3N3BackgroudProperty = DependencyProperty
         .Register("T3N3Backgroud", typeof(Brush), typeof(TextBlockTJ3)
         , new PropertyMetadata(null));
        public Brush T3N3Backgroud
        {
            get { return (Brush)this.GetValue(T3N3BackgroudProperty); }
            set { this.SetValue(T3N3BackgroudProperty, value); }
        }


        /// <summary>
        /// The N1, N2 and N3 prefixes follow the first, middle and last text properties.
        /// </summary>
        public static readonly DependencyProperty T3N1ForegroudProperty = DependencyProperty
       .Register("T3N1Foregroud", typeof(Brush), typeof(TextBlockTJ3)
       , new PropertyMetadata(null));
        public Brush T3N1Foregroud
        {
            get { return (Brush)this.GetValue(T3N1ForegroudProperty); }
            set { this.SetValue(T3N1ForegroudProperty, value); }
        }


        public static readonly DependencyProperty T3N2ForegroudProperty = DependencyProperty
         .Register("T3N2Foregroud", typeof(Brush), typeof(TextBlockTJ3)
         , new PropertyMetadata(null));
        public Brush T3N2Foregroud
        {
            get { return (Brush)this.GetValue(T3N2ForegroudProperty); }
            set { this.SetValue(T3N2ForegroudProperty, value); }
        }




        public static readonly DependencyProperty T3N3ForegroudProperty = DependencyProperty
         .Register("T3N3Foregroud", typeof(Brush), typeof(TextBlockTJ3)
         , new PropertyMetadata(null));
        public Brush T3N3Foregroud
        {
            get { return (Brush)this.GetValue(T3N3ForegroudProperty); }
            set { this.SetValue(T3N3ForegroudProperty, value); }
        }

        
        /// <summary>
        /// No fields need setup, since every value sits in the dependency property store with its
        /// registered default.
        /// </summary>
        public TextBlockTJ3() {
            InitializeComponent();
        }
    }
}
