/*
 * An applicator's location report, adding the applicator id, a timestamp and an optional job
 * assignment id to the shared position fields.
 */
using Newtonsoft.Json;
using System;

namespace Apply.Core.Models.RequestModels
{
    public class ApplicatorLocationRequestModel : UserLocationBaseRequestModel
    {
        [JsonProperty("applicatorId")]
        public Guid ApplicatorId { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Nullable, so the JSON carries null when no assignment id is set.
        /// </summary>
        [JsonProperty("jobAssignmentId")]
        public Guid? JobAssignmentId { get; set; }
    }
}
