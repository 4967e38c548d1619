/*
 * Turns a boolean binding into localized button text.
 */
using System;
using System.Globalization;
using Apply.Core.Resources;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// The text Enable for true and Disable for false.
    /// </summary>
    public class BooleanToEnabledStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true gives Enable. Null, false and any non-bool value give Disable.
            return value is bool flag && flag ? ButtonTexts.Enable : ButtonTexts.Disable;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter is one-way, so binding back throws.
            throw new NotSupportedException();
        }
    }
}
