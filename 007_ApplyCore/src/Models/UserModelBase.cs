/*
 * A base user with a name; subclasses supply Id and its JSON key, such as "sub".
 */
using Newtonsoft.Json;
using System;

namespace Apply.Core.Models
{
    public abstract class UserModelBase
    {
        public abstract Guid Id
        {
            get; set;
        }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
