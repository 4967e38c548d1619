/*
 * JSON shape of an applicator reduced to its id and name.
 */
using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class ApplicatorBaseModel
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
