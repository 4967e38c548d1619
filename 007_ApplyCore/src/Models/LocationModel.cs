/*
 * A location record from JSON, with a string uuid, an integer uniqueId, a location code and a
 * name.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Sky location.
    /// </summary>
    public class LocationModel
    {
        /// <summary>
        /// Kept as a string, unlike the Guid Uuid in ProductBaseModel, so no Guid parsing happens
        /// for this key.
        /// </summary>
        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        [JsonProperty("uniqueId")]
        public int UniqueId { get; set; }

        [JsonProperty("locationId")]
        public string LocationId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
