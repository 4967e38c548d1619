using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// The image height a map snapshot address asks for in its size=WIDTHxHEIGHT parameter; -1 (automatic) for other values.
    /// </summary>
    public class UrlToHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var match = Regex.Match(value?.ToString() ?? string.Empty, @"[?&]size=\d+x(\d+)");
            return match.Success ? double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) : -1d;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
