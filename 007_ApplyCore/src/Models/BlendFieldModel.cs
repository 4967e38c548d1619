/*
 * Carries one blended field application record in JSON through Newtonsoft.Json. Each public
 * property is bound to a camelCase key by its JsonProperty attribute, and serialization writes and
 * deserialization matches that key, not the C# name. The record nests FarmModel, FieldModel and
 * CustomerBaseModel objects and otherwise holds plain values, many of them free text. Nullable
 * members stay null when their key is absent or null, while non-nullable ones fall back to 0 or
 * false when their key is absent.
 */
using System;
using Apply.Core.Serializers;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class BlendFieldModel
    {
        /// <summary>
        /// Non-nullable, so a record read without this key has 0 here rather than null. Under
        /// default Newtonsoft settings, an explicit JSON null for any non-nullable number or bool
        /// in this class makes deserialization throw.
        /// </summary>
        [JsonProperty("uniqueId")]
        public int UniqueId { get; set; }

        [JsonProperty("actualAppliedComment")]
        public string ActualAppliedComment { get; set; }

        [JsonProperty("agSyncOrderId")]
        public string AgSyncOrderId { get; set; }

        [JsonProperty("agSyncStatus")]
        public string AgSyncStatus { get; set; }

        /// <summary>
        /// DateTime? members without a JsonConverter attribute use the serializer's own date
        /// handling, unlike CompletedDate and CompletedTime below.
        /// </summary>
        [JsonProperty("agSyncTargetApplicationDate")]
        public DateTime? AgSyncTargetApplicationDate { get; set; }

        [JsonProperty("agSyncWindowDays")]
        public int AgSyncWindowDays { get; set; }

        [JsonProperty("applicationDirection")]
        public string ApplicationDirection { get; set; }

        [JsonProperty("applicationZoneWkt")]
        public string ApplicationZoneWkt { get; set; }

        [JsonProperty("applicatorSignature")]
        public string ApplicatorSignature { get; set; }

        [JsonProperty("applicatorSpeed")]
        public string ApplicatorSpeed { get; set; }

        /// <summary>
        /// The applied date and the start and end times are kept as raw strings, so nothing here
        /// parses or checks their format. The same holds for the temperature, wind and speed
        /// readings.
        /// </summary>
        [JsonProperty("appliedDate")]
        public string AppliedDate { get; set; }

        /// <summary>
        /// Nullable bools such as this one keep three states: true, false, and null for a question
        /// never answered or a key that was missing.
        /// </summary>
        [JsonProperty("cropRotationRestrictionsExist")]
        public bool? CropRotationRestrictionsExist { get; set; }

        [JsonProperty("customerNotifiedName")]
        public string CustomerNotifiedName { get; set; }

        /// <summary>
        /// CompletedDate and CompletedTime are the only members that read and write through
        /// IsoLocalDateTimeConverter. Changing either one's type or removing the attribute changes
        /// the date text on the wire for just these two keys.
        /// </summary>
        [JsonProperty("completedDate")]
        [JsonConverter(typeof(IsoLocalDateTimeConverter))]
        public DateTime? CompletedDate { get; set; }

        [JsonProperty("completedTime")]
        [JsonConverter(typeof(IsoLocalDateTimeConverter))]
        public DateTime? CompletedTime { get; set; }

        [JsonProperty("dispatchJobOrderNumber")]
        public int DispatchJobOrderNumber { get; set; }

        [JsonProperty("dispatchJobStatus")]
        public string DispatchJobStatus { get; set; }

        [JsonProperty("dispatchPriorityName")]
        public string DispatchPriorityName { get; set; }

        [JsonProperty("dispatchPriorityNumber")]
        public int DispatchPriorityNumber { get; set; }

        [JsonProperty("endTemperature")]
        public string EndTemperature { get; set; }

        [JsonProperty("endTime")]
        public string EndTime { get; set; }

        [JsonProperty("endWindDirection")]
        public string EndWindDirection { get; set; }

        [JsonProperty("endWindSpeed")]
        public string EndWindSpeed { get; set; }

        /// <summary>
        /// Farm, Field and Customer are deserialized with their own models and are null when their
        /// key is absent or null, so code reading their members must check first.
        /// </summary>
        [JsonProperty("farm")]
        public FarmModel Farm { get; set; }

        [JsonProperty("field")]
        public FieldModel Field { get; set; }

        [JsonProperty("fieldCondition")]
        public string FieldCondition { get; set; }

        [JsonProperty("growerNotified")]
        public bool? GrowerNotified { get; set; }

        [JsonProperty("growerNotifiedDate")]
        public DateTime? GrowerNotifiedDate { get; set; }

        [JsonProperty("growerNotifiedTime")]
        public DateTime? GrowerNotifiedTime { get; set; }

        /// <summary>
        /// Humidity is nullable while Quantity is not, so a missing humidity reads as null but a
        /// missing quantity reads as 0.
        /// </summary>
        [JsonProperty("humidity")]
        public double? Humidity { get; set; }

        [JsonProperty("lineItem")]
        public int LineItem { get; set; }

        [JsonProperty("nozzle")]
        public string Nozzle { get; set; }

        [JsonProperty("nozzlePsi")]
        public string NozzlePsi { get; set; }

        [JsonProperty("nozzleSpacing")]
        public string NozzleSpacing { get; set; }

        [JsonProperty("previousChemicalOrJob")]
        public string PreviousChemicalOrJob { get; set; }

        [JsonProperty("previousGrowerName")]
        public string PreviousGrowerName { get; set; }

        [JsonProperty("productRemainingReason")]
        public string ProductRemainingReason { get; set; }

        [JsonProperty("productRemaining")]
        public bool? ProductRemaining { get; set; }

        [JsonProperty("productSuppliedBy")]
        public string ProductSuppliedBy { get; set; }

        [JsonProperty("quantity")]
        public double Quantity { get; set; }

        [JsonProperty("soilMoisture")]
        public string SoilMoisture { get; set; }

        [JsonProperty("soilTexture")]
        public string SoilTexture { get; set; }

        [JsonProperty("startTemperature")]
        public string StartTemperature { get; set; }

        [JsonProperty("startTime")]
        public string StartTime { get; set; }

        [JsonProperty("startWindDirection")]
        public string StartWindDirection { get; set; }

        [JsonProperty("startWindSpeed")]
        public string StartWindSpeed { get; set; }

        [JsonProperty("windMeterBrand")]
        public string WindMeterBrand { get; set; }

        [JsonProperty("windMeterUsed")]
        public bool? WindMeterUsed { get; set; }

        [JsonProperty("customer")]
        public CustomerBaseModel Customer { get; set; }

        /// <summary>
        /// An absent or null value leaves this null, but text that is not a valid GUID makes
        /// deserialization fail.
        /// </summary>
        [JsonProperty("assignedDeviceGuid")]
        public Guid? AssignedDeviceGuid { get; set; }

        [JsonProperty("blendDate")]
        public DateTime? BlendDate { get; set; }

        [JsonProperty("blendTime")]
        public DateTime? BlendTime { get; set; }

        /// <summary>
        /// BoomHeight, WeedHeight and BufferWidth are nullable here, so an unset value round-trips
        /// as null instead of 0.
        /// </summary>
        [JsonProperty("boomHeight")]
        public int? BoomHeight { get; set; }

        [JsonProperty("weedHeight")]
        public int? WeedHeight { get; set; }

        [JsonProperty("cropStage")]
        public string CropStage { get; set; }

        [JsonProperty("bufferWidth")]
        public int? BufferWidth { get; set; }

        /// <summary>
        /// The C# name Rinse is bound to the JSON key isRinsedOut, so code and JSON use different
        /// names for the same value. Because it is a plain bool, a missing key reads as false.
        /// </summary>
        [JsonProperty("isRinsedOut")]
        public bool Rinse { get; set; }

        [JsonProperty("requestedDate")]
        public DateTime? RequestedDate { get; set; }

        [JsonProperty("isGroundFrozen")]
        public bool? IsGroundFrozen { get; set; }

        [JsonProperty("isGroundSnowCovered")]
        public bool? IsGroundSnowCovered { get; set; }

        /// <summary>
        /// Forecast and precipitation values are nullable doubles, so a recorded 0, such as a 0
        /// percent chance, stays distinct from no forecast at all.
        /// </summary>
        [JsonProperty("next24ForecastHigh")]
        public double? Next24ForecastHigh { get; set; }

        [JsonProperty("next24ForecastLow")]
        public double? Next24ForecastLow { get; set; }

        [JsonProperty("isCurrentlyPrecipitating")]
        public bool? IsCurrentlyPrecipitating { get; set; }

        [JsonProperty("next24PrecipChancePercent")]
        public double? Next24PrecipChancePercent { get; set; }

        [JsonProperty("next24PrecipAmountIn")]
        public double? Next24PrecipAmountIn { get; set; }

        [JsonProperty("sensitiveCropCheck")]
        public bool? SensitiveCropCheck { get; set; }

        [JsonProperty("sensitiveCropCheckDate")]
        public DateTime? SensitiveCropCheckDate { get; set; }

        [JsonProperty("tankMixPartnerSiteCheck")]
        public bool? TankMixPartnerSiteCheck { get; set; }

        [JsonProperty("tankMixPartnerSiteCheckDate")]
        public DateTime? TankMixPartnerSiteCheckDate { get; set; }

        [JsonProperty("susceptibleCrops")]
        public string SusceptibleCrops { get; set; }

        [JsonProperty("plantingDate")]
        public DateTime? PlantingDate { get; set; }

        [JsonProperty("numberOfDaysAfterPlanting")]
        public int? NumberOfDaysAfterPlanting { get; set; }

        /// <summary>
        /// The cleanout keys here are spelled with a lowercase o. Newtonsoft writes exactly this
        /// spelling, but when reading it falls back to a case-insensitive key match.
        /// </summary>
        [JsonProperty("beforeApplicationCleanoutDate")]
        public DateTime? BeforeApplicationCleanoutDate { get; set; }

        [JsonProperty("beforeApplicationCleanoutMethod")]
        public string BeforeApplicationCleanoutMethod { get; set; }

        [JsonProperty("afterApplicationCleanoutDate")]
        public DateTime? AfterApplicationCleanoutDate { get; set; }

        [JsonProperty("afterApplicationCleanoutMethod")]
        public string AfterApplicationCleanoutMethod { get; set; }
    }
}
