/*
 * Describes a device for messaging: the user it belongs to, its device id, its platform and an
 * application id, all read under camelCase keys.
 */
using Newtonsoft.Json;
using System;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Apply Message Device
    /// </summary>
    public class MessageDeviceModel
    {
        /// <summary>
        /// A missing "userId" leaves Guid.Empty.
        /// </summary>
        [JsonProperty("userId")]
        public Guid UserId { get; set; }

        [JsonProperty("deviceId")]
        public string DeviceId { get; set; }

        [JsonProperty("platform")]
        public string Platform { get; set; }

        [JsonProperty("applicationId")]
        public string ApplicationId { get; set; }
    }
}
