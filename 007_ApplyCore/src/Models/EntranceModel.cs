using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    /// Named way into a field.
    /// </summary>
    public class EntranceModel
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("location")]
        public PointModel Location { get; set; }
    }
}
