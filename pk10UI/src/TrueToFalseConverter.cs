/*
 * Inverts a bool for WPF bindings that only convert one way.
 */
using System;
using System.Windows;
using System.Windows.Data;
namespace pk10UI.Controls
{

    public sealed class TrueToFalseConverter : IValueConverter
    {
        public object Convert(object value,
                              Type targetType,
                              object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // Unboxing requires value to be a non-null bool; null or any other type throws instead
            // of converting. For example, true yields false.
            bool input = (bool)value;
            return !input;
        }

        public object ConvertBack(object value,
                                  Type targetType,
                                  object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            // Reverse conversion is not supported, so a two-way binding that uses this converter
            // fails when it writes back.
            throw new NotSupportedException();
        }
    }
}
