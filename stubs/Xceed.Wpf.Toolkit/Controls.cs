// Stand-in for the Xceed Extended WPF Toolkit library: BusyIndicator, DropDownButton, WatermarkTextBox, ColorPicker, MessageBox.
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>Shows its content, covered by BusyContent while IsBusy.</summary>
    public class BusyIndicator : ContentControl
    {
        static BusyIndicator() { DefaultStyleKeyProperty.OverrideMetadata(typeof(BusyIndicator), new FrameworkPropertyMetadata(typeof(BusyIndicator))); }
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register("IsBusy", typeof(bool), typeof(BusyIndicator));
        public static readonly DependencyProperty BusyContentProperty = DependencyProperty.Register("BusyContent", typeof(object), typeof(BusyIndicator), new PropertyMetadata("Please wait..."));
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public object BusyContent { get => GetValue(BusyContentProperty); set => SetValue(BusyContentProperty, value); }
    }

    /// <summary>A button that opens DropDownContent below it; a click on a button inside closes it.</summary>
    public class DropDownButton : ContentControl
    {
        static DropDownButton() { DefaultStyleKeyProperty.OverrideMetadata(typeof(DropDownButton), new FrameworkPropertyMetadata(typeof(DropDownButton))); }
        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register("DropDownContent", typeof(object), typeof(DropDownButton));
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(DropDownButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object DropDownContent { get => GetValue(DropDownContentProperty); set => SetValue(DropDownContentProperty, value); }
        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("PART_Popup") is Popup popup && popup.Child != null)
                popup.Child.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((s, e) => IsOpen = false));
        }
    }

    /// <summary>A text box that shows Watermark while it is empty and not focused.</summary>
    public class WatermarkTextBox : TextBox
    {
        static WatermarkTextBox() { DefaultStyleKeyProperty.OverrideMetadata(typeof(WatermarkTextBox), new FrameworkPropertyMetadata(typeof(WatermarkTextBox))); }
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(object), typeof(WatermarkTextBox));
        public object Watermark { get => GetValue(WatermarkProperty); set => SetValue(WatermarkProperty, value); }
    }

    /// <summary>A drop-down list of colour swatches; SelectedColor is the chosen colour (black at first).</summary>
    public class ColorPicker : ComboBox
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register("SelectedColor", typeof(Color?), typeof(ColorPicker),
            new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((ColorPicker)d).Pick()));
        public Color? SelectedColor { get => (Color?)GetValue(SelectedColorProperty); set => SetValue(SelectedColorProperty, value); }

        public ColorPicker()
        {
            ItemsSource = "Black Gray White Red DarkRed Orange Yellow Green DarkGreen Cyan Blue Navy Purple Magenta Brown Pink".Split(' ')
                .Select(n => new SolidColorBrush((Color)ColorConverter.ConvertFromString(n))).ToList();
            var swatch = new FrameworkElementFactory(typeof(Rectangle));
            swatch.SetValue(FrameworkElement.WidthProperty, 40.0);
            swatch.SetValue(FrameworkElement.HeightProperty, 14.0);
            swatch.SetBinding(Shape.FillProperty, new Binding());
            ItemTemplate = new DataTemplate { VisualTree = swatch };
            SelectionChanged += (s, e) => { if (SelectedItem is SolidColorBrush b) SelectedColor = b.Color; };
            Pick();
        }

        void Pick() => SelectedItem = ((System.Collections.Generic.List<SolidColorBrush>)ItemsSource)?.FirstOrDefault(b => b.Color == SelectedColor);
    }

    /// <summary>A message with an OK button, shown in its own modal window by ShowDialog.</summary>
    public class MessageBox : Control
    {
        static MessageBox() { DefaultStyleKeyProperty.OverrideMetadata(typeof(MessageBox), new FrameworkPropertyMetadata(typeof(MessageBox))); }
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(MessageBox));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(MessageBox));
        public static readonly DependencyProperty OkButtonContentProperty = DependencyProperty.Register("OkButtonContent", typeof(object), typeof(MessageBox), new PropertyMetadata("OK"));
        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public object OkButtonContent { get => GetValue(OkButtonContentProperty); set => SetValue(OkButtonContentProperty, value); }

        Window window;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("PART_OkButton") is Button ok) ok.Click += (s, e) => { if (window != null) window.DialogResult = true; };
        }

        public bool? ShowDialog()
        {
            window = new Window
            {
                Title = Caption, Content = this, SizeToContent = SizeToContent.WidthAndHeight, ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false, WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            var owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive);
            if (owner != null) window.Owner = owner;
            try { return window.ShowDialog(); }
            finally { window.Content = null; window = null; }
        }
    }
}
