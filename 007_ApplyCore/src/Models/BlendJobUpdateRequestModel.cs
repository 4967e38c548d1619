/*
 * Gathers the values an applicator submits to update a blend job and serializes them to JSON
 * through Newtonsoft.Json, each member bound to a key by its JsonProperty attribute. Its keys
 * largely mirror those of BlendFieldModel. It leaves out identifiers, the nested farm, field and
 * customer objects and the dispatch details, and it adds JobStatus and IsLocked. Under default
 * serializer settings every property is written, including unset ones, which go out as null, 0 or
 * false depending on their type.
 */
using System;
using Apply.Core.Enumerations;
using Apply.Core.Serializers;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class BlendJobUpdateRequestModel
    {
        [JsonProperty("actualAppliedComment")]
        public string ActualAppliedComment { get; set; }

        [JsonProperty("applicationDirection")]
        public string ApplicationDirection { get; set; }

        [JsonProperty("applicatorSignature")]
        public string ApplicatorSignature { get; set; }

        [JsonProperty("applicatorSpeed")]
        public string ApplicatorSpeed { get; set; }

        [JsonProperty("appliedDate")]
        public string AppliedDate { get; set; }

        [JsonProperty("cropRotationRestrictionsExist")]
        public bool? CropRotationRestrictionsExist { get; set; }

        [JsonProperty("customerNotifiedName")]
        public string CustomerNotifiedName { get; set; }

        /// <summary>
        /// Uses the same IsoLocalDateTimeConverter as BlendFieldModel for these two keys, so both
        /// models read and write completed date and time text the same way.
        /// </summary>
        [JsonProperty("completedDate")]
        [JsonConverter(typeof(IsoLocalDateTimeConverter))]
        public DateTime? CompletedDate { get; set; }

        [JsonProperty("completedTime")]
        [JsonConverter(typeof(IsoLocalDateTimeConverter))]
        public DateTime? CompletedTime { get; set; }

        [JsonProperty("endTemperature")]
        public string EndTemperature { get; set; }

        [JsonProperty("endTime")]
        public string EndTime { get; set; }

        [JsonProperty("endWindDirection")]
        public string EndWindDirection { get; set; }

        [JsonProperty("endWindSpeed")]
        public string EndWindSpeed { get; set; }

        [JsonProperty("fieldCondition")]
        public string FieldCondition { get; set; }

        /// <summary>
        /// GrowerNotified stays nullable, so the request can send null for an unanswered question
        /// instead of false.
        /// </summary>
        [JsonProperty("growerNotified")]
        public bool? GrowerNotified { get; set; }

        [JsonProperty("growerNotifiedDate")]
        public DateTime? GrowerNotifiedDate { get; set; }

        [JsonProperty("growerNotifiedTime")]
        public DateTime? GrowerNotifiedTime { get; set; }

        [JsonProperty("humidity")]
        public double? Humidity { get; set; }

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

        /// <summary>
        /// BoomHeight, WeedHeight and BufferWidth are plain ints here but nullable in
        /// BlendFieldModel. Copying a null value across needs an explicit default, and an unset
        /// value is sent as 0.
        /// </summary>
        [JsonProperty("boomHeight")]
        public int BoomHeight { get; set; }

        [JsonProperty("weedHeight")]
        public int WeedHeight { get; set; }

        [JsonProperty("cropStage")]
        public string CropStage { get; set; }

        /// <summary>
        /// This is the same isRinsedOut key that BlendFieldModel binds to its Rinse property. If it
        /// is never set, it is sent as false.
        /// </summary>
        [JsonProperty("isRinsedOut")]
        public bool IsRinsedOut { get; set; }

        [JsonProperty("bufferWidth")]
        public int BufferWidth { get; set; }

        /// <summary>
        /// Typed as the JobStatus enumeration, while BlendJobResponseModel carries the status as a
        /// string, so a status from a response has to be converted before it can be placed here.
        /// </summary>
        [JsonProperty("jobStatus")]
        public JobStatus JobStatus { get; set; }

        /// <summary>
        /// Plain bool, so a request built without setting it sends false.
        /// </summary>
        [JsonProperty("isLocked")]
        public bool IsLocked { get; set; }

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

        /// <summary>
        /// Weather and ground-condition answers are nullable, so the request can send null for
        /// readings not taken.
        /// </summary>
        [JsonProperty("isCurrentlyPrecipitating")]
        public bool? IsCurrentlyPrecipitating { get; set; }

        [JsonProperty("next24ForecastHigh")]
        public double? Next24ForecastHigh { get; set; }

        [JsonProperty("next24ForecastLow")]
        public double? Next24ForecastLow { get; set; }

        [JsonProperty("next24PrecipChancePercent")]
        public double? Next24PrecipChancePercent { get; set; }

        [JsonProperty("next24PrecipAmountIn")]
        public double? Next24PrecipAmountIn { get; set; }

        [JsonProperty("isGroundSnowCovered")]
        public bool? IsGroundSnowCovered { get; set; }

        [JsonProperty("isGroundFrozen")]
        public bool? IsGroundFrozen { get; set; }

        [JsonProperty("plantingDate")]
        public DateTime? PlantingDate { get; set; }

        [JsonProperty("numberOfDaysAfterPlanting")]
        public int? NumberOfDaysAfterPlanting { get; set; }

        /// <summary>
        /// The cleanout keys here use a capital O, unlike BlendFieldModel's lowercase spelling.
        /// Newtonsoft writes exactly this spelling, so the receiving side sees the capital-O keys.
        /// </summary>
        [JsonProperty("beforeApplicationCleanOutDate")]
        public DateTime? BeforeApplicationCleanOutDate { get; set; }

        [JsonProperty("beforeApplicationCleanOutMethod")]
        public string BeforeApplicationCleanOutMethod { get; set; }

        [JsonProperty("afterApplicationCleanOutDate")]
        public DateTime? AfterApplicationCleanOutDate { get; set; }

        [JsonProperty("afterApplicationCleanOutMethod")]
        public string AfterApplicationCleanOutMethod { get; set; }
    }
}
