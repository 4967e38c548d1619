/*
 * Validation error text that takes either "message" or "errorMessage" from JSON and stores both in
 * Message.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class ValidationErrorModel
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("errorMessage")]
        public string ErrorMessage
        {
            private get => Message;
            // Both setters write the same value, so when a reply carries both keys, the last one
            // read wins.
            set => Message = value;
        }
    }
}
