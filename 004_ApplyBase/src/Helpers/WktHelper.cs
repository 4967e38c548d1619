/*
 * Parses WKT POLYGON and MULTIPOLYGON text through string replacement and splitting. GetPolygons
 * returns the raw vertex strings, one array per ring. UpdateMapRegion turns those strings into
 * PolygonEntity point lists and writes their bounding box into a region's TopLeft and BottomRight,
 * but only when either corner is missing or empty. Each vertex string is read as longitude, then
 * latitude.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Apply.Core.Entities;

namespace Apply.Base.Helpers
{
    public static class WktHelper
    {
        /// <summary>
        /// Ring and polygon boundaries, with and without a space after the comma, used to cut WKT
        /// into one string per ring.
        /// </summary>
        private static readonly string[] PolygonSplitArray = { "))," + "((", "),(", "), (", ")), ((" };

        private static PolygonEntity GetPolygonEntity(IEnumerable<string> polyStrings)
        {
            var polygon = new PolygonEntity();
            if (polyStrings == null)
                return polygon;

            foreach (var polyString in polyStrings.Where(x => !string.IsNullOrWhiteSpace(x)))
            {
                // Brackets are stripped and the vertex trimmed, since a comma split leaves a
                // leading space; "-97.5 35.2" gives lon -97.5, lat 35.2.
                var coordinates = polyString.Replace(")", string.Empty).Replace("(", string.Empty).Trim().Split(' ');
                var lon = NumericHelper.StringToDoubleSafe(coordinates[0]);
                var lat = NumericHelper.StringToDoubleSafe(coordinates[1]);
                // Unparsable values and points within 0.001 of zero on either axis are dropped, so
                // vertices on the equator or prime meridian are skipped too.
                if (lon == null || lat == null || Math.Abs(lon.Value) < 0.001 || Math.Abs(lat.Value) < 0.001)
                    continue;
                polygon.Coordinates.Add(new PositionEntity
                {
                    Longitude = lon.Value,
                    Latitude = lat.Value
                });
            }

            return polygon;
        }

        private static IEnumerable<string[]> GetPolygon(string wkt)
        {
            if (wkt == null)
                return null;

            // "POLYGON((1 2, 3 4),(5 6, 7 8))" loses its prefix and closing "))", splits at "),("
            // into "1 2, 3 4" and "5 6, 7 8", then each part splits at commas into vertices; the
            // query runs only when enumerated.
            return wkt.Replace("POLYGON((", string.Empty)
                .Replace("POLYGON ((", string.Empty)
                .Replace("))", string.Empty)
                .Split(PolygonSplitArray, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x?.Split(','))
                .Where(polyString => polyString?.Length > 0);
        }

        private static IEnumerable<string[]> GetMultiPolygon(string wkt)
        {
            if (wkt == null)
                return null;

            // Pieces are split first and stripped afterwards; inner "),(" boundaries also split,
            // so each ring, not each polygon, becomes one entry.
            return wkt.Split(PolygonSplitArray, StringSplitOptions.RemoveEmptyEntries)
                .Select(polyStringItem => polyStringItem?.Replace("MULTIPOLYGON(((", string.Empty).Replace("MULTIPOLYGON (((", string.Empty).Replace(")))", string.Empty).Split(','))
                .Where(polyString => polyString?.Length > 0);
        }

        private static List<PolygonEntity> GetPolygonsFromWkt(string wkt)
        {
            if (string.IsNullOrWhiteSpace(wkt)) return null;
            var polyStrings = wkt.ToUpper().Contains("MULTIPOLYGON") ? GetMultiPolygon(wkt) : GetPolygon(wkt);
            return polyStrings?.Select(GetPolygonEntity).ToList();
        }

        public static MapRegionEntity UpdateMapRegion(MapRegionEntity mapRegion, string wkt)
        {
            if (mapRegion == null) return null;
            if (string.IsNullOrWhiteSpace(wkt)) return mapRegion;
            // A region with both corners already set is left as is.
            if (mapRegion.TopLeft?.IsEmpty == false && mapRegion.BottomRight?.IsEmpty == false) return mapRegion;

            var polygons = GetPolygonsFromWkt(wkt);
            if (!(polygons?.Count > 0)) return mapRegion;
            var coordinates = polygons.SelectMany(x => x.Coordinates).ToList();
            if (coordinates.Count <= 0) return mapRegion;

            // The region is changed in place and the same instance is returned. Example: points
            // (-97, 35) and (-96, 36) give BottomRight lon -96, lat 35 and TopLeft lon -97, lat
            // 36.
            mapRegion.BottomRight = new PositionEntity
            {
                Longitude = coordinates.Max(x => x.Longitude),
                Latitude = coordinates.Min(x => x.Latitude)
            };

            mapRegion.TopLeft = new PositionEntity
            {
                Latitude = coordinates.Max(x => x.Latitude),
                Longitude = coordinates.Min(x => x.Longitude)
            };
            return mapRegion;
        }

        public static IEnumerable<string[]> GetPolygons(string wkt)
        {
            // MULTIPOLYGON is tested first because its text also contains POLYGON; null or other
            // text yields null.
            return wkt?.Contains("MULTIPOLYGON", StringComparison.OrdinalIgnoreCase) == true
                ? GetMultiPolygon(wkt)
                : wkt?.Contains("POLYGON", StringComparison.OrdinalIgnoreCase) == true ? GetPolygon(wkt) : null;
        }
    }
}
