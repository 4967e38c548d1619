using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    /// Applicator as listed by the server; Icon is the address of its vehicle icon, which names the
    /// vehicle type and colour.
    /// </summary>
    public class ApplicatorModel
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("alias")]
        public string Alias { get; set; }

        [JsonProperty("icon")]
        public string Icon { get; set; }
    }
}
