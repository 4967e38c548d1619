using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    /// File attached to a chat message; Key names the uploaded file in the attachment store.
    /// </summary>
    public class ChatAttachmentModel
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("createdBy")]
        public Guid CreatedBy { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }
    }
}
