/*
 * The navigation links of a paged response. Each link is a plain string read from JSON, and it
 * stays null when its key is absent.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Links data for pagination.
    /// </summary>
    public class LinksMetaDataModel
    {
        [JsonProperty("prev")]
        public string Prev { get; set; }

        [JsonProperty("next")]
        public string Next { get; set; }

        [JsonProperty("last")]
        public string Last { get; set; }

        [JsonProperty("self")]
        public string Self { get; set; }

        [JsonProperty("first")]
        public string First { get; set; }
    }
}
