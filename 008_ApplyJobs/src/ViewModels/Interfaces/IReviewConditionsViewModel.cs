/*
 * Separates the condition fields shared by review screens from screen-specific members.
 * IReviewConditionsBaseViewModel carries weather, equipment, soil, grower-notification, cleanout
 * and crop-check values, plus commands that open entry dialogs for individual values.
 * IReviewConditionsViewModel adds initialization from a SolroRiaJobEntity, an applicator flag and
 * a complete command. Many values are nullable, so an unset reading stays distinct from zero or
 * false.
 */
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Utils;
using System;
using System.Collections.Generic;

namespace Apply.Jobs.ViewModels.Interfaces
{
    public interface IReviewConditionsBaseViewModel
    {
        /// <summary>
        /// Date and time are kept as separate DateTime and TimeSpan values, a split repeated for
        /// grower notification and for the end time.
        /// </summary>
        DateTime DateApplied { get; set; }
        TimeSpan StartTime { get; set; }
        /// <summary>
        /// Start and end readings such as temperature and wind speed are strings, unlike the
        /// double? humidity and forecast values, so any consumer needing numbers must parse them.
        /// </summary>
        string StartTemperature { get; set; }
        string StartWindSpeed { get; set; }
        string StartWindDirection { get; set; }
        bool WindMeter { get; set; }
        string MeterBrand { get; set; }
        string FieldCondition { get; set; }
        string SoilMoisture { get; set; }
        string SoilTexture { get; set; }
        /// <summary>
        /// Null means no humidity was entered, which differs from a reading of 0.
        /// </summary>
        double? Humidity { get; set; }
        string ApplicationSpeed { get; set; }
        string ApplicationDirection { get; set; }
        string Nozzle { get; set; }
        string NozzleSpacing { get; set; }
        string NozzlePsi { get; set; }
        bool GrowerNotified { get; set; }
        string GrowerContacted { get; set; }
        /// <summary>
        /// These are non-nullable, so they always hold some value even when GrowerNotified is
        /// false.
        /// </summary>
        DateTime GrowerNotifiedDate { get; set; }
        TimeSpan GrowerNotifiedTime { get; set; }
        string ProductSuppliedBy { get; set; }
        string PreviousChemJob { get; set; }
        string PreviousGrower { get; set; }
        bool ProductRemaining { get; set; }
        string ProductRemainingReason { get; set; }
        bool CropRotationRestrictionExists { get; set; }
        string ActualAppliedComment { get; set; }
        TimeSpan EndTime { get; set; }
        string EndTemperature { get; set; }
        string EndWindSpeed { get; set; }
        string EndWindDirection { get; set; }
        /// <summary>
        /// A bool? gives three states: yes, no, or not answered.
        /// </summary>
        bool? HasPrecipitation { get; set; }
        double? Next24ForecastHigh { get; set; }
        double? Next24ForecastLow { get; set; }
        double? Precipitation24Hour { get; set; }
        double? PrecipitationChance24Hour { get; set; }
        /// <summary>
        /// Each check pairs a bool? result with a DateTime? for when it was made, and the interface
        /// does not require both to be set together.
        /// </summary>
        bool? SensitiveCropCheck { get; set; }
        DateTime? SensitiveCropCheckDate { get; set; }
        bool? TankMixPartnerSiteCheck { get; set; }
        DateTime? TankMixPartnerSiteCheckDate { get; set; }
        string SusceptibleCrop { get; set; }
        bool? IsGroundFrozen { get; set; }
        bool? IsGroundSnowCovered { get; set; }
        DateTime? PlantingDate { get; set; }
        /// <summary>
        /// This is stored next to PlantingDate rather than derived from it, so nothing here keeps
        /// the two consistent.
        /// </summary>
        int? NumberOfDaysAfterPlanting { get; set; }
        DateTime? BeforeApplicationCleanoutDate { get; set; }
        string BeforeApplicationCleanoutMethod { get; set; }
        DateTime? AfterApplicationCleanoutDate { get; set; }
        string AfterApplicationCleanoutMethod { get; set; }

        /// <summary>
        /// The getter-only property fixes which list instance is exposed, but List methods can
        /// still change its contents.
        /// </summary>
        List<string> Directions { get; }

        List<string> ApplicationDirections { get; }

        AsyncRelayCommand ShowStartWindSpeedDialogCommand { get; }

        AsyncRelayCommand ShowEndWindSpeedDialogCommand { get; }

        AsyncRelayCommand ShowStartTemperatureDialogCommand { get; }

        AsyncRelayCommand ShowEndTemperatureDialogCommand { get; }

        AsyncRelayCommand ShowApplicationSpeedDialogCommand { get; }

        AsyncRelayCommand ShowNozzlePressureDialogCommand { get; }

        AsyncRelayCommand ShowHumidityDialogCommand { get; }

        AsyncRelayCommand ShowForecastMaxTemperatureDialogCommand { get; }

        AsyncRelayCommand ShowForecastMinTemperatureDialogCommand { get; }

        AsyncRelayCommand ShowForecastPrecipitationPercentageDialogCommand { get; }

        AsyncRelayCommand ShowForecastPrecipitationAmountDialogCommand { get; }

        AsyncRelayCommand ShowNumberOfDaysAfterPlantingDialogCommand { get; }

        AsyncRelayCommand ShowWeedHeightDialogCommand { get; }

        AsyncRelayCommand ShowBufferWidthDialogCommand { get; }

        AsyncRelayCommand ShowBoomHeightDialogCommand { get; }

        ConditionsVisibilityEntity ConditionsVisibility { get; }

        /// <summary>
        /// Boom height, weed height and buffer width are int?, so these values are whole numbers
        /// and may be left unset.
        /// </summary>
        int? BoomHeight { get; set; }

        int? WeedHeight { get; set; }

        string CropStage { get; set; }

        int? BufferWidth { get; set; }

        bool Rinse { get; set; }
    }

    /// <summary>
    /// The base interface does not extend IViewModel itself; this interface combines the two, so
    /// the shared fields can also be implemented by non-view-model types.
    /// </summary>
    public interface IReviewConditionsViewModel : 
        IViewModel, IReviewConditionsBaseViewModel
    {
        void Initialize(SolroRiaJobEntity blendJob);

        bool IsPrimaryApplicator { get; }

        AsyncRelayCommand CompleteJobCommand { get; }
    }
}
