/*
 * A user's permissions from JSON: the user's Guid and a list of named permissions, each tied to
 * zero or more group names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Sky user permission.
    /// </summary>
    public class UserPermissionModel
    {
        [JsonProperty("permissions")]
        public IList<PermissionModel> Permissions { get; set; }

        [JsonProperty("skyUserGuid")]
        public Guid SkyUserGuid { get; set; }

        /// <summary>
        /// Sky permision model
        /// </summary>
        public class PermissionModel
        {
            /// <summary>
            /// The JSON key "permission" binds to Name.
            /// </summary>
            [JsonProperty("permission")]
            public string Name { get; set; }

            /// <summary>
            /// Null when "groups" is absent.
            /// </summary>
            [JsonProperty("groups")]
            public IList<string> Groups { get; set; }
        }
    }
}
