/*
 * Aggregates a chat thread: its title, module and company, with nested lists of messages, metadata
 * entries and participants that reuse the chat models defined alongside it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class ChatMessageThreadModel
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("module")]
        public string Module { get; set; }

        [JsonProperty("companyId")]
        public Guid CompanyId { get; set; }

        /// <summary>
        /// The three lists have no initializer and stay null when their keys are absent from the
        /// JSON.
        /// </summary>
        [JsonProperty("messages")]
        public IList<ChatMessageModel> Messages { get; set; }

        [JsonProperty("metadatas")]
        public IList<ChatMessageMetadataModel> Metadatas { get; set; }

        [JsonProperty("participants")]
        public IList<ChatMessageParticipantModel> Participants { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        [JsonProperty("createdBy")]
        public Guid CreatedBy { get; set; }
    }
}
