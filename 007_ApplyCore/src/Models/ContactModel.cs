/*
 * JSON shape of a contact whose name, relationship and phone number are unvalidated strings.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class ContactModel
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("relationship")]
        public string Relationship { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }
    }
}
