/*
 * Replaces blank bound text with the converter parameter.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// The parameter in place of a value without text.
    /// </summary>
    public class EmptyStringToDefaultValue : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Whitespace counts as blank, so "  " yields the parameter, and with no parameter that
            // is null. Non-strings go through ToString, so 0 passes through unchanged.
            return string.IsNullOrWhiteSpace(value?.ToString()) ? parameter : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
