using System;
using System.Globalization;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// The link colour (SecondaryPrimaryBlue) for true, the disabled text colour (DisabledTextColor) for false, from the application resources.
    /// </summary>
    public class BooleanToEnabledColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var key = value is bool flag && flag ? "SecondaryPrimaryBlue" : "DisabledTextColor";
            return Application.Current?.Resources.TryGetValue(key, out var color) == true ? color : Color.Default;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
