using System;
using System.Globalization;
using System.Collections;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// Looks up an application resource named in a two-key parameter (such as the EnabledDisabledFontStyles resource): the first key for true, the second for false.
    /// </summary>
    public class BooleanToStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var key = parameter is IList keys && keys.Count > 1 ? keys[value is bool flag && flag ? 0 : 1] as string : null;
            return key != null && Application.Current?.Resources.TryGetValue(key, out var resource) == true ? resource : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
