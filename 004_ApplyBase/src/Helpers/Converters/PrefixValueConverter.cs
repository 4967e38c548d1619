using System;
using System.Globalization;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// The first characters of the value's text, as many as the parameter says (1 if it says nothing), e.g. a name's initial.
    /// </summary>
    public class PrefixValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString() ?? string.Empty;
            var length = int.TryParse(parameter?.ToString(), out var count) ? count : 1;
            return text.Substring(0, Math.Min(Math.Max(0, length), text.Length));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
