/*
 * Represents one chat message within a thread, holding its text, source, attachments and author
 * id, each mapped to JSON by JsonProperty.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class ChatMessageModel
    {
        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("messageThreadId")]
        public Guid MessageThreadId { get; set; }

        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        [JsonProperty("createdBy")]
        public Guid CreatedBy { get; set; }

        [JsonProperty("attachments")]
        public IList<ChatAttachmentModel> Attachments { get; set; }

        /// <summary>
        /// SentAt is a DateTimeOffset and so keeps the sender's offset, whereas CreatedAt is a
        /// plain DateTime.
        /// </summary>
        [JsonProperty("sentAt")]
        public DateTimeOffset SentAt { get; set; }
    }
}
