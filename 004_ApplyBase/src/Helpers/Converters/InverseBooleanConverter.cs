/*
 * Negates a bound boolean in both binding directions.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// Negates a boolean, both ways.
    /// </summary>
    public class InverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a boxed true, including null and non-bools, becomes true.
            return !(value is bool flag && flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Negation is its own inverse, so the back conversion reuses Convert.
            return Convert(value, targetType, parameter, culture);
        }
    }
}
