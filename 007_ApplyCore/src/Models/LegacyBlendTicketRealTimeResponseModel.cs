/*
 * The reply to a blend-ticket update: a success flag, a message and an error message, and an echo
 * of the request holding the ticket as untyped JSON and the completed field id.
 */
using Newtonsoft.Json;
using System;

namespace Apply.Core.Models
{
    public class LegacyBlendTicketRealTimeResponseModel
    {
        [JsonProperty("isSuccess")]
        public bool IsSuccess
        {
            get; set;
        }

        [JsonProperty("message")]
        public string Message
        {
            get; set;
        }

        [JsonProperty("errorMessage")]
        public string ErrorMessage
        {
            get; set;
        }

        [JsonProperty("request")]
        public UpdateBlendTicketRequest Request
        {
            get; set;
        }

        public class UpdateBlendTicketRequest
        {
            /// <summary>
            /// Typed as object, so a JSON object here becomes a Json.NET JObject rather than a
            /// ticket class, and readers must convert it themselves.
            /// </summary>
            [JsonProperty("blendTicket")]
            public object BlendTicket { get; set; }

            [JsonProperty("completedFieldId")]
            public Guid CompletedFieldId { get; set; }
        }
    }
}
