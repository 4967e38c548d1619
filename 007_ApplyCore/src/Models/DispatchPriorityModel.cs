/*
 * Describes one dispatch priority level for a company: its number, label, description and a swatch
 * string, each bound to a JSON key.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class DispatchPriorityModel
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("companyId")]
        public string CompanyId { get; set; }

        [JsonProperty("number")]
        public int Number { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("swatch")]
        public string Swatch { get; set; }
    }
}
