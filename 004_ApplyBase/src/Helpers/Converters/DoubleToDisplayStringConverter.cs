/*
 * Value converter that formats doubles for display through
 * StringHelper.ConvertDoubleToDisplayString and turns any other value into plain text.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// A number with up to three decimals, as StringHelper.ConvertDoubleToDisplayString shows it.
    /// </summary>
    public class DoubleToDisplayStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed double takes the formatted path; a boxed int or float falls through to
            // ToString, and null stays null.
            return value is double number ? StringHelper.ConvertDoubleToDisplayString(number) : value?.ToString();
        }

        /// <summary>
        /// One-way only: a binding that writes back from the view throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
