/*
 * Copies application-condition data between the review-conditions view model and blend job
 * entities in both directions. UpdateConditions writes the view model's values onto a
 * SolroRiaJobEntity, and SetJobConditions fills the view model from a BlendJobEntity, substituting
 * defaults where values are missing. The two date helpers keep a check date only when its check
 * flag is true, and UpdateConditions stores dates through them. Both mapping methods do nothing
 * when the entity is null, but neither tests the view model.
 */
using System;
using Apply.Core.Entities;
using Apply.Jobs.ViewModels.Interfaces;

namespace Apply.Jobs.Common
{
    public static class BlendJobExtensions
    {
        /// <summary>
        /// The view model must be non-null. Nullable boolean flags from the entity are not involved
        /// here, because values flow from the view model outward.
        /// </summary>
        public static void UpdateConditions(this SolroRiaJobEntity blendJob, IReviewConditionsBaseViewModel viewModel)
        {
            if (blendJob == null) return;
            blendJob.StartTemperature = viewModel.StartTemperature;
            blendJob.EndTemperature = viewModel.EndTemperature;
            blendJob.StartWindDirection = viewModel.StartWindDirection;
            blendJob.EndWindDirection = viewModel.EndWindDirection;
            blendJob.StartWindSpeed = viewModel.StartWindSpeed;
            blendJob.EndWindSpeed = viewModel.EndWindSpeed;
            blendJob.DateApplied = viewModel.DateApplied;
            blendJob.IsWindMeterUsed = viewModel.WindMeter;
            blendJob.WindMeterBrand = viewModel.MeterBrand;
            blendJob.FieldCondition = viewModel.FieldCondition;
            blendJob.SoilMoisture = viewModel.SoilMoisture;
            blendJob.SoilTexture = viewModel.SoilTexture;
            blendJob.Humidity = viewModel.Humidity;
            blendJob.ApplicationSpeed = viewModel.ApplicationSpeed;
            blendJob.ApplicationDirection = viewModel.ApplicationDirection;
            blendJob.Nozzle = viewModel.Nozzle;
            blendJob.NozzleSpacing = viewModel.NozzleSpacing;
            blendJob.NozzlePsi = viewModel.NozzlePsi;
            blendJob.IsGrowerNotified = viewModel.GrowerNotified;
            blendJob.GrowerContacted = viewModel.GrowerContacted;
            blendJob.GrowerNotifiedDate = viewModel.GrowerNotifiedDate;
            blendJob.GrowerNotifiedTime = viewModel.GrowerNotifiedTime;
            blendJob.ProductSuppliedBy = viewModel.ProductSuppliedBy;
            blendJob.PreviousChemicalOrJob = viewModel.PreviousChemJob;
            blendJob.PreviousGrowerName = viewModel.PreviousGrower;
            blendJob.ProductRemaining = viewModel.ProductRemaining;
            blendJob.ProductRemainingReason = viewModel.ProductRemainingReason;
            blendJob.IsCropRotationRestrictionExist = viewModel.CropRotationRestrictionExists;
            blendJob.ActualAppliedComment = viewModel.ActualAppliedComment;
            blendJob.CropStage = viewModel.CropStage;
            // A blank boom height, weed height or buffer width is stored as 0 rather than null.
            blendJob.BoomHeight = viewModel.BoomHeight ?? 0;
            blendJob.WeedHeight = viewModel.WeedHeight ?? 0;
            blendJob.BufferWidth = viewModel.BufferWidth ?? 0;
            blendJob.Rinse = viewModel.Rinse;
            blendJob.IsGroundFrozen = viewModel.IsGroundFrozen;
            blendJob.IsGroundSnowCovered = viewModel.IsGroundSnowCovered;
            blendJob.IsCurrentlyPrecipitating = viewModel.HasPrecipitation;
            blendJob.Next24ForecastLow = viewModel.Next24ForecastLow;
            blendJob.Next24ForecastHigh = viewModel.Next24ForecastHigh;
            blendJob.Next24PrecipAmountIn = viewModel.Precipitation24Hour;
            blendJob.Next24PrecipChancePercent = viewModel.PrecipitationChance24Hour;

            // Sensitive Crop and Tank Mix
            blendJob.SensitiveCropCheck = viewModel.SensitiveCropCheck;
            // The date comes from the helper, not the raw property, so a date left in the view
            // model after the check was cleared is stored as null.
            blendJob.SensitiveCropCheckDate = viewModel.GetSensitiveCropCheckDate();

            blendJob.TankMixPartnerSiteCheck = viewModel.TankMixPartnerSiteCheck;
            blendJob.TankMixPartnerSiteCheckDate = viewModel.GetTankMixPartnerSiteCheckDate();

            // A null susceptible-crop value is stored as an empty string.
            blendJob.SusceptibleCrops = viewModel.SusceptibleCrop ?? string.Empty;

            // Aerial Fields
            blendJob.PlantingDate = viewModel.PlantingDate;
            blendJob.NumberOfDaysAfterPlanting = viewModel.NumberOfDaysAfterPlanting;

            // Cleanout
            blendJob.BeforeApplicationCleanoutDate = viewModel.BeforeApplicationCleanoutDate;
            // The method is kept only when a cleanout date is also set. For example, a null date
            // with method "Rinse" stores an empty string, so clearing the date also discards the
            // method.
            blendJob.BeforeApplicationCleanoutMethod = viewModel.BeforeApplicationCleanoutDate.HasValue && !string.IsNullOrEmpty(viewModel.BeforeApplicationCleanoutMethod) ? viewModel.BeforeApplicationCleanoutMethod : string.Empty;
            blendJob.AfterApplicationCleanoutDate = viewModel.AfterApplicationCleanoutDate;
            // Uses the same rule as the before-application cleanout: no date means an empty
            // method.
            blendJob.AfterApplicationCleanoutMethod = viewModel.AfterApplicationCleanoutDate.HasValue && !string.IsNullOrEmpty(viewModel.AfterApplicationCleanoutMethod) ? viewModel.AfterApplicationCleanoutMethod : string.Empty;
        }

