/*
 * Builds map polygons from WKT text and from drift-watch entities. For WKT, WktHelper splits the
 * text into one list of point strings per polygon, and GetPolygon parses each point, dropping any
 * it cannot read or that lie near zero. WKT polygons share one stroke colour and width, with the
 * fill colour taken from the caller or from AppColors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Apply.Base.CustomRenderer.Models;
using Apply.Base.Common;
using Apply.Core.Entities;

namespace Apply.Base.Helpers
{
    public static class PolygonHelper
    {
        /// <summary>
        /// A fixed opaque stroke colour used for every WKT polygon.
        /// </summary>
        private static readonly Color StrokeColor = Color.FromArgb(255, 232, 59);
        private const float StrokeWidth = 5f;

        private static Polygon GetPolygon(IEnumerable<string> polyStrings, Color? fillColor = null)
        {
            var polygon = new Polygon
            {
                FillColor = fillColor ?? AppColors.PolygonFillColor,
                StrokeColor = StrokeColor,
                StrokeWidth = StrokeWidth
            };
            // A null point list still gives a styled polygon with whatever Points the constructor
            // leaves.
            if (polyStrings == null)
            {
                return polygon;
            }
            
            polygon.Points ??= new List<MapPoint>();
            foreach (var point in polyStrings)
            {
                // Parentheses are removed and the text is split on single spaces, so "(a b)"
                // yields the tokens a and b.
                var pointParts = point?.Trim().Replace(")", string.Empty).Replace("(", string.Empty).Split(' ');
                var latitude = NumericHelper.StringToDoubleSafe(pointParts?[0]);
                var longitude = NumericHelper.StringToDoubleSafe(pointParts?[1]);

                // A coordinate within 0.001 of zero is treated as missing and the whole point is
                // skipped, e.g. "0 41.2".
                if (latitude == null ||
                    longitude == null || 
                    Math.Abs(latitude.Value) < 0.001 || 
                    Math.Abs(longitude.Value) < 0.001)
                {
                    continue;
                }
                
                // The first token becomes the second MapPoint argument, e.g. "(-93.5 41.2)" gives
                // MapPoint(41.2, -93.5).
                polygon.Points.Add(new MapPoint(longitude.Value, latitude.Value));
            }

            return polygon;
        }

        public static List<Polygon> GetPolygonsPositionsFromWkt(string wkt, Color? fillColor = null)
        {
            if (string.IsNullOrWhiteSpace(wkt))
            {
                return null;
            }

            var polygonsStrings = WktHelper.GetPolygons(wkt);
            
            return polygonsStrings?.Select(x => GetPolygon(x, fillColor)).ToList();
        }

        public static IList<Polygon> GetPolygons(IList<DriftWatchEntity> driftWatchItems)
        {
            // A null list gives null; each entity becomes an unfilled, IndianRed-outlined polygon
            // titled by its Crop.
            return driftWatchItems?.Select(x => new Polygon
            {
                StrokeColor = Color.IndianRed,
                StrokeWidth = StrokeWidth,
                Points = x.Coordinates.Select(c => new MapPoint(c.Latitude, c.Longitude)).ToArray(),
                Title = x.Crop
            }).ToArray();
        }
    }
}
