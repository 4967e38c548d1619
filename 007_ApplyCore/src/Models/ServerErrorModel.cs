/*
 * An error body from a server, read from its "message" key.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class ServerErrorModel
    {
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