        /// <summary>
        /// Any flag value other than true, including false, yields null, whatever date the view
        /// model still holds.
        /// </summary>
        public static DateTime? GetTankMixPartnerSiteCheckDate(this IReviewConditionsBaseViewModel viewModel)
        {
            return viewModel.TankMixPartnerSiteCheck == true ? viewModel.TankMixPartnerSiteCheckDate : null;
        }

        /// <summary>
        /// Follows the same rule as the tank-mix helper: the date survives only when
        /// SensitiveCropCheck is true.
        /// </summary>
        public static DateTime? GetSensitiveCropCheckDate(this IReviewConditionsBaseViewModel viewModel)
        {
            return viewModel.SensitiveCropCheck == true ? viewModel.SensitiveCropCheckDate : null;
        }

        /// <summary>
        /// Taking the current time as a parameter lets the caller decide what "now" is for the
        /// grower-notification defaults.
        /// </summary>
        public static void SetJobConditions(this IReviewConditionsBaseViewModel viewModel, BlendJobEntity blendJob, DateTime dateTimeNow)
        {
            if (blendJob == null) return;

            viewModel.StartTemperature = blendJob.StartTemperature;
            viewModel.StartWindSpeed = blendJob.StartWindSpeed;
            viewModel.StartWindDirection = blendJob.StartWindDirection;
            // Unset nullable flags on the entity are shown as false. The same applies to
            // GrowerNotified, ProductRemaining and CropRotationRestrictionExists below.
            viewModel.WindMeter = blendJob.IsWindMeterUsed ?? false;
            viewModel.MeterBrand = blendJob.WindMeterBrand;
            viewModel.FieldCondition = blendJob.FieldCondition;
            viewModel.SoilMoisture = blendJob.SoilMoisture;
            viewModel.SoilTexture = blendJob.SoilTexture;
            viewModel.Humidity = blendJob.Humidity;
            viewModel.ApplicationSpeed = blendJob.ApplicationSpeed;
            viewModel.ApplicationDirection = blendJob.ApplicationDirection;
            viewModel.Nozzle = blendJob.Nozzle;
            viewModel.NozzleSpacing = blendJob.NozzleSpacing;
            viewModel.NozzlePsi = blendJob.NozzlePsi;
            viewModel.GrowerNotified = blendJob.IsGrowerNotified ?? false;
            viewModel.GrowerContacted = blendJob.GrowerContacted;
            // A job with no stored notification date or time shows dateTimeNow instead; with
            // dateTimeNow at 14:30, GrowerNotifiedTime becomes 14:30:00. A later UpdateConditions
            // copies these defaults back onto an entity.
            viewModel.GrowerNotifiedDate = blendJob.GrowerNotifiedDate != null ? blendJob.GrowerNotifiedDate.Value : dateTimeNow;
            viewModel.GrowerNotifiedTime = blendJob.GrowerNotifiedTime != null ? blendJob.GrowerNotifiedTime.Value : dateTimeNow.TimeOfDay;
            viewModel.ProductSuppliedBy = blendJob.ProductSuppliedBy;
            viewModel.PreviousChemJob = blendJob.PreviousChemicalOrJob;
            viewModel.PreviousGrower = blendJob.PreviousGrowerName;
            viewModel.ProductRemaining = blendJob.ProductRemaining ?? false;
            viewModel.ProductRemainingReason = blendJob.ProductRemainingReason;
            viewModel.CropRotationRestrictionExists = blendJob.IsCropRotationRestrictionExist ?? false;
            viewModel.ActualAppliedComment = blendJob.ActualAppliedComment;
            viewModel.EndTemperature = blendJob.EndTemperature;
            viewModel.EndWindSpeed = blendJob.EndWindSpeed;
            viewModel.EndWindDirection = blendJob.EndWindDirection;
            viewModel.Next24ForecastHigh = blendJob.Next24ForecastHigh;
            viewModel.Next24ForecastLow = blendJob.Next24ForecastLow;
            viewModel.Precipitation24Hour = blendJob.Next24PrecipAmountIn;
            viewModel.PrecipitationChance24Hour = blendJob.Next24PrecipChancePercent;
            viewModel.HasPrecipitation = blendJob.IsCurrentlyPrecipitating;
            viewModel.IsGroundFrozen = blendJob.IsGroundFrozen;
            viewModel.IsGroundSnowCovered = blendJob.IsGroundSnowCovered;
            // Check flags and dates are copied as they are here; the flag-based filtering happens
            // only on the way back, in UpdateConditions.
            viewModel.SensitiveCropCheck = blendJob.SensitiveCropCheck;
            viewModel.SensitiveCropCheckDate = blendJob.SensitiveCropCheckDate;
            viewModel.TankMixPartnerSiteCheck = blendJob.TankMixPartnerSiteCheck;
            viewModel.TankMixPartnerSiteCheckDate = blendJob.TankMixPartnerSiteCheckDate;
            viewModel.SusceptibleCrop = blendJob.SusceptibleCrops;
            viewModel.PlantingDate = blendJob.PlantingDate;
            viewModel.NumberOfDaysAfterPlanting = blendJob.NumberOfDaysAfterPlanting;
            // Cleanout methods are copied without the date test that UpdateConditions applies.
            viewModel.BeforeApplicationCleanoutDate = blendJob.BeforeApplicationCleanoutDate;
            viewModel.BeforeApplicationCleanoutMethod = blendJob.BeforeApplicationCleanoutMethod;
            viewModel.AfterApplicationCleanoutDate = blendJob.AfterApplicationCleanoutDate;
            viewModel.AfterApplicationCleanoutMethod = blendJob.AfterApplicationCleanoutMethod;
            viewModel.BoomHeight = blendJob.BoomHeight;
            viewModel.BufferWidth = blendJob.BufferWidth;
            viewModel.WeedHeight = blendJob.WeedHeight;
            viewModel.CropStage = blendJob.CropStage;
            viewModel.Rinse = blendJob.Rinse;
        }
    }
}
