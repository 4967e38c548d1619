/*
 * A latitude/longitude pair under the keys "latitude" and "longitude"; a missing key leaves 0.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class PointModel
    {
        [JsonProperty("latitude")]
        public double Latitude
        {
            get;
            set;
        }

        [JsonProperty("longitude")]
        public double Longitude
        {
            get;
            set;
        }
    }
}
