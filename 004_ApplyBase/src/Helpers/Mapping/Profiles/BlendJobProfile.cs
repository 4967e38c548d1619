/*
 * Declares AutoMapper maps that turn blend job responses, with their job assignment and
 * applicators, into local job entities, plus an entity-to-entity copy map. The constructor
 * registers four maps. The job map renames response members, fills a few values with defaults, and
 * ignores a long list of on-site members. Mapping onto an existing entity therefore updates the
 * dispatch fields while leaving the locally entered fields as they were. Nested members, such as
 * the job assignment, use the maps registered alongside them.
 */
using Acr.UserDialogs;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using AutoMapper;

namespace Apply.Base.Helpers.Mapping.Profiles
{
    /// <summary>
    /// AutoMapper profile that turns dispatch-service blend job responses, with their applicators
    /// and assignment, into local SolroRiaJobEntity records.
    /// </summary>
    public class BlendJobProfile : Profile
    {
        /// <summary>
        /// Runs when the profile is added to a mapper configuration, and the maps it registers are
        /// fixed once that configuration is built.
        /// </summary>
        public BlendJobProfile()
        {
            // The order of these calls does not matter: AutoMapper links a member map to its
            // nested map, such as JobAssignment to the assignment map, when the configuration is
            // built, not when CreateMap runs.
            MapApplicator();
            MapJobAssignment();
            MapLegacyBlendJob();
            SelfMapSolroRiaJob();
        }

        /// <summary>
        /// Entity-to-entity map, so one SolroRiaJobEntity can be copied member by member onto
        /// another.
        /// </summary>
        private void SelfMapSolroRiaJob()
        {
            // Nothing is ignored or renamed here, so each member that can be read and written on
            // the entity is copied by convention, defaults included. Copying a fresh entity onto a
            // stored one overwrites fields the job map leaves alone.
            CreateMap<SolroRiaJobEntity, SolroRiaJobEntity>();
        }

        /// <summary>
        /// The job map relies on this map to convert the response's JobAssignment into the entity's
        /// JobAssignment when it maps a whole job.
        /// </summary>
        private void MapJobAssignment()
        {
            // The three members are bound explicitly to the same-named source members, and any
            // other destination member is matched by name as usual.
            CreateMap<JobAssignmentModel, JobAssignmentEntity>()
                .ForMember(d => d.Primary, t => t.MapFrom(s => s.Primary))
                .ForMember(d => d.Secondary, t => t.MapFrom(s => s.Secondary))
                .ForMember(d => d.MeetingPoint, t => t.MapFrom(s => s.MeetingPoint));
        }

        private void MapApplicator()
        {
            // Color and VehicleType are never written from the model. A new entity keeps its type
            // defaults for them, and an existing entity keeps whatever was set locally.
            CreateMap<ApplicatorBaseModel, ApplicatorEntity>()
                .ForMember(x => x.Color, y => y.Ignore())
                .ForMember(x => x.VehicleType, y => y.Ignore());
        }

