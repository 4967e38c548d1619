/*
 * Describes a farm with a nullable integer key, string id and uuid, description, last-modified
 * stamp and owning customer summary.
 */
using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class FarmModel
    {
        /// <summary>
        /// Key is nullable, so a missing key yields null rather than zero.
        /// </summary>
        [JsonProperty("key")]
        public int? Key { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("lastModifiedDate")]
        public DateTime LastModifiedDate { get; set; }

        [JsonProperty("customer")]
        public CustomerBaseModel Customer { get; set; }
    }
}
