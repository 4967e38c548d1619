/*
 * Groups one blend split: its number, quote type, three split percentages, the customer and its
 * line items, all bound to JSON keys by Newtonsoft.Json attributes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class BlendSplitModel
    {
        [JsonProperty("quoteType")]
        public string QuoteType { get; set; }

        [JsonProperty("splitNumber")]
        public int SplitNumber { get; set; }

        [JsonProperty("splitPercent1")]
        public double SplitPercent1 { get; set; }

        [JsonProperty("splitPercent2")]
        public double SplitPercent2 { get; set; }

        [JsonProperty("splitPercent3")]
        public double SplitPercent3 { get; set; }

        [JsonProperty("customer")]
        public CustomerBaseModel Customer { get; set; }

        /// <summary>
        /// Left null rather than an empty list when the key is absent, so callers must check before
        /// enumerating.
        /// </summary>
        [JsonProperty("blendLineItems")]
        public IList<BlendLineItemModel> BlendLineItems { get; set; }
    }
}
