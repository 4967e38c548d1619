/*
 * Describes one split of a field with its unique id, split number and name, and grower ids for
 * both the field and the split, all bound to JSON keys by JsonProperty.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class FieldSplitModel
    {
        [JsonProperty("uniqueId")]
        public int UniqueId { get; set; }

        [JsonProperty("growerId")]
        public string GrowerId { get; set; }

        [JsonProperty("fieldId")]
        public string FieldId { get; set; }

        [JsonProperty("splitName")]
        public string SplitName { get; set; }

        [JsonProperty("splitNumber")]
        public int SplitNumber { get; set; }

        [JsonProperty("splitGrowerId")]
        public string SplitGrowerId { get; set; }
    }
}
