/*
 * A key-value preference row holding a text and an optional number.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class PrefMiscModel
    {
        [JsonProperty("uniqueId")]
        public int UniqueId { get; set; }

        /// <summary>
        /// The JSON keys are "theKey", "theText" and "theNumber", bound to the shorter C# names.
        /// </summary>
        [JsonProperty("theKey")]
        public string Key { get; set; }

        [JsonProperty("theText")]
        public string Text { get; set; }

        /// <summary>
        /// Null when the row carries no number.
        /// </summary>
        [JsonProperty("theNumber")]
        public int? Number { get; set; }
    }
}
