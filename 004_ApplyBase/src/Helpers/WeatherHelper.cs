/*
 * Builds a weather radar tile image URL from tile numbers, zoom and a time. The time is snapped to
 * a five-minute slice, so requests within one slice share the same time value.
 */
using System;

namespace Apply.Base.Helpers
{
    public static class WeatherHelper
    {
        private static long GetNearestTimeSlice(DateTime dateTime)
        {
            // GetValueOrDefault turns a null Unix time conversion into 0.
            return DateTimeHelper.ConvertDateTimeToUnixTime(
                    DateTimeHelper.RoundToNearestTimeSpan(dateTime, TimeSpan.FromMinutes(5)), false)
                .GetValueOrDefault();
        }

        public static string GetWeatherTileUrl(int x, int y, int zoom, DateTime? dateTime = null)
        {
            return string.Format("https://weather-api.example/prod/weather/radar/image?latitude={0}&longitude={1}&zoom={2}&time={3}", x, y, zoom, GetNearestTimeSlice(dateTime ?? DateTime.Now));
        }
    }
}
