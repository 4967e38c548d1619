/*
 * A user location report in the legacy form, adding a numeric record id, a sync flag, an edit time
 * and the user id to the shared position fields.
 */
using Newtonsoft.Json;
using System;

namespace Apply.Core.Models.RequestModels
{
    public class LegacyUserLocationRequestModel : UserLocationBaseRequestModel
    {
        [JsonProperty("userLocationId")]
        public int UserLocationId { get; set; }

        [JsonProperty("isSynced")]
        public bool IsSynced { get; set; }

        [JsonProperty("editDate")]
        public DateTime EditDate { get; set; }

        /// <summary>
        /// Sent under the key "userUUID", not "userId".
        /// </summary>
        [JsonProperty("userUUID")]
        public Guid UserId { get; set; }
    }
}
