/*
 * A token reply with snake_case keys: the access token, its lifetime and the token type.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Sky login
    /// </summary>
    public class LoginModel
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// The raw integer from "expires_in"; no expiry time is computed here.
        /// </summary>
        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }
    }
}
