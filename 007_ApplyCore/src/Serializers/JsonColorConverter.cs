/*
 * Maps between a System.Drawing color and hex text, reading with int.Parse and writing with X2
 * formatting.
 */
using System;
using System.Drawing;
using System.Globalization;
using Newtonsoft.Json;

namespace Apply.Core.Serializers
{
    /// <summary>
    /// Reads and writes a color as a hex string, "#RRGGBB" or "#AARRGGBB"; null or an empty string
    /// is no color.
    /// </summary>
    public class JsonColorConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) =>
            objectType == typeof(Color) || objectType == typeof(Color?);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Trimming before removing the '#' lets " #FF0000" read the same as "FF0000".
            var text = reader.Value?.ToString()?.Trim().TrimStart('#');
            if (string.IsNullOrEmpty(text))
            {
                return objectType == typeof(Color) ? Color.Empty : (Color?)null;
            }

            // Text that is not hex throws FormatException. Eight digits with a high first digit
            // parse to a negative int, which FromArgb still accepts.
            var argb = int.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            // Six or fewer digits are made opaque: "FF0000" becomes 0xFFFF0000, red. "F00" becomes
            // 0xFF000F00, not red.
            return Color.FromArgb(text.Length <= 6 ? unchecked((int)0xFF000000) | argb : argb);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            var color = (Color)value;
            // An opaque color is written as six digits and any other as eight, so "#80FF0000"
            // round-trips.
            writer.WriteValue(color.A == 255
                ? $"#{color.R:X2}{color.G:X2}{color.B:X2}"
                : $"#{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}");
        }
    }
}
