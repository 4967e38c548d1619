using System;
using System.Globalization;
using System.Collections;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// Picks from a two-string parameter (such as the ChevronImages resource): the first for true, the second for false.
    /// </summary>
    public class BooleanToStringSelectionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return parameter is IList strings && strings.Count > 1 ? strings[value is bool flag && flag ? 0 : 1] : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
