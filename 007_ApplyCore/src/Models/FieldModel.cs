/*
 * Describes a field: identifiers, area, a WKT geometry string with bounding corner and centre
 * points, owning customer, farm key and field splits, plus a computed DisplayName.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class FieldModel
    {
        [JsonProperty("uuid")]
        public Guid Uuid { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("recordNumber")]
        public int RecordNumber { get; set; }

        [JsonProperty("dateTested")]
        public DateTime DateTested { get; set; }

        [JsonProperty("lastModifiedDate")]
        public DateTime LastModifiedDate { get; set; }

        [JsonProperty("farmKey")]
        public int? FarmKey { get; set; }

        [JsonProperty("area")]
        public double Area { get; set; }

        [JsonProperty("wkt")]
        public string Wkt { get; set; }

        [JsonProperty("topLeft")]
        public PointModel TopLeft { get; set; }

        [JsonProperty("bottomRight")]
        public PointModel BottomRight { get; set; }

        [JsonProperty("center")]
        public PointModel Center { get; set; }

        [JsonProperty("locationId")]
        public string LocationId { get; set; }

        [JsonProperty("customer")]
        public CustomerBaseModel Customer { get; set; }

        [JsonProperty("fieldSplits")]
        public IList<FieldSplitModel> FieldSplits { get; set; }

        /// <summary>
        /// Falls back to Id when Description is null, empty or whitespace. For example, Description
        /// "North 40" gives "North 40", while Description "  " with Id "F12" gives "F12". It has no
        /// setter, so deserialization never fills it.
        /// </summary>
        public string DisplayName => string.IsNullOrWhiteSpace(Description) ? Id : Description;
    }
}
