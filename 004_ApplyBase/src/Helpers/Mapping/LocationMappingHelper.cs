using System.Linq;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Base.Helpers.Mapping
{
    /// <summary>
    /// Prescription location to view model mapping
    /// </summary>
    public static class LocationMappingHelper
    {
        /// <summary>
        /// Projection function to create a MapRegionEntity from the parameters
        /// </summary>
        /// <param name="center">The geo coordinates of the center of the field</param>
        /// <param name="topLeft">The geo coordinates of the field top left corner</param>
        /// <param name="bottomRight">The geo coordinates of the field bottom right corner</param>
        /// <returns>MapRegionEntity: the map center and upper left and bottom right corners</returns>
        public static MapRegionEntity Convert(PointModel center, PointModel topLeft, PointModel bottomRight)
        {
            // Missing corners become 0,0 positions rather than null, so a region always has all
            // three points.
            return new MapRegionEntity
                   {
                       Center = Convert(center),
                       BottomRight = Convert(bottomRight),
                       TopLeft = Convert(topLeft)
                   };
        }

        /// <summary>
        /// A null point maps to latitude 0 and longitude 0, which is a real coordinate; callers
        /// cannot tell it apart from a missing point.
        /// </summary>
        public static PositionEntity Convert(PointModel point)
        {
            return new PositionEntity
                   {
                       Latitude = point?.Latitude ?? 0,
                       Longitude = point?.Longitude ?? 0
                   };
        }

        public static PointModel Convert(PositionEntity position)
        {
            return new PointModel
                   {
                       Latitude = position?.Latitude ?? 0,
                       Longitude = position?.Longitude ?? 0
                   };
        }

        /// <summary>
        /// The location is not null-checked and throws on null. Entrances without a position or
        /// name are dropped. A null Entrances list stays null.
        /// </summary>
        public static GeoLocationEntity Convert(GeoLocationModel location)
        {
            return new GeoLocationEntity
                   {
                       CustomerId = location.CustomerId,
                       FieldId = location.FieldId,
                       Wkt = location.Wkt,
                       ShipToAddress = location.ShipToAddress,
                       Origin = location.FromEntity,
                       Entrances = location.Entrances?.Where(x => x?.Location != null && !string.IsNullOrWhiteSpace(x.Name))
                                           .Select(x =>
                                                   {
                                                       return new LocationEntity
                                                              {
                                                                  Name = x.Name,
                                                                  Longitude = x.Location.Longitude,
                                                                  Latitude = x.Location.Latitude
                                                              };
                                                   })
                                           .ToArray(),
                       LocationId = location.LocationId,
                       MapRegion = Convert(location.Center, location.TopLeft, location.BottomRight)
                   };
        }
    }
}