        /// <summary>
        /// Builds the main response-to-entity map: renamed members get an explicit MapFrom, and
        /// computed members get an expression.
        /// </summary>
        private void MapLegacyBlendJob()
        {
            // Ignored destination members are never written by Map, so mapping onto an existing
            // entity keeps the on-site values the applicator entered (weather, nozzle, grower
            // contact, cleanout and similar) instead of resetting them to defaults. A member added
            // to SolroRiaJobEntity with no matching source name needs a MapFrom or Ignore here, or
            // configuration validation reports it as unmapped.
            CreateMap<BlendJobResponseModel, SolroRiaJobEntity>()
                .ForMember(d => d.JobNumber, t => t.MapFrom(s => s.DispatchJobOrderNumber))
                .ForMember(d => d.CustomerName,
                    t => t.MapFrom(s => StringHelper.GetDisplayName(s.CustomerFirstName, s.CustomerLastName)))
                .ForMember(d => d.FieldDescription, t => t.MapFrom(s => s.FieldDisplayName))
                .ForMember(d => d.TicketLocation, t => t.MapFrom(s => s.LocationName))
                .ForMember(d => d.Priority, t => t.MapFrom(s => s.DispatchPriorityName))
                .ForMember(d => d.CropChemistryType, t => t.MapFrom(s => s.CropChemistry))
                .ForMember(d => d.UniqueId, t => t.MapFrom(s => s.Id))
                .ForMember(d => d.Status, t => t.MapFrom(s => string.IsNullOrWhiteSpace(s.JobStatus) ? "Ready" : s.JobStatus))
                .ForMember(d => d.AcresApplied, t => t.MapFrom(s => s.Area))
                .ForMember(d => d.ApplicatorComments, t => t.MapFrom(s => s.ApplicatorComment))
                .ForMember(d => d.AdditionalComments, t => t.MapFrom(s => s.AdditionalComment))
                .ForMember(d => d.Wkt, t => t.MapFrom(s => "mapNotAvailable"))
                .ForMember(d => d.IsDeleteAllowed, t => t.MapFrom(s => !s.IsLocked))
                .ForMember(d => d.JobAssignment, t => t.MapFrom(s => s.JobAssignment))
                .ForMember(d => d.DispatchPriorityNumber, t => t.MapFrom(s => s.DispatchPriorityNumber))
                .ForMember(d => d.TypeOfWork, t => t.MapFrom(s => s.TypeOfWork))
                .ForMember(d => d.IsReassignable, t => t.Ignore())
                .ForMember(d => d.DocumentId, t => t.Ignore())
                .ForMember(d => d.IsVariableRate, t => t.Ignore())
                .ForMember(d => d.StartTime, t => t.Ignore())
                .ForMember(d => d.EndTime, t => t.Ignore())
                .ForMember(d => d.ParentBlendTicket, t => t.Ignore())
                .ForMember(d => d.StartTemperature, t => t.Ignore())
                .ForMember(d => d.EndTemperature, t => t.Ignore())
                .ForMember(d => d.StartWindDirection, t => t.Ignore())
                .ForMember(d => d.EndWindDirection, t => t.Ignore())
                .ForMember(d => d.DateApplied, t => t.Ignore())
                .ForMember(d => d.IsWindMeterUsed, t => t.Ignore())
                .ForMember(d => d.WindMeterBrand, t => t.Ignore())
                .ForMember(d => d.FieldCondition, t => t.Ignore())
                .ForMember(d => d.SoilMoisture, t => t.Ignore())
                .ForMember(d => d.SoilTexture, t => t.Ignore())
                .ForMember(d => d.Humidity, t => t.Ignore())
                .ForMember(d => d.ApplicationSpeed, t => t.Ignore())
                .ForMember(d => d.ApplicationDirection, t => t.Ignore())
                .ForMember(d => d.Nozzle, t => t.Ignore())
                .ForMember(d => d.NozzleSpacing, t => t.Ignore())
                .ForMember(d => d.NozzlePsi, t => t.Ignore())
                .ForMember(d => d.IsGrowerNotified, t => t.Ignore())
                .ForMember(d => d.GrowerContacted, t => t.Ignore())
                .ForMember(d => d.GrowerNotifiedDate, t => t.Ignore())
                .ForMember(d => d.GrowerNotifiedTime, t => t.Ignore())
                .ForMember(d => d.ProductSuppliedBy, t => t.Ignore())
                .ForMember(d => d.PreviousChemicalOrJob, t => t.Ignore())
                .ForMember(d => d.ProductRemaining, t => t.Ignore())
                .ForMember(d => d.ProductRemainingReason, t => t.Ignore())
                .ForMember(d => d.IsCropRotationRestrictionExist, t => t.Ignore())
                .ForMember(d => d.ActualAppliedComment, t => t.Ignore())
                .ForMember(d => d.ApplicatorSignatureImageAsBase64String, t => t.Ignore())
                .ForMember(d => d.StartWindSpeed, t => t.Ignore())
                .ForMember(d => d.PreviousGrowerName, t => t.Ignore())
                .ForMember(d => d.EndWindSpeed, t => t.Ignore())
                .ForMember(d => d.AssignedDeviceGuid, t => t.Ignore())
                .ForMember(d => d.BlendedDensity, t => t.Ignore())
                .ForMember(d => d.NumberOfBatches, t => t.Ignore())
                .ForMember(d => d.TotalPoundsPerMix, t => t.Ignore())
                .ForMember(d => d.ApplicationZoneWkt, t => t.Ignore())
                .ForMember(d => d.BoomHeight, t => t.Ignore())
                .ForMember(d => d.WeedHeight, t => t.Ignore())
                .ForMember(d => d.CropStage, t => t.Ignore())
                .ForMember(d => d.BufferWidth, t => t.Ignore())
                .ForMember(d => d.Rinse, t => t.Ignore())
                .ForMember(d => d.IsGroundFrozen, t => t.Ignore())
                .ForMember(d => d.IsGroundSnowCovered, t => t.Ignore())
                .ForMember(d => d.Next24ForecastHigh, t => t.Ignore())
                .ForMember(d => d.Next24ForecastLow, t => t.Ignore())
                .ForMember(d => d.IsCurrentlyPrecipitating, t => t.Ignore())
                .ForMember(d => d.Next24PrecipChancePercent, t => t.Ignore())
                .ForMember(d => d.Next24PrecipAmountIn, t => t.Ignore())
                .ForMember(d => d.SensitiveCropCheck, t => t.Ignore())
                .ForMember(d => d.SensitiveCropCheckDate, t => t.Ignore())
                .ForMember(d => d.TankMixPartnerSiteCheck, t => t.Ignore())
                .ForMember(d => d.TankMixPartnerSiteCheckDate, t => t.Ignore())
                .ForMember(d => d.SusceptibleCrops, t => t.Ignore())
                .ForMember(d => d.PlantingDate, t => t.Ignore())
                .ForMember(d => d.NumberOfDaysAfterPlanting, t => t.Ignore())
                .ForMember(d => d.BeforeApplicationCleanoutDate, t => t.Ignore())
                .ForMember(d => d.BeforeApplicationCleanoutMethod, t => t.Ignore())
                .ForMember(d => d.AfterApplicationCleanoutDate, t => t.Ignore())
                .ForMember(d => d.AfterApplicationCleanoutMethod, t => t.Ignore())
                .ForMember(d => d.TargetPest, t => t.Ignore())
                .ForMember(d => d.JobLocation, t => t.Ignore())
                .ForMember(d => d.MapSnipImageUrl, t => t.Ignore())
                .ForMember(d => d.JobDetails, t => t.Ignore())
                .ForMember(d => d.MapRegion, t => t.Ignore())
                .ForMember(d => d.IsLoaded, t => t.Ignore())
                .ForMember(d => d.Entrances, t => t.Ignore());
        }
    }
}
