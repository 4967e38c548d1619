using System;
using System.Globalization;
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// Height for a list showing all its items: the item count times the row height in the parameter.
    /// </summary>
    public class ItemsToHeightRequestConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var count = (value as IEnumerable)?.Cast<object>().Count() ?? 0;
            var rowHeight = double.TryParse(parameter?.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var height) ? height : 0;
            return count * rowHeight;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
