/*
 * Describes a crop chemistry location as a PointModel with owner contact details, notes and an
 * expiration date, tied to its crop chemistry record by an integer id.
 */
using System;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class CropChemistryLocationModel
    {
        /// <summary>
        /// The string Id is read from cropChemistryLocationId, while CropChemistryId is a separate
        /// int key.
        /// </summary>
        [JsonProperty("cropChemistryLocationId")]
        public string Id { get; set; }

        [JsonProperty("isEditable")]
        public bool IsEditable { get; set; }

        [JsonProperty("cropChemistryId")]
        public int CropChemistryId { get; set; }

        [JsonProperty("location")]
        public PointModel Location { get; set; }

        [JsonProperty("ownerName")]
        public string OwnerName { get; set; }

        [JsonProperty("ownerPhoneNumber")]
        public string OwnerPhoneNumber { get; set; }

        [JsonProperty("notes")]
        public string Notes { get; set; }

        [JsonProperty("expirationDate")]
        public DateTime ExpirationDate { get; set; }
    }
}
