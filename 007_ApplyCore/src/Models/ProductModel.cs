/*
 * The full product record, which adds to ProductBaseModel a location code and name, a
 * restricted-use flag, physical and cost figures, and twenty-four price levels. Optional figures
 * are nullable, so an absent value stays null. The price levels are plain doubles and default to 0
 * when missing.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    /// <summary>
    ///     Product (chemical) from Sky.
    /// </summary>
    public class ProductModel : ProductBaseModel
    {
        /// <summary>
        /// Read from JSON separately from the inherited Location object, so the two can hold
        /// different values.
        /// </summary>
        [JsonProperty("locationId")]
        public string LocationId { get; set; }

        [JsonProperty("locationName")]
        public string LocationName { get; set; }

        /// <summary>
        /// A missing "federallyRestricted" reads as false.
        /// </summary>
        [JsonProperty("federallyRestricted")]
        public bool FederallyRestricted { get; set; }

        /// <summary>
        /// This and the following density, package size, stock, weight and cost figures are
        /// nullable, so a missing value can be told apart from a real zero.
        /// </summary>
        [JsonProperty("recommendedRatePerAcre")]
        public double? RecommendedRatePerAcre { get; set; }

        [JsonProperty("density")]
        public double? Density { get; set; }

        [JsonProperty("packageSize")]
        public double? PackageSize { get; set; }

        [JsonProperty("amountOnHand")]
        public double? AmountOnHand { get; set; }

        [JsonProperty("unitWeight")]
        public double? UnitWeight { get; set; }

        [JsonProperty("replacementCost")]
        public double? ReplacementCost { get; set; }

        /// <summary>
        /// Bound to the key "list"; it holds a single number, not a collection.
        /// </summary>
        [JsonProperty("list")]
        public double? List { get; set; }

        /// <summary>
        /// The twenty-four price levels are not nullable, so a level with no price cannot be told
        /// apart from a price of zero.
        /// </summary>
        [JsonProperty("priceLevel1")]
        public double PriceLevel1 { get; set; }

        [JsonProperty("priceLevel2")]
        public double PriceLevel2 { get; set; }

        [JsonProperty("priceLevel3")]
        public double PriceLevel3 { get; set; }

        [JsonProperty("priceLevel4")]
        public double PriceLevel4 { get; set; }

        [JsonProperty("priceLevel5")]
        public double PriceLevel5 { get; set; }

        [JsonProperty("priceLevel6")]
        public double PriceLevel6 { get; set; }

        [JsonProperty("priceLevel7")]
        public double PriceLevel7 { get; set; }

        [JsonProperty("priceLevel8")]
        public double PriceLevel8 { get; set; }

        [JsonProperty("priceLevel9")]
        public double PriceLevel9 { get; set; }

        [JsonProperty("priceLevel10")]
        public double PriceLevel10 { get; set; }

        [JsonProperty("priceLevel11")]
        public double PriceLevel11 { get; set; }

        [JsonProperty("priceLevel12")]
        public double PriceLevel12 { get; set; }

        [JsonProperty("priceLevel13")]
        public double PriceLevel13 { get; set; }

        [JsonProperty("priceLevel14")]
        public double PriceLevel14 { get; set; }

        [JsonProperty("priceLevel15")]
        public double PriceLevel15 { get; set; }

        [JsonProperty("priceLevel16")]
        public double PriceLevel16 { get; set; }

        [JsonProperty("priceLevel17")]
        public double PriceLevel17 { get; set; }

        [JsonProperty("priceLevel18")]
        public double PriceLevel18 { get; set; }

        [JsonProperty("priceLevel19")]
        public double PriceLevel19 { get; set; }

        [JsonProperty("priceLevel20")]
        public double PriceLevel20 { get; set; }

        [JsonProperty("priceLevel21")]
        public double PriceLevel21 { get; set; }

        [JsonProperty("priceLevel22")]
        public double PriceLevel22 { get; set; }

        [JsonProperty("priceLevel23")]
        public double PriceLevel23 { get; set; }

        [JsonProperty("priceLevel24")]
        public double PriceLevel24 { get; set; }

        [JsonProperty("averageCost")]
        public double? AverageCost { get; set; }

        /// <summary>
        /// Binds only to the key "lastPurchasCost", spelled exactly that way; the property name
        /// plays no part in matching.
        /// </summary>
        [JsonProperty("lastPurchasCost")]
        public double? LastPurchaseCost { get; set; }

        /// <summary>
        /// Nullable like the other cost figures, so an absent value shows as null.
        /// </summary>
        [JsonProperty("estimatedAverageCost")]
        public double? EstimatedAverageCost { get; set; }
    }
}
