/*
 * Holds one key/value string pair attached to a chat message thread, linked back by
 * MessageThreadId, together with its own id and creation stamp, each bound to a JSON key.
 */
using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class ChatMessageMetadataModel
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }

        [JsonProperty("messageThreadId")]
        public Guid MessageThreadId { get; set; }

        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        [JsonProperty("createdBy")]
        public Guid CreatedBy { get; set; }
    }
}
