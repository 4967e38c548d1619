/*
 * A vehicle record from JSON with a display name, a string vehicle id and an integer unique id.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Sky vehicle.
    /// </summary>
    public class VehicleModel
    {
        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("vehicleId")]
        public string VehicleId { get; set; }

        [JsonProperty("uniqueId")]
        public int UniqueId { get; set; }
    }
}
