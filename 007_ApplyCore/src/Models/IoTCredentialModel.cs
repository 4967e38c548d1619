/*
 * A credential set read from JSON: endpoint, region, and an access key with its matching secret
 * key.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class IoTCredentialModel
    {
        /// <summary>
        /// The JSON key is "iotEndpoint", although the property is named Endpoint.
        /// </summary>
        [JsonProperty("iotEndpoint")]
        public string Endpoint
        {
            get; set;
        }

        [JsonProperty("region")]
        public string Region
        {
            get; set;
        }

        [JsonProperty("accessKey")]
        public string AccessKey
        {
            get; set;
        }

        [JsonProperty("secretKey")]
        public string SecretKey
        {
            get; set;
        }
    }
}
