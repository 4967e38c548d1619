/*
 * Carries one blend ticket as exchanged in JSON through Newtonsoft.Json. Each property is bound to
 * a camel-case key by its JsonProperty attribute, so the key string, not the C# name, fixes the
 * wire format. Nested splits and fields are held as lists of BlendSplitModel and BlendFieldModel,
 * and the crop colour goes through a custom converter. The class has no logic or validation, so
 * every value arrives as sent. Value-type members such as doubles, bools and non-nullable dates
 * keep their defaults when a key is missing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Apply.Core.Serializers;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class BlendTicketModel
    {
        [JsonProperty("ticketNumber")]
        public int TicketNumber { get; set; }

        /// <summary>
        /// Exposed as Id but read from and written to the key blendTicketUUID. Renaming the
        /// property leaves the JSON unchanged, while editing the key string breaks the mapping.
        /// </summary>
        [JsonProperty("blendTicketUUID")]
        public Guid Id { get; set; }

        [JsonProperty("additionalComment")]
        public string AdditionalComment { get; set; }

        [JsonProperty("billingNote")]
        public string BillingNote { get; set; }

        [JsonProperty("applicatorComment")]
        public string ApplicatorComment { get; set; }

        [JsonProperty("cropChemistryType")]
        public string CropChemistryType { get; set; }

        [JsonProperty("cropName")]
        public string CropName { get; set; }

        [JsonProperty("locationId")]
        public string LocationId { get; set; }

        /// <summary>
        /// Non-nullable, so an absent orderedDate leaves DateTime.MinValue rather than null, unlike
        /// LoadedDate and LoadedDateTime below.
        /// </summary>
        [JsonProperty("orderedDate")]
        public DateTime OrderedDate { get; set; }

        [JsonProperty("quantityUnitOfMeasure")]
        public string QuantityUnitOfMeasure { get; set; }

        [JsonProperty("numberOfBatches")]
        public double NumberOfBatches { get; set; }

        [JsonProperty("blenderCapacity")]
        public double BlenderCapacity { get; set; }

        [JsonProperty("blenderCapacityUnitOfMeasure")]
        public string BlenderCapacityUnitOfMeasure { get; set; }

        [JsonProperty("isLoaded")]
        public bool IsLoaded { get; set; }

        [JsonProperty("analysisDensity")]
        public double AnalysisDensity { get; set; }

        [JsonProperty("poundsPerBatch")]
        public double PoundsPerBatch { get; set; }

        [JsonProperty("isVariableRate")]
        public bool IsVariableRate { get; set; }

        [JsonProperty("drameniaUserId")]
        public string DrameniaUserId { get; set; }

        [JsonProperty("isLocked")]
        public bool IsLocked { get; set; }

        [JsonProperty("equalOrPartial")]
        public string EqualOrPartial { get; set; }

        [JsonProperty("lbsPerAcre")]
        public double LbsPerAcre { get; set; }

        [JsonProperty("gallonsPerAcre")]
        public double GallonsPerAcre { get; set; }

        [JsonProperty("lbsOrGallon")]
        public string LbsOrGallon { get; set; }

        [JsonProperty("totalLbsInTheMix")]
        public double TotalLbsInTheMix { get; set; }

        [JsonProperty("totalVolumeInTheMix")]
        public double TotalVolumeInTheMix { get; set; }

        [JsonProperty("blendSetType")]
        public string BlendSetType { get; set; }

        [JsonProperty("blendedDensity")]
        public double BlendedDensity { get; set; }

        /// <summary>
        /// Per-batch amounts and acres arrive as plain lists of doubles. Nothing here checks that
        /// their lengths match each other or NumberOfBatches.
        /// </summary>
        [JsonProperty("amountPerBatch")]
        public IList<double> AmountPerBatch { get; set; }

        [JsonProperty("acresPerBatch")]
        public IList<double> AcresPerBatch { get; set; }

        [JsonProperty("controlNumber")]
        public string ControlNumber { get; set; }

        [JsonProperty("loadedDate")]
        public DateTime? LoadedDate { get; set; }

        [JsonProperty("loadedDateTime")]
        public DateTime? LoadedDateTime { get; set; }

        [JsonProperty("ticketLocation")]
        public string TicketLocation { get; set; }

        [JsonProperty("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// Converted by JsonColorConverter instead of default serialization. The nullable type lets
        /// a ticket carry no colour at all.
        /// </summary>
        [JsonProperty("cropColor")]
        [JsonConverter(typeof(JsonColorConverter))]
        public Color? CropColor { get; set; }

        [JsonProperty("targetPest")]
        public string TargetPest { get; set; }

        /// <summary>
        /// These collections have no initializer, so they stay null when the key is absent, and
        /// callers must check before iterating.
        /// </summary>
        [JsonProperty("blendSplits")]
        public IList<BlendSplitModel> BlendSplits { get; set; }

        [JsonProperty("blendFields")]
        public IList<BlendFieldModel> BlendFields { get; set; }
    }
}
