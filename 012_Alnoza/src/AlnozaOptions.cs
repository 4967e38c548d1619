/*
 * Defines the options that GetInterfaceUrl serializes to JSON; the JsonProperty attributes fix the
 * lowercase key names used in that JSON.
 */
namespace Alnoza
{
    using Newtonsoft.Json;

    public struct AlnozaOptions
    {
        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        [JsonProperty("user")]
        public AlnozaUser User { get; set; }

        [JsonProperty("showWidget")]
        public bool IsShowWidget { get; set; }

        /// <summary>
        /// No string enum converter is applied, so this serializes as its number; for example
        /// TOP_LEFT becomes "position":2.
        /// </summary>
        [JsonProperty("position")]
        public AlnozaWidgetPosition Position { get; set; }

        [JsonProperty("width")]
        public int Width { get; set; }

        [JsonProperty("height")]
        public int Height { get; set; }

        /// <summary>
        /// Parameter order differs from property order: user comes first and uuid second.
        /// </summary>
        public AlnozaOptions(AlnozaUser user, string uuid, bool showWidget, AlnozaWidgetPosition position, int widgetWidth, int widgetHeight)
        {
            this.Uuid = uuid;
            this.User = user;
            this.IsShowWidget = showWidget;
            this.Position = position;
            this.Width = widgetWidth;
            this.Height = widgetHeight;
        }
    }

    public struct AlnozaUser
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// In a default AlnozaUser both fields are null, and they serialize as null email and name.
        /// </summary>
        public AlnozaUser(string email, string name)
        {
            this.Email = email;
            this.Name = name;
        }
    }

    public enum AlnozaWidgetPosition
    {
        BOTTOM_LEFT=0, BOTTOM_RIGHT=1, TOP_LEFT=2, TOP_RIGHT=3
    }
}
