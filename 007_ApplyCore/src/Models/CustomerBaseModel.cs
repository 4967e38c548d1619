using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    /// Customer as embedded in tickets, fields and farms: identity and name only.
    /// </summary>
    public class CustomerBaseModel
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("uuid")]
        public Guid Uuid { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }
    }
}
