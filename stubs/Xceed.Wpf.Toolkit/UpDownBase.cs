// Stand-in for the Xceed Extended WPF Toolkit library: numeric spinners (DoubleUpDown, IntegerUpDown).
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Xceed.Wpf.Toolkit
{
    public enum SpinDirection { Increase, Decrease }

    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(SpinDirection direction) { Direction = direction; }
        public SpinDirection Direction { get; }
    }

    public class DoubleUpDown : Primitives.UpDownBase<double>
    {
        static DoubleUpDown() { DefaultStyleKeyProperty.OverrideMetadata(typeof(DoubleUpDown), new FrameworkPropertyMetadata(typeof(DoubleUpDown))); }
    }

    public class IntegerUpDown : Primitives.UpDownBase<int>
    {
        static IntegerUpDown() { DefaultStyleKeyProperty.OverrideMetadata(typeof(IntegerUpDown), new FrameworkPropertyMetadata(typeof(IntegerUpDown))); }
    }
}

namespace Xceed.Wpf.Toolkit.Primitives
{
    /// <summary>A text box with up/down buttons; Spinned is raised before Value moves by Increment within Minimum..Maximum.</summary>
    public abstract class UpDownBase<T> : Control where T : struct, IComparable<T>, IFormattable
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(T?), typeof(UpDownBase<T>),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((UpDownBase<T>)d).OnValueChanged(e), (d, v) => ((UpDownBase<T>)d).Clamp((T?)v)));
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(T?), typeof(UpDownBase<T>),
            new FrameworkPropertyMetadata(null, (d, e) => d.CoerceValue(ValueProperty)));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(T?), typeof(UpDownBase<T>),
            new FrameworkPropertyMetadata(null, (d, e) => d.CoerceValue(ValueProperty)));
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register("Increment", typeof(T?), typeof(UpDownBase<T>));
        public static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register("FormatString", typeof(string), typeof(UpDownBase<T>),
            new FrameworkPropertyMetadata("", (d, e) => ((UpDownBase<T>)d).ShowValue()));
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<object>), typeof(UpDownBase<T>));

        public T? Value { get => (T?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public T? Minimum { get => (T?)GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }
        public T? Maximum { get => (T?)GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }
        public T? Increment { get => (T?)GetValue(IncrementProperty); set => SetValue(IncrementProperty, value); }
        public string FormatString { get => (string)GetValue(FormatStringProperty); set => SetValue(FormatStringProperty, value); }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged { add => AddHandler(ValueChangedEvent, value); remove => RemoveHandler(ValueChangedEvent, value); }
        public event EventHandler<SpinEventArgs> Spinned;

        TextBox text;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            text = GetTemplateChild("PART_TextBox") as TextBox;
            if (GetTemplateChild("PART_Up") is ButtonBase up) up.Click += (s, e) => Spin(SpinDirection.Increase);
            if (GetTemplateChild("PART_Down") is ButtonBase down) down.Click += (s, e) => Spin(SpinDirection.Decrease);
            if (text != null)
            {
                text.LostKeyboardFocus += (s, e) => Commit();
                text.PreviewKeyDown += (s, e) =>
                {
                    if (e.Key == Key.Return) Commit();
                    else if (e.Key == Key.Up || e.Key == Key.Down) { Spin(e.Key == Key.Up ? SpinDirection.Increase : SpinDirection.Decrease); e.Handled = true; }
                };
            }
            ShowValue();
        }

        void Spin(SpinDirection direction)
        {
            Commit();
            Spinned?.Invoke(this, new SpinEventArgs(direction));
            double step = Increment.HasValue ? Convert.ToDouble(Increment.Value) : 1;
            double now = Value.HasValue ? Convert.ToDouble(Value.Value) : 0;
            Value = (T)Convert.ChangeType(direction == SpinDirection.Increase ? now + step : now - step, typeof(T));
        }

        /// <summary>Takes the typed text as Value; empty text clears it, unreadable text is put back.</summary>
        void Commit()
        {
            if (text == null) return;
            if (text.Text.Trim() == "") Value = null;
            else if (double.TryParse(text.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double d)) Value = (T)Convert.ChangeType(d, typeof(T));
            ShowValue();
        }

        object Clamp(T? v)
        {
            if (!v.HasValue) return v;
            if (Minimum.HasValue && v.Value.CompareTo(Minimum.Value) < 0) return Minimum;
            if (Maximum.HasValue && v.Value.CompareTo(Maximum.Value) > 0) return Maximum;
            return v;
        }

        void ShowValue()
        {
            if (text != null) text.Text = Value.HasValue ? Value.Value.ToString(FormatString, CultureInfo.CurrentCulture) : "";
        }

        void OnValueChanged(DependencyPropertyChangedEventArgs e)
        {
            ShowValue();
            RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }
    }
}
