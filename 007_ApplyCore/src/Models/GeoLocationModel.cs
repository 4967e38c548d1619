/*
 * The JSON shape of a field's geolocation: its bounding corners, center and entrances, its
 * geometry string, and the customer, location and address it belongs to.
 */
using Apply.Core.Enumerations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Apply.Core.Models
{
    public class GeoLocationModel
    {
        [JsonProperty("entrances")]
        public IList<EntranceModel> Entrances { get; set; }

        [JsonProperty("bottomRight")]
        public PointModel BottomRight { get; set; }

        [JsonProperty("center")]
        public PointModel Center { get; set; }

        /// <summary>
        /// The key is "CustomerId" with a capital C, unlike the camelCase keys around it; Json.NET
        /// matches it case-insensitively on read but writes this exact casing.
        /// </summary>
        [JsonProperty("CustomerId")]
        public string CustomerId { get; set; }

        /// <summary>
        /// The JSON key "fieldUUID" binds to FieldId. A missing key leaves Guid.Empty, and a value
        /// that is not a Guid makes deserialization fail.
        /// </summary>
        [JsonProperty("fieldUUID")]
        public Guid FieldId { get; set; }

        [JsonProperty("fromEntity")]
        public GeoLocationOrigin FromEntity { get; set; }

        [JsonProperty("locationId")]
        public string LocationId { get; set; }

        [JsonProperty("shipToAddress")]
        public string ShipToAddress { get; set; }

        [JsonProperty("topLeft")]
        public PointModel TopLeft { get; set; }

        [JsonProperty("wkt")]
        public string Wkt { get; set; }
    }
}
