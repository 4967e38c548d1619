using Newtonsoft.Json;
using System;

namespace Apply.Core.Models
{
    /// <summary>
    ///     User of Sky.ai
    /// </summary>
    public class UserModel : UserModelBase
    {
        /// <summary>
        /// Id is read from the "sub" claim key. Each subclass chooses its own JSON key for Id.
        /// </summary>
        [JsonProperty("sub")]
        public override Guid Id { get; set; }

        [JsonProperty("legacydb")]
        public string DatabaseId { get; set; }

        /// <summary>
        /// Bound from "drameniaCompanyId" under a shorter C# name.
        /// </summary>
        [JsonProperty("drameniaCompanyId")]
        public Guid CompanyId { get; set; }

        [JsonProperty("features")]
        public object Features { get; set; }
    }
}
