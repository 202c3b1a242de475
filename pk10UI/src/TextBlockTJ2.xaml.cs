/*
 * Defines a user control that holds two groups of numbers, each with its own text, background
 * brush and foreground brush, plus one brush for the whole control. Every value is a WPF
 * dependency property with a thin wrapper, so bindings, styles and markup can supply it; the
 * constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace pk10UI.Controls
{
    public partial class TextBlockTJ2 : UserControl
    {
        //背景色
        public static readonly DependencyProperty TextBlockTJ2BrushProperty = DependencyProperty
        .Register("TextBlockTJ2Brush", typeof(Brush), typeof(TextBlockTJ2)
        , new PropertyMetadata(new SolidColorBrush(Color.FromRgb(0xdd, 0xdd, 0xdd))));

        /// <summary>
        /// The gray default (0xdd in each channel) is built once in static metadata, so every
        /// instance that sets no brush gets that same brush object.
        /// </summary>
        public Brush TextBlockTJ2Brush {
            // The wrappers only forward to GetValue and SetValue, and bindings and XAML set the
            // dependency property directly, so any check added here would be skipped for them.
            get { return (Brush)this.GetValue(TextBlockTJ2BrushProperty); }
            set { this.SetValue(TextBlockTJ2BrushProperty, value); }
        }
 
 
      //前两个数
      public static readonly DependencyProperty T2N1TextProperty = DependencyProperty
      .Register("T2N1Text", typeof(string), typeof(TextBlockTJ2)
      , new PropertyMetadata("" ));
        /// <summary>
        /// Defaults to an empty string, so an instance with nothing assigned reads "" rather than
        /// null.
        /// </summary>
        public string T2N1Text {
            get { return (string)this.GetValue(T2N1TextProperty); }
            set { this.SetValue(T2N1TextProperty, value); }
        }
        
     //最后两个数
    public static readonly DependencyProperty T2N2TextProperty = DependencyProperty
      .Register("T2N2Text", typeof(string), typeof(TextBlockTJ2)
      , new PropertyMetadata(""));
    public string T2N2Text
    {
        get { return (string)this.GetValue(T2N2TextProperty); }
        set { this.SetValue(T2N2TextProperty, value); }
    }

    /// <summary>
    /// The name passed to Register matches the wrapper name exactly, spelling included; rename both
    /// together.
    /// </summary>
    public static readonly DependencyProperty T2N1BackgroudProperty = DependencyProperty
     .Register("T2N1Backgroud", typeof(Brush), typeof(TextBlockTJ2)
     , new PropertyMetadata(null));
    /// <summary>
    /// The brushes for each group default to null, and nothing in this class derives them from the
    /// texts or the control brush, so each must be set on its own.
    /// </summary>
    public Brush T2N1Backgroud
    {
        get { return (Brush)this.GetValue(T2N1BackgroudProperty); }
        set { this.SetValue(T2N1BackgroudProperty, value); }
    }


    public static readonly DependencyProperty T2N2BackgroudProperty = DependencyProperty
     .Register("T2N2Backgroud", typeof(Brush), typeof(TextBlockTJ2)
     , new PropertyMetadata(null));
    public Brush T2N2Backgroud
    {
        get { return (Brush)this.GetValue(T2N2BackgroudProperty); }
        set { this.SetValue(T2N2BackgroudProperty, value); }
    }

    /// <summary>
    /// The N1 and N2 prefixes follow the two text properties above: first numbers and last numbers.
    /// </summary>
    public static readonly DependencyProperty T2N1ForegroudProperty = DependencyProperty
   .Register("T2N1Foregroud", typeof(Brush), typeof(TextBlockTJ2)
   , new PropertyMetadata(null));
    public Brush T2N1Foregroud
    {
        get { return (Brush)this.GetValue(T2N1ForegroudProperty); }
        set { this.SetValue(T2N1ForegroudProperty, value); }
    }


    public static readonly DependencyProperty T2N2ForegroudProperty = DependencyProperty
     .Register("T2N2Foregroud", typeof(Brush), typeof(TextBlockTJ2)
     , new PropertyMetadata(null));
    public Brush T2N2Foregroud
    {
        get { return (Brush)this.GetValue(T2N2ForegroudProperty); }
        set { this.SetValue(T2N2ForegroudProperty, value); }
    }

        
        
        /// <summary>
        /// Property values live in the dependency property store rather than in fields, so loading
        /// the markup is the only setup needed.
        /// </summary>
        public TextBlockTJ2() {
            InitializeComponent();
        }
    }
}
