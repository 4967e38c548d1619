/*
 * JSON record of one position fix for the applicator named by ApplicatorId: latitude, longitude,
 * heading and the creation time. Each field is mapped to a camel-case JSON name.
 */
using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class ApplicatorPositionModel
    {
        [JsonProperty("applicatorId")]
        public Guid ApplicatorId { get; set; }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("heading")]
        public double Heading { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }
    }
}
