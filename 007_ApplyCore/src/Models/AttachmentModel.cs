/*
 * JSON shape of a named attachment reached through a URL string.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class AttachmentModel
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
