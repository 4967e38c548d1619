/*
 * A login body with an email and a password, written under the lowercase keys "email" and
 * "password".
 */
using Newtonsoft.Json;

namespace Apply.Core.Models.RequestModels
{
    public class CognitoLoginRequestModel
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }
    }
}
