/*
 * Extends UserModelBase, overriding Id only to read it from the key skyUserId, and adds an active
 * flag.
 */
using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class DispatcherModel : UserModelBase
    {
        [JsonProperty("skyUserId")]
        public override Guid Id { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }
}
