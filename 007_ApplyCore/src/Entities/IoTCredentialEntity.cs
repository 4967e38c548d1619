/*
 * Holds an endpoint, region and access key pair for an IoT connection.
 */
namespace Apply.Core.Entities
{
    public class IoTCredentialEntity
    {
        public string Endpoint { get; set; }
        public string Region { get; set; }
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }
    }
}
