/*
 * The result of asking for an upload URL: the storage key, the URL itself and the request it
 * answers.
 */
using Apply.Core.Models.RequestModels;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class PreSignedPutUrlModel
    {
        /// <summary>
        ///     Sky.ai key
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// The request's Attachment is marked JsonIgnore, so only its title, content type and
        /// request id travel in JSON.
        /// </summary>
        [JsonProperty("request")]
        public GeneratePreSignedUrlRequestModel Request { get; set; }
    }
}
