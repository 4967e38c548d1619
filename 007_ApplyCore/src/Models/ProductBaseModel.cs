/*
 * The product fields shared by all product records, read from JSON. They cover ids and department,
 * the units for inventory, packages, billing, blending and rates, two conversion factors and the
 * product's location. ProductModel extends this class, and LineItemBaseModel refers to it.
 */
using Newtonsoft.Json;
using System;

namespace Apply.Core.Models
{
    public class ProductBaseModel
    {
        [JsonProperty("uniqueId")]
        public int UniqueId { get; set; }

        /// <summary>
        /// A Guid here, unlike the string uuid in LocationModel, so a malformed value makes
        /// deserialization fail.
        /// </summary>
        [JsonProperty("uuid")]
        public Guid Uuid { get; set; }

        [JsonProperty("productId")]
        public string ProductId { get; set; }

        [JsonProperty("productName")]
        public string ProductName { get; set; }

        [JsonProperty("departmentId")]
        public string DepartmentId { get; set; }

        [JsonProperty("departmentName")]
        public string DepartmentName { get; set; }

        [JsonProperty("inventoryUnits")]
        public string InventoryUnits { get; set; }

        [JsonProperty("packageUnits")]
        public string PackageUnits { get; set; }

        /// <summary>
        /// Not nullable, so a missing value becomes 0.
        /// </summary>
        [JsonProperty("billingDivisor")]
        public double BillingDivisor { get; set; }

        [JsonProperty("billingUnit")]
        public string BillingUnit { get; set; }

        /// <summary>
        /// The JSON keys are "blendUnit" and "rateUnit", while the C# names are BlendingUnit and
        /// RatingUnit.
        /// </summary>
        [JsonProperty("blendUnit")]
        public string BlendingUnit { get; set; }

        [JsonProperty("rateUnit")]
        public string RatingUnit { get; set; }

        /// <summary>
        /// Both conversion factors arrive as plain doubles, and nothing in this class applies them.
        /// </summary>
        [JsonProperty("rateToBlend")]
        public double RateToBlend { get; set; }

        [JsonProperty("rateToInventory")]
        public double RateToInventory { get; set; }

        [JsonProperty("location")]
        public LocationModel Location { get; set; }

        [JsonProperty("departmentCategory")]
        public string DepartmentCategory { get; set; }
    }
}
