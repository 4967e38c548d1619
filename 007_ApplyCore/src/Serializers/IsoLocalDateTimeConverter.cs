using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Apply.Core.Serializers
{
    /// <summary>
    /// Reads and writes a date and time as ISO-8601 local time with no offset
    /// ("2020-05-01T13:45:00"); a value that carries an offset or is UTC is turned into local time.
    /// </summary>
    public class IsoLocalDateTimeConverter : JsonConverter
    {
        /// <summary>
        /// The F digits drop trailing zeros, so half a second is written as ":00.5" and a whole
        /// second ends at ":00". The format has no offset.
        /// </summary>
        private const string Format = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFF";

        public override bool CanConvert(Type objectType) =>
            objectType == typeof(DateTime) || objectType == typeof(DateTime?);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            DateTime value;
            // Newtonsoft may already have parsed the token into DateTime or DateTimeOffset,
            // depending on its DateParseHandling, so each shape is handled.
            switch (reader.Value)
            {
                case null:
                case string text when string.IsNullOrWhiteSpace(text):
                    // For a non-nullable target, null or blank text becomes DateTime.MinValue.
                    return objectType == typeof(DateTime) ? default(DateTime) : (DateTime?)null;
                case DateTime dateTime:
                    value = dateTime;
                    break;
                case DateTimeOffset dateTimeOffset:
                    // An offset value goes to UTC first, so ToLocal then converts it with the
                    // device's time zone.
                    value = dateTimeOffset.UtcDateTime;
                    break;
                default:
                    // RoundtripKind keeps a trailing Z as Utc. Text without an offset stays
                    // Unspecified. Unparseable text throws FormatException.
                    value = DateTime.Parse(reader.Value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                    break;
            }

            return ToLocal(value);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            writer.WriteValue(ToLocal((DateTime)value).ToString(Format, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Only Utc values are shifted by the local zone. Unspecified and Local values keep their
        /// clock time and are just relabelled Local.
        /// </summary>
        private static DateTime ToLocal(DateTime value) =>
            value.Kind == DateTimeKind.Utc ? value.ToLocalTime() : DateTime.SpecifyKind(value, DateTimeKind.Local);
    }
}
