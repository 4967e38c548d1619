/*
 * A body naming the new primary applicator, sent under the key "ApplicatorUUID".
 */
using Newtonsoft.Json;
using System;

namespace Apply.Core.Models.RequestModels
{
    public class UpdatePrimaryApplicatorRequestModel
    {
        [JsonProperty("ApplicatorUUID")]
        public Guid ApplicatorId { get; set; }
    }
}
