using System;
using System.Globalization;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// A date in the culture's short date pattern with two-digit day and month, e.g. 03/07/2024; empty for no date.
    /// </summary>
    public class ConvertToDoubleCharacterShortDateFormat : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTime date
                ? date.ToString(DateTimeHelper.GetDoubleCharacterShortDateFormat(culture?.DateTimeFormat), culture)
                : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
