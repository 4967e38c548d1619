/*
 * Gives true when a bound value has text, the exact negation of the inverse length converter.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// True when the value has text.
    /// </summary>
    public class StringLengthBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // "  " and 0 both give true, since their ToString is not empty.
            return !string.IsNullOrEmpty(value?.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
