/*
 * Ties a user to a chat message thread through UserId and MessageThreadId, with a display name and
 * creation stamp.
 */
using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class ChatMessageParticipantModel
    {
        [JsonProperty("userId")]
        public Guid UserId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("messageThreadId")]
        public Guid MessageThreadId { get; set; }

        /// <summary>
        /// Nullable, so a missing or null lastReadMessageId deserializes to null rather than
        /// Guid.Empty.
        /// </summary>
        [JsonProperty("lastReadMessageId")]
        public Guid? LastReadMessageId { get; set; }

        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        [JsonProperty("createdBy")]
        public Guid CreatedBy { get; set; }
    }
}
