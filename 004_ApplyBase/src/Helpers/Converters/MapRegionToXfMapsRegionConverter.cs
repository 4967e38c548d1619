using System;
using System.Globalization;
using Apply.Core.Entities;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// The map area a FormsMap shows for a map region, as MapRegionHelper.Convert picks it.
    /// </summary>
    public class MapRegionToXfMapsRegionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as MapRegionEntity).Convert();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
