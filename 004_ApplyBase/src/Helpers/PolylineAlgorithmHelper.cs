using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Apply.Core.Constants;
using Apply.Core.Models;

namespace Apply.Base.Helpers
{
    /// <summary>
    /// Static map images of a field: its outline as an encoded polyline on a signed static-map address.
    /// </summary>
    public static class PolylineAlgorithmHelper
    {
        private const string StaticMapFormat = "{0}/maps/api/staticmap?center={1},{2}&size=400x200&maptype=satellite&path=color:0xffe83bff|weight:2|fillcolor:0xffe83b4d|enc:{3}&client={4}";

        /// <summary>
        /// Null when there is no centre or outline, or the address cannot be signed.
        /// </summary>
        public static string EncodedStaticMapUrl(Apply.Core.Entities.PositionEntity center, string wkt) =>
            center == null ? null : EncodedStaticMapUrl(new PointModel { Latitude = center.Latitude, Longitude = center.Longitude }, wkt);

        public static string EncodedStaticMapUrl(PointModel center, string wkt)
        {
            var ring = WktHelper.GetPolygons(wkt)?.FirstOrDefault();
            if (center == null || ring == null)
            {
                return null;
            }

            var url = string.Format(CultureInfo.InvariantCulture, StaticMapFormat, AppConstants.GoogleMapsDomainUrl,
                center.Latitude, center.Longitude, Uri.EscapeDataString(Encode(ring)), AppConstants.GoogleClientId);
            var signedUrl = CryptoHelper.GetSignedUrl(url, AppConstants.GooglePrivateCryptoKey);
            return string.IsNullOrEmpty(signedUrl) ? null : signedUrl;
        }

        /// <summary>
        /// The encoded polyline of WKT points ("longitude latitude"): each coordinate in 1e-5 degrees as the
        /// difference from the previous point, zig-zag signed and written in 5-bit groups.
        /// </summary>
        private static string Encode(string[] points)
        {
            var result = new StringBuilder();
            long previousLatitude = 0, previousLongitude = 0;
            foreach (var point in points)
            {
                var parts = point.Trim().Trim('(', ')').Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2
                    || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude)
                    || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude))
                {
                    continue;
                }

                var lat = (long)Math.Round(latitude * 1e5);
                var lng = (long)Math.Round(longitude * 1e5);
                EncodeValue(result, lat - previousLatitude);
                EncodeValue(result, lng - previousLongitude);
                previousLatitude = lat;
                previousLongitude = lng;
            }

            return result.ToString();
        }

        private static void EncodeValue(StringBuilder result, long value)
        {
            value = value < 0 ? ~(value << 1) : value << 1;
            while (value >= 0x20)
            {
                result.Append((char)((0x20 | (value & 0x1f)) + 63));
                value >>= 5;
            }

            result.Append((char)(value + 63));
        }
    }
}
