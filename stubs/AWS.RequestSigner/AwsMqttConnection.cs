// Stand-in for the AWS IoT request signer (AWS.RequestSigner, not served here): AwsMqttConnection.SignRequestUrl, written
// from the app's caller. It computes a Signature Version 4 pre-signed WebSocket address for the IoT MQTT endpoint.
namespace AWS.RequestSigner
{
    using System;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Text;

    public class AwsMqttConnection
    {
        private const string Service = "iotdevicegateway";
        private const string Algorithm = "AWS4-HMAC-SHA256";

        /// <summary>The endpoint's host (and port); a leading "ws://" or "wss://" picks the scheme, "wss://" otherwise.</summary>
        public string Host { get; set; }

        public string Region { get; set; }

        public string AccessKey { get; set; }

        public string SecretKey { get; set; }

        /// <summary>
        /// The address wss://host/mqtt with the query that signs it: the canonical GET request of /mqtt with the
        /// host header, hashed into the string to sign and signed with the key derived from the secret, date, region
        /// and service.
        /// </summary>
        public string SignRequestUrl()
        {
            string scheme = "wss://";
            string host = Host;
            int schemeEnd = host.IndexOf("://", StringComparison.Ordinal);
            if (schemeEnd >= 0)
            {
                scheme = host.Substring(0, schemeEnd + 3);
                host = host.Substring(schemeEnd + 3);
            }

            DateTime now = DateTime.UtcNow;
            string amzDate = now.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
            string dateStamp = now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            string scope = $"{dateStamp}/{Region}/{Service}/aws4_request";

            string query = $"X-Amz-Algorithm={Algorithm}"
                + $"&X-Amz-Credential={Uri.EscapeDataString(AccessKey + "/" + scope)}"
                + $"&X-Amz-Date={amzDate}"
                + "&X-Amz-Expires=86400"
                + "&X-Amz-SignedHeaders=host";
            string canonicalRequest = $"GET\n/mqtt\n{query}\nhost:{host}\n\nhost\n{Hex(SHA256.HashData(Array.Empty<byte>()))}";
            string stringToSign = $"{Algorithm}\n{amzDate}\n{scope}\n{Hex(SHA256.HashData(Encoding.UTF8.GetBytes(canonicalRequest)))}";

            byte[] key = Encoding.UTF8.GetBytes("AWS4" + SecretKey);
            foreach (string part in new[] { dateStamp, Region, Service, "aws4_request" })
            {
                key = HMACSHA256.HashData(key, Encoding.UTF8.GetBytes(part));
            }

            string signature = Hex(HMACSHA256.HashData(key, Encoding.UTF8.GetBytes(stringToSign)));
            return $"{scheme}{host}/mqtt?{query}&X-Amz-Signature={signature}";
        }

        private static string Hex(byte[] bytes)
        {
            return Convert.ToHexString(bytes).ToLowerInvariant();
        }
    }
}
