/*
 * One patch operation: its kind, the target path and the new value, written under the keys op,
 * path and value.
 */
using Apply.Core.Enumerations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Model for a patch document operation.
    /// </summary>
    public class PatchDocumentModel
    {
        /// <summary>
        /// StringEnumConverter writes the enum member's name instead of its number and reads names
        /// back.
        /// </summary>
        [JsonProperty("op")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PatchOperation Operation { get; set; }

        [JsonProperty("path")]
        public string PropertyName { get; set; }

        [JsonProperty("value")]
        public object PropertyValue { get; set; }
    }
}
