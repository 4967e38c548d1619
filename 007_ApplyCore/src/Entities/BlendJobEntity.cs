/*
 * Holds one blend-field application job. It inherits shared job data from JobBaseEntity and adds
 * order, crop, timing, weather, equipment, grower-notification, cleanout and compliance answers as
 * settable properties. Two members are computed on each read. JobId joins the inherited
 * TicketNumber and FieldUUID. ParentBlendField finds this job's field inside ParentBlendTicket by
 * UniqueId, so ParentBlendTicket must be set before that lookup can return anything.
 */
using System;
using System.Linq;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Models;

namespace Apply.Core.Entities
{
    public class BlendJobEntity : JobBaseEntity, IBlendJobBaseEntity
    {
        public DateTime? OrderedDate { get; set; }
        public string CropName { get; set; }
        public string CropChemistryType { get; set; }
        public bool IsVariableRate { get; set; }

        /// <summary>
        /// Key that ParentBlendField matches against each BlendFieldModel.UniqueId, so changing it
        /// changes which field that property returns.
        /// </summary>
        public int UniqueId { get; set; }
        /// <summary>
        /// Start and end times, temperatures and wind speeds are kept as strings, so this class
        /// does no parsing or range checking on them.
        /// </summary>
        public string StartTime  { get; set; }
        public string EndTime  { get; set; }
        public double AcresApplied  { get; set; }

        /// <summary>
        /// Recomputed on every read, e.g. TicketNumber 1042 and FieldUUID abc give "1042-abc". A
        /// null part becomes empty text in the interpolation, so the hyphen is always present.
        /// </summary>
        public string JobId => $"{TicketNumber}-{FieldUUID}";

        public BlendTicketModel ParentBlendTicket { get; set; }

        /// <summary>
        /// Returns null when the ticket is unset, its BlendFields is null, or no field has a
        /// matching UniqueId. With duplicate ids the first in list order wins, and nothing is
        /// cached.
        /// </summary>
        public BlendFieldModel ParentBlendField =>
            ParentBlendTicket?.BlendFields?.FirstOrDefault(x => x.UniqueId == UniqueId);

        public string StartTemperature { get; set; }
        public string EndTemperature { get; set; }

        public string StartWindDirection { get; set; }
        public string EndWindDirection { get; set; }
        public DateTime? DateApplied { get; set; }
        /// <summary>
        /// Nullable yes/no answers keep null distinct from false, so an unanswered question can be
        /// told apart from a no.
        /// </summary>
        public bool? IsWindMeterUsed { get; set; }
        public string WindMeterBrand { get; set; }
        public string FieldCondition { get; set; }
        public string SoilMoisture { get; set; }
        public string SoilTexture { get; set; }
        public double? Humidity { get; set; }
        public string ApplicationSpeed { get; set; }
        public string ApplicationDirection { get; set; }
        public string Nozzle { get; set; }
        public string NozzleSpacing { get; set; }
        public string NozzlePsi { get; set; }
        public bool? IsGrowerNotified { get; set; }
        public string GrowerContacted { get; set; }
        public DateTime? GrowerNotifiedDate { get; set; }
        public TimeSpan? GrowerNotifiedTime { get; set; }
        public string ProductSuppliedBy { get; set; }
        public string PreviousChemicalOrJob { get; set; }
        public bool? ProductRemaining { get; set; }
        public string ProductRemainingReason { get; set; }
        public bool? IsCropRotationRestrictionExist { get; set; }
        public string ActualAppliedComment { get; set; }
        public string ApplicatorSignatureImageAsBase64String { get; set; }
        public string StartWindSpeed { get; set; }
        public string PreviousGrowerName { get; set; }
        public string EndWindSpeed { get; set; }
        public Guid? AssignedDeviceGuid { get; set; }
        public double BlendedDensity { get; set; }
        public double NumberOfBatches { get; set; }
        public double TotalPoundsPerMix { get; set; }
        public string ApplicatorComments { get; set; }
        public string AreaUnitOfMeasure { get; set; }
        public string ApplicationZoneWkt { get; set; }
        public int? BoomHeight { get; set; }
        public int? WeedHeight { get; set; }
        public string CropStage { get; set; }
        public int? BufferWidth { get; set; }
        /// <summary>
        /// Unlike most yes/no answers here, Rinse is a plain bool, so it starts false rather than
        /// null.
        /// </summary>
        public bool Rinse { get; set; }
        public bool? IsGroundFrozen { get; set; }
        public bool? IsGroundSnowCovered { get; set; }
        public double? Next24ForecastHigh { get; set; }
        public double? Next24ForecastLow { get; set; }
        public bool? IsCurrentlyPrecipitating { get; set; }
        public double? Next24PrecipChancePercent { get; set; }
        public double? Next24PrecipAmountIn { get; set; }
        public bool? SensitiveCropCheck { get; set; }
        public DateTime? SensitiveCropCheckDate { get; set; }
        public bool? TankMixPartnerSiteCheck { get; set; }
        public DateTime? TankMixPartnerSiteCheckDate { get; set; }
        public string SusceptibleCrops { get; set; }
        public DateTime? PlantingDate { get; set; }
        public int? NumberOfDaysAfterPlanting { get; set; }
        public DateTime? BeforeApplicationCleanoutDate { get; set; }
        public string BeforeApplicationCleanoutMethod { get; set; }
        public DateTime? AfterApplicationCleanoutDate { get; set; }
        public string AfterApplicationCleanoutMethod { get; set; }
        public string TargetPest { get; set; }
    }
}
