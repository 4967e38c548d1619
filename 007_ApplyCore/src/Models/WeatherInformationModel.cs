/*
 * A weather reading from JSON, with whole-number temperature, wind speed and humidity plus a wind
 * direction string, and value equality over all four.
 */
using Newtonsoft.Json;
using System;

namespace Apply.Core.Models
{
    /// <summary>
    /// All values have exact names to what we get from Sky
    /// </summary>
    public class WeatherInformationModel : IEquatable<WeatherInformationModel>
    {
        [JsonProperty("temperature")]
        public int Temperature { get; set; }

        [JsonProperty("windSpeed")]
        public int WindSpeed { get; set; }

        [JsonProperty("windDirection")]
        public string WindDirection { get; set; }

        [JsonProperty("humidity")]
        public int Humidity { get; set; }

        /// <summary>
        /// A null other gives false: the lifted comparison of Temperature with null fails, and
        /// &amp;&amp; stops before other is read again.
        /// </summary>
        public bool Equals(WeatherInformationModel other) =>
            Temperature == other?.Temperature &&
            WindSpeed == other.WindSpeed &&
            WindDirection == other.WindDirection &&
            Humidity == other.Humidity;
    }
}
