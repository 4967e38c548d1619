using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    /// Permissions applied to an applicator, with the vehicle it drives today.
    /// </summary>
    public class ApplicatorPermissionModel
    {
        [JsonProperty("applicatorId")]
        public Guid? ApplicatorId { get; set; }

        [JsonProperty("alias")]
        public string Alias { get; set; }

        [JsonProperty("permissions")]
        public ICollection<string> Permissions { get; set; }

        [JsonProperty("vehicleId")]
        public int? VehicleId { get; set; }

        [JsonProperty("vehicle")]
        public VehicleModel Vehicle { get; set; }
    }
}
