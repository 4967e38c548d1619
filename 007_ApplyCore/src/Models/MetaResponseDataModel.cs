using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Meta data for paginated responses (model).
    /// </summary>
    public class MetaResponseDataModel
    {
        /// <summary>
        /// A missing value deserializes as 0.
        /// </summary>
        [JsonProperty("totalPages")]
        public int TotalPages { get; set; }
    }
}
