/*
 * Converts between strings, DateTime, TimeSpan and Unix seconds. All string parsing goes through
 * ConvertToDateTime, which tries one exact format with the invariant culture and then a general
 * parse with the current culture; the time and date parsers build on it and keep only the time of
 * day or the date part. Formatting a TimeSpan first checks the format against a small character
 * whitelist.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Apply.Base.Helpers
{
  public static class DateTimeHelper
    {
        /// <summary>
        /// The Unix epoch in UTC, subtracted from a UTC instant to get Unix seconds.
        /// </summary>
        private static readonly DateTime EpochDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// The only characters a custom time format may contain, so date parts such as 'd' or 'y'
        /// are rejected.
        /// </summary>
        private static readonly char[] ValidTimeFormatCharacters = new[] { 'h', 'H', 'm', 's', 't', ':', ' ' };
        /// <summary>
        /// Base date with Local kind; ToServerTime adds a time of day to it.
        /// </summary>
        private static readonly DateTime SqlDateTime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Local);

        private static bool IsValidTimeFormat(string timeFormat)
        {
            // A null, empty or all-space format is invalid, so ConvertTimeSpanToString throws for
            // it.
            return !string.IsNullOrWhiteSpace(timeFormat) && timeFormat.ToCharArray().All(c => ValidTimeFormatCharacters.Any(y => y == c));
        }

        private static string ForceDoubleCharacter(string value)
        {
            // Doubles one-character pattern segments, e.g. "M" becomes "MM"; null and longer
            // segments pass through unchanged.
            return value?.Length == 1 ? value + value : value;
        }

        /// <summary>
        /// Returns null for blank input or when neither parse succeeds, so callers never see a
        /// parse exception from bad text.
        /// </summary>
        public static DateTime? ConvertToDateTime(string input, string datetimeFormat)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }

            if (DateTime.TryParseExact(input, datetimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result))
            {
                return result;
            }

            // This fallback uses the current culture and any recognisable layout, so input not
            // matching datetimeFormat can still succeed.
            if (DateTime.TryParse(input, out result))
            {
                return result;
            }

            return null;
        }

        public static long? ConvertDateTimeToUnixTime(DateTimeOffset? date, bool isDataRequiredInMilliSeconds = false)
        {
            // UtcDateTime normalises the offset first; seconds are rounded to a whole number
            // before scaling, e.g. 1.6 s becomes 2 and then 2000 with the millisecond flag.
            return date == null ? (long?) null : Convert.ToInt64((date.Value.UtcDateTime - EpochDateTime).TotalSeconds) * (isDataRequiredInMilliSeconds ? 1000 : 1);
        }

        public static TimeSpan ConvertStringToTimeSpan(string timeString)
        {
            // The fallback is the current local time of day, so unparsable text yields "now".
            return ConvertStringToTimeSpan(timeString, DateTime.Now.TimeOfDay);
        }

        public static TimeSpan ConvertStringToTimeSpan(this string timeString, TimeSpan defaultValue)
        {
            // For example, "02:30 PM" gives 14:30; blank or unparsable text gives defaultValue.
            return string.IsNullOrWhiteSpace(timeString) ? defaultValue : ConvertToDateTime(timeString, "hh:mm tt")?.TimeOfDay ?? defaultValue;
        }

        public static DateTime? ConvertStringToDate(string input)
        {
            return ConvertToDateTime(input, "MM/dd/yyyy")?.Date;
        }

        /// <summary>
        /// Splits the culture's short date pattern on its separator and doubles single letters,
        /// e.g. "M/d/yyyy" becomes "MM/dd/yyyy"; a null or blank pattern gives "MM/dd/yyyy".
        /// </summary>
        public static string GetDoubleCharacterShortDateFormat(DateTimeFormatInfo dateTimeFormat)
        {
            return string.IsNullOrWhiteSpace(dateTimeFormat?.ShortDatePattern) ? 
                "MM/dd/yyyy" : 
                string.Join(dateTimeFormat.DateSeparator, dateTimeFormat.ShortDatePattern.Split(new[] { 
                    dateTimeFormat.DateSeparator }, StringSplitOptions.RemoveEmptyEntries).Select(ForceDoubleCharacter));
        }

        public static string ConvertTimeSpanToString(TimeSpan timespan, string timeFormat = "hh:mm tt")
        {
            if (!IsValidTimeFormat(timeFormat))
            {
                throw new FormatException($"Given format {timeFormat} is not a valid time format");
            }
            
            // The span is added to today's midnight, so a span of 25 hours prints as 01:00; the
            // AM/PM designator comes from the current culture.
            return DateTime.Today.Add(timespan).ToString(timeFormat);
        }

        /// <summary>
        /// roundTo must be positive; a zero span throws DivideByZeroException in the tick division.
        /// </summary>
        public static DateTime RoundToNearestTimeSpan(DateTime input, TimeSpan roundTo)
        {
            // Rounds to the nearest multiple, halves going up, e.g. 10:07 with 5 minutes gives
            // 10:05 and 10:08 gives 10:10.
            return new DateTime((input.Ticks + roundTo.Ticks / 2) / roundTo.Ticks * roundTo.Ticks, input.Kind); 
        }

        /// <summary>
        /// Converts TimeSpan into DateTime based on the SQL base date
        /// </summary>
        public static DateTime ToServerTime(this TimeSpan timeSpan)
        {
            // For example, 2:30 gives 1900-01-01 02:30 with Local kind.
            return SqlDateTime.Add(timeSpan);
        }

        public static TimeSpan ToNearestSecond(this TimeSpan ts)
        {
            // The cast truncates toward zero, e.g. 90.9 seconds gives 90 seconds.
            return TimeSpan.FromSeconds((int) ts.TotalSeconds );
        }

        public static TimeSpan ToNearestMinute(this TimeSpan ts)
        {
            // Also truncates, e.g. 2 minutes 59 seconds gives 2 minutes.
            return TimeSpan.FromMinutes((int)ts.TotalMinutes);
        }
    }
}
