using System;
using System.Globalization;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// The polygons of a map boundary given as well-known text.
    /// </summary>
    public class MapBoundaryToMapPolygonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return PolygonHelper.GetPolygonsPositionsFromWkt(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
