/*
 * Describes one product line of a blend, extending LineItemBaseModel with amounts, pricing, split
 * numbers and mix-file settings. Each member is bound to a JSON key by its Newtonsoft.Json
 * attribute. The copy constructor builds a separate instance from an existing one, property by
 * property.
 */
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public sealed class BlendLineItemModel : LineItemBaseModel
    {
        /// <summary>
        /// Declaring the copy constructor removes the implicit parameterless one. This empty
        /// constructor keeps plain construction available, including Newtonsoft's default object
        /// creation.
        /// </summary>
        public BlendLineItemModel()
        {
        }

        /// <summary>
        /// Copies every property this class declares plus the inherited Product. Any property added
        /// to the class must also be added here, or copies will carry its default value. A null
        /// argument throws NullReferenceException on the first read.
        /// </summary>
        public BlendLineItemModel(BlendLineItemModel blendLineItem)
        {
            Percentage = blendLineItem.Percentage;
            SplitNumber = blendLineItem.SplitNumber;
            AnalysisItem = blendLineItem.AnalysisItem;
            BlendedAmount = blendLineItem.BlendedAmount;
            BlendSplitNumber = blendLineItem.BlendSplitNumber;
            CustomerTotal = blendLineItem.CustomerTotal;
            Delete = blendLineItem.Delete;
            ExtendedCost = blendLineItem.ExtendedCost;
            Extension = blendLineItem.Extension;
            InventoryAmount = blendLineItem.InventoryAmount;
            IsExcludedFromMixFile = blendLineItem.IsExcludedFromMixFile;
            LineItem = blendLineItem.LineItem;
            LotNumber = blendLineItem.LotNumber;
            MixGroup = blendLineItem.MixGroup;
            PricePerUnit = blendLineItem.PricePerUnit;
            Product = blendLineItem.Product;
            Quantity = blendLineItem.Quantity;
            RatePerQuantityUnit = blendLineItem.RatePerQuantityUnit;
            ScaleNumber = blendLineItem.ScaleNumber;
            ShipFromLocationId = blendLineItem.ShipFromLocationId;
            TicketNumber = blendLineItem.TicketNumber;
            UniqueId = blendLineItem.UniqueId;
        }

        [JsonProperty("inventoryAmount")]
        public double InventoryAmount { get; set; }

        /// <summary>
        /// Overrides the base class's LineItem, and the attribute here binds it to the lineItem
        /// key.
        /// </summary>
        [JsonProperty("lineItem")]
        public override int LineItem { get; set; }

        [JsonProperty("ratePerQuantityUnit")]
        public double RatePerQuantityUnit { get; set; }

        [JsonProperty("uniqueId")]
        public int UniqueId { get; set; }

        [JsonProperty("percentage")]
        public double Percentage { get; set; }

        [JsonProperty("mixGroup")]
        public int MixGroup { get; set; }

        /// <summary>
        /// Delete is only a flag carried with the line item; nothing in this class removes anything
        /// when it is true.
        /// </summary>
        [JsonProperty("delete")]
        public bool Delete { get; set; }

        /// <summary>
        /// The C# name IsExcludedFromMixFile is bound to the excludeFromMixFile key, so the two
        /// names differ.
        /// </summary>
        [JsonProperty("excludeFromMixFile")]
        public bool IsExcludedFromMixFile { get; set; }

        [JsonProperty("lotNumber")]
        public string LotNumber { get; set; }

        [JsonProperty("shipFromLocationId")]
        public string ShipFromLocationId { get; set; }

        [JsonProperty("scaleNumber")]
        public int ScaleNumber { get; set; }

        [JsonProperty("blendedAmount")]
        public double BlendedAmount { get; set; }

        [JsonProperty("pricePerUnit")]
        public double PricePerUnit { get; set; }

        [JsonProperty("extension")]
        public double Extension { get; set; }

        [JsonProperty("splitNumber")]
        public int SplitNumber { get; set; }

        [JsonProperty("customerTotal")]
        public double CustomerTotal { get; set; }

        [JsonProperty("analysisItem")]
        public bool AnalysisItem { get; set; }

        [JsonProperty("extendedCost")]
        public double ExtendedCost { get; set; }

        [JsonProperty("ticketNumber")]
        public int TicketNumber { get; set; }

        [JsonProperty("quantity")]
        public double Quantity { get; set; }

        [JsonProperty("blendSplitNumber")]
        public int BlendSplitNumber { get; set; }
    }
}
