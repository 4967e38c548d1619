using Apply.Core.Entities;
using Newtonsoft.Json;
using System;

namespace Apply.Core.Models.RequestModels
{
    /// <summary>
    ///     Sky.ai pre-signed URL request.
    /// </summary>
    public class GeneratePreSignedUrlRequestModel
    {
        /// <summary>
        /// Only the title, content type and requestId are serialized.
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("contentType")]
        public string ContentType { get; set; }

        [JsonProperty("requestId")]
        public Guid RequestId { get; set; }

        /// <summary>
        /// Attachment info for Apply
        /// </summary>
        [JsonIgnore]
        public SkyAttachmentEntity Attachment { get; set; }
    }
}
