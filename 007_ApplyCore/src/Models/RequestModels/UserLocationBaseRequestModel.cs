/*
 * The fields shared by location reports: company id, longitude, latitude and heading, extended by
 * the applicator and legacy user forms.
 */
using Newtonsoft.Json;
using System;

namespace Apply.Core.Models.RequestModels
{

    public abstract class UserLocationBaseRequestModel
    {
        [JsonProperty("companyId")]
        public Guid CompanyId { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("heading")]
        public double Heading { get; set; }
    }
}
