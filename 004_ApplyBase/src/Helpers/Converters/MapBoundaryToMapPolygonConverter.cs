using System;
using System.Globalization;
using System.Linq;
using Apply.Base.CustomRenderer.Models;
using Apply.Core.Entities;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// The polygons of a map boundary given as well-known text, or of a MapBoundaryEntity: field
    /// boundary, application zone in its colour and drift-watch areas.
    /// </summary>
    public class MapBoundaryToMapPolygonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is MapBoundaryEntity boundary)
            {
                return (PolygonHelper.GetPolygonsPositionsFromWkt(boundary.BoundaryWkt) ?? Enumerable.Empty<Polygon>())
                    .Concat(PolygonHelper.GetPolygonsPositionsFromWkt(boundary.ApplicationZoneWkt, boundary.ApplicationZoneColor) ?? Enumerable.Empty<Polygon>())
                    .Concat(PolygonHelper.GetPolygons(boundary.DriftWatchEntities) ?? Enumerable.Empty<Polygon>())
                    .ToList();
            }
            return PolygonHelper.GetPolygonsPositionsFromWkt(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
