/*
 * JSON shape of a drift-watch area, mapped field by field from camel-case names.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    /// Sensitive-crop registry area with its contact, outline and centre.
    /// </summary>
    public class DriftWatchModel
    {
        /// <summary>
        /// Read from the nested "contact" object. Every field is free text, including email and
        /// website.
        /// </summary>
        public class DriftWatchContactModel
        {
            [JsonProperty("firstName")]
            public string FirstName { get; set; }

            [JsonProperty("lastName")]
            public string LastName { get; set; }

            [JsonProperty("company")]
            public string Company { get; set; }

            [JsonProperty("email")]
            public string Email { get; set; }

            [JsonProperty("address")]
            public string Address { get; set; }

            [JsonProperty("website")]
            public string Website { get; set; }
        }

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("crop")]
        public string Crop { get; set; }

        /// <summary>
        /// Nullable, so a missing or null expirationDate stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("expirationDate")]
        public DateTime? ExpirationDate { get; set; }

        [JsonProperty("contact")]
        public DriftWatchContactModel Contact { get; set; }

        /// <summary>
        /// Points that outline the area in order. The list is null if the JSON leaves it out.
        /// </summary>
        [JsonProperty("coordinates")]
        public IList<PointModel> Coordinates { get; set; }

        /// <summary>
        /// Read separately from the JSON, not computed from Coordinates.
        /// </summary>
        [JsonProperty("center")]
        public PointModel Center { get; set; }
    }
}
