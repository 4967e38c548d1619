/*
 * Converts a map region entity into a FormsMapRegion, choosing by precedence: explicit bounds when
 * both corners are set, otherwise a centre, otherwise the whole world. ZoomStep is copied in every
 * case, and a null region gives null.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Base.CustomRenderer.Enumerations;
using Apply.Base.CustomRenderer.Models;
using Apply.Core.Entities;

namespace Apply.Base.Helpers
{
    [ExcludeFromCodeCoverage]
    public static class MapRegionHelper
    {
        public static FormsMapRegion Convert(this MapRegionEntity region)
        {
            if (region is null)
            {
               return null;
            }

            // A null corner fails the "== false" test just like an empty one, so both corners must
            // be present and non-empty.
            if (region.TopLeft?.IsEmpty == false && region.BottomRight?.IsEmpty == false)
            {
                return new FormsMapRegion()
                {
                    RegionType = FormsMapRegionType.Bounds, 
                    BottomRight = GetMapPoint(region.BottomRight),
                    TopLeft = GetMapPoint(region.TopLeft),
                    Center = GetMapPoint(region.Center),
                    ZoomStep = region.ZoomStep,
                };
            }

            if (region.Center?.IsEmpty == false)
            {
                return new FormsMapRegion()
                {
                    Center = GetMapPoint(region.Center),
                    RegionType = FormsMapRegionType.Center,
                    ZoomStep = region.ZoomStep,
                };
            }


            // With no usable corners or centre, the region spans latitude -90 to 90 and longitude
            // -180 to 180.
            return new FormsMapRegion()
            {
                RegionType = FormsMapRegionType.Bounds,
                BottomRight = new MapPoint(90, 180),
                TopLeft =  new MapPoint(-90, -180),
                ZoomStep = region.ZoomStep,
            };
        }

        private static MapPoint GetMapPoint(PositionEntity position)
        {
            return position is null ? null : new MapPoint(position.Latitude, position.Longitude);
        }

    }
}
