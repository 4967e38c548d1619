/*
 * Lets the user choose which application-condition fields are shown, with one flag per field kept
 * in a single ConditionsVisibilityEntity. Each bound RelayCommand calls a handler that flips its
 * flag. Only the planting-date and days-after-planting handlers touch two flags at once.
 * Initialize fills the entity from the application context's UserConditions under a busy
 * indicator, and it logs and toasts any failure instead of rethrowing. Edits stay in the entity
 * until Destroy calls SaveSettings, which assigns the entity to UserConditions. The expected order
 * is: load in Initialize, toggle through the commands, then Destroy to store.
 */
namespace Apply.Settings.ViewModels
{
    using System;
    using Apply.Authentication.ViewModels;
    using Apply.Core.Entities;
    using Apply.Core.Utils;
    using Apply.Base.ViewModels;
    using Apply.Core.Resources;
    using Prism.Modularity;
    using Prism.Navigation;
    using Apply.Base.Services.Interfaces;
    using Apply.Base.Helpers;
    using Apply.Settings.ViewModels.Interfaces;

    /// <summary>
    /// Implements ICustomizeConditionsViewModel and inherits busy handling from BaseViewModel. The
    /// services it keeps in its own fields are the same instances it passes to the base
    /// constructor.
    /// </summary>
    public class CustomizeConditionsViewModel : BaseViewModel, ICustomizeConditionsViewModel
    {
        /// <summary>
        /// Read for UserConditions in Initialize and written in SaveSettings.
        /// </summary>
        private readonly IApplicationContextService _applicationContextService;
        /// <summary>
        /// Used only to show a toast when Initialize fails.
        /// </summary>
        private readonly IDisplayService _displayService;
        /// <summary>
        /// Used only to log the exception caught in Initialize.
        /// </summary>
        private readonly ILoggingService _loggingService;

        /// <summary>
        /// Created once per view model and never replaced, so every handler, Initialize and
        /// SaveSettings work on this same instance. Bindings to its flags stay pointed at one
        /// object, and any change notification for a flag has to come from the entity, because this
        /// class raises none.
        /// </summary>
        public ConditionsVisibilityEntity ConditionsVisibility { get; } = new ConditionsVisibilityEntity();

        public CustomizeConditionsViewModel(INavigationService navigationService, IDisplayService displayService,
            ILoggingService loggingService, IApplicationContextService applicationContextService, IModuleManager moduleManager, 
            IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _applicationContextService = applicationContextService;
            _loggingService = loggingService;
            _displayService = displayService;
            // The commands are built here because their properties are get-only. Each wraps one
            // parameterless handler below, and only an execute delegate is passed.
            DateAppliedCommand = new RelayCommand(DateAppliedCommandHandler);
            StartTimeCommand = new RelayCommand(StartTimeCommandHandler);
            StartTemperatureCommand = new RelayCommand(StartTemperatureCommandHandler);
            StartWindSpeedCommand = new RelayCommand(StartWindSpeedCommandHandler);
            StartWindDirectionCommand = new RelayCommand(StartWindDirectionCommandHandler);
            WindMeterCommand = new RelayCommand(WindMeterCommandHandler);
            MeterBrandCommand = new RelayCommand(MeterBrandCommandHandler);
            FieldConditionCommand = new RelayCommand(FieldConditionCommandHandler);
            SoilMoistureCommand = new RelayCommand(SoilMoistureCommandHandler);
            SoilTextureCommand = new RelayCommand(SoilTextureCommandHandler);
            HumidityCommand = new RelayCommand(HumidityCommandHandler);
            ApplicationSpeedCommand = new RelayCommand(ApplicationSpeedCommandHandler);
            ApplicationDirectionCommand = new RelayCommand(ApplicationDirectionCommandHandler);
            NozzleCommand = new RelayCommand(NozzleCommandHandler);
            NozzleSpacingCommand = new RelayCommand(NozzleSpacingCommandHandler);
            NozzlePsiCommand = new RelayCommand(NozzlePsiCommandHandler);
            GrowerNotifiedCommand = new RelayCommand(GrowerNotifiedCommandHandler);
            GrowerContactedCommand = new RelayCommand(GrowerContactedCommandHandler);
            GrowerNotifiedDateCommand = new RelayCommand(GrowerNotifiedDateCommandHandler);
            GrowerNotifiedTimeCommand = new RelayCommand(GrowerNotifiedTimeCommandHandler);
            ProductSuppliedByCommand = new RelayCommand(ProductSuppliedByCommandHandler);
            PreviousChemJobCommand = new RelayCommand(PreviousChemJobCommandHandler);
            PreviousGrowerCommand = new RelayCommand(PreviousGrowerCommandHandler);
            ProductRemainingCommand = new RelayCommand(ProductRemainingCommandHandler);
            ProductRemainingReasonCommand = new RelayCommand(ProductRemainingReasonCommandHandler);
            CropRotationRestrictionExistsCommand = new RelayCommand(CropRotationRestrictionExistsCommandHandler);
            ActualAppliedCommentCommand = new RelayCommand(ActualAppliedCommentCommandHandler);

            // End-of-application, environmental and field commands follow the same
            // one-handler-per-flag pattern. The exception is the planting-date and
            // days-after-planting pair, which is linked in its handlers.
            EndTimeCommand = new RelayCommand(EndTimeCommandHandler);
            EndTemperatureCommand = new RelayCommand(EndTemperatureCommandHandler);
            EndWindSpeedCommand = new RelayCommand(EndWindSpeedCommandHandler);
            EndWindDirectionCommand = new RelayCommand(EndWindDirectionCommandHandler);
            BoomHeightCommand = new RelayCommand(BoomHeightCommandHandler);
            WeedHeightCommand = new RelayCommand(WeedHeightCommandHandler);
            CropStageCommand = new RelayCommand(CropStageCommandHandler);
            BufferWidthCommand = new RelayCommand(BufferWidthCommandHandler);
            RinseCommand = new RelayCommand(RinseCommandHandler);
            HasPrecipitationCommand = new RelayCommand(HasPrecipitationCommandHandler);
            TemperatureForecastCommand = new RelayCommand(TemperatureForecastCommandHandler);
            PrecipitationForecastCommand = new RelayCommand(PrecipitationForecastCommandHandler);
            IsGroundFrozenCommand = new RelayCommand(IsGroundFrozenCommandHandler);
            IsGroundSnowCoveredCommand = new RelayCommand(IsGroundSnowCoveredCommandHandler);
            IsSensitiveCropCheckCommand = new RelayCommand(IsSensitiveCropCheckCommandHandler);
            IsSusceptibleCropCommand = new RelayCommand(IsSusceptibleCropCommandHandler);
            IsTankMixPartnerSiteCheckCommand = new RelayCommand(IsTankMixPartnerSiteCheckCommandHandler);
            PlantingDateCommand = new RelayCommand(PlantingDateCommandHandler);
            NumberOfDaysAfterPlantingCommand = new RelayCommand(NumberOfDaysAfterPlantingCommandHandler);
            BeforeApplicationCommand = new RelayCommand(BeforeApplicationCommandHandler);
            AfterApplicationCommand = new RelayCommand(AfterApplicationCommandHandler);
        }

        /// <summary>
        /// Flips only the after-application group flag and leaves the individual end-of-application
        /// field flags as they are.
        /// </summary>
        private void AfterApplicationCommandHandler()
        {
            ConditionsVisibility.IsAfterApplicationVisible = !ConditionsVisibility.IsAfterApplicationVisible;
        }

        /// <summary>
        /// Same as the after-application toggle: only the group flag changes.
        /// </summary>
        private void BeforeApplicationCommandHandler()
        {
            ConditionsVisibility.IsBeforeApplicationVisible = !ConditionsVisibility.IsBeforeApplicationVisible;
        }

        /// <summary>
        /// Keeps days after planting from being shown without the planting date. Example with both
        /// flags false: the check passes, planting date is set true, then days flips to true. Run
        /// again with both true: the check fails, planting date stays true and days flips to false.
        /// </summary>
        private void NumberOfDaysAfterPlantingCommandHandler()
        {
            // The test reads the days flag before it is flipped, so it fires only when days is
            // about to become visible.
            if (!ConditionsVisibility.IsNumberOfDaysAfterPlantingVisible)
                ConditionsVisibility.IsPlantingDateVisible = true;
            ConditionsVisibility.IsNumberOfDaysAfterPlantingVisible = !ConditionsVisibility.IsNumberOfDaysAfterPlantingVisible;
        }

        /// <summary>
        /// Flips the planting date and copies the result onto days after planting, so the two
        /// appear or disappear together. Starting from planting true and days false, one call gives
        /// both false and another gives both true. After either of these two handlers runs, days is
        /// visible only if the planting date is, whatever the state was before.
        /// </summary>
        private void PlantingDateCommandHandler()
        {
            ConditionsVisibility.IsPlantingDateVisible = !ConditionsVisibility.IsPlantingDateVisible;
            // Assigning instead of flipping means a days flag that was out of step with the
            // planting date is brought back in line here.
            ConditionsVisibility.IsNumberOfDaysAfterPlantingVisible = ConditionsVisibility.IsPlantingDateVisible;
        }

        /// <summary>
        /// The crop and tank-mix checks below are independent toggles with no links to other flags.
        /// </summary>
        private void IsTankMixPartnerSiteCheckCommandHandler()
        {
            ConditionsVisibility.IsTankMixPartnerSiteCheckVisible = !ConditionsVisibility.IsTankMixPartnerSiteCheckVisible;
        }

        private void IsSusceptibleCropCommandHandler()
        {
            ConditionsVisibility.IsSusceptibleCropVisible = !ConditionsVisibility.IsSusceptibleCropVisible;
        }

        private void IsSensitiveCropCheckCommandHandler()
        {
            ConditionsVisibility.IsSensitiveCropCheckVisible = !ConditionsVisibility.IsSensitiveCropCheckVisible;
        }

        private void TemperatureForecastCommandHandler()
        {
            ConditionsVisibility.IsTemperatureForecastVisible = !ConditionsVisibility.IsTemperatureForecastVisible;
        }

        private void PrecipitationForecastCommandHandler()
        {
            ConditionsVisibility.IsPrecipitationForecastVisible = !ConditionsVisibility.IsPrecipitationForecastVisible;
        }

        private void IsGroundSnowCoveredCommandHandler()
        {
            ConditionsVisibility.IsGroundSnowCoveredVisible = !ConditionsVisibility.IsGroundSnowCoveredVisible;
        }

        private void IsGroundFrozenCommandHandler()
        {
            ConditionsVisibility.IsGroundFrozenVisible = !ConditionsVisibility.IsGroundFrozenVisible;
        }

        private void HasPrecipitationCommandHandler()
        {
            ConditionsVisibility.HasPrecipitationVisible = !ConditionsVisibility.HasPrecipitationVisible;
        }

        private void EndWindDirectionCommandHandler()
        {
            ConditionsVisibility.IsEndWindDirectionVisible = !ConditionsVisibility.IsEndWindDirectionVisible;
        }

        private void EndWindSpeedCommandHandler()
        {
            ConditionsVisibility.IsEndWindSpeedVisible = !ConditionsVisibility.IsEndWindSpeedVisible;
        }

        private void EndTemperatureCommandHandler()
        {
            ConditionsVisibility.IsEndTemperatureVisible = !ConditionsVisibility.IsEndTemperatureVisible;
        }

        /// <summary>
        /// The end-side time, temperature and wind flags are separate from their start-side
        /// counterparts, so each side can be shown on its own.
        /// </summary>
        private void EndTimeCommandHandler()
        {
            ConditionsVisibility.IsEndTimeVisible = !ConditionsVisibility.IsEndTimeVisible;
        }

        private void ActualAppliedCommentCommandHandler()
        {
            ConditionsVisibility.IsActualAppliedCommentVisible = !ConditionsVisibility.IsActualAppliedCommentVisible;
        }

        private void CropRotationRestrictionExistsCommandHandler()
        {
            ConditionsVisibility.IsCropRotationRestrictionExistsVisible = !ConditionsVisibility.IsCropRotationRestrictionExistsVisible;
        }

        private void ProductRemainingReasonCommandHandler()
        {
            ConditionsVisibility.IsProductRemainingReasonVisible = !ConditionsVisibility.IsProductRemainingReasonVisible;
        }

        private void ProductRemainingCommandHandler()
        {
            ConditionsVisibility.IsProductRemainingVisible = !ConditionsVisibility.IsProductRemainingVisible;
        }

        private void PreviousGrowerCommandHandler()
        {
            ConditionsVisibility.IsPreviousGrowerVisible = !ConditionsVisibility.IsPreviousGrowerVisible;
        }

        private void PreviousChemJobCommandHandler()
        {
            ConditionsVisibility.IsPreviousChemicalJobVisible = !ConditionsVisibility.IsPreviousChemicalJobVisible;
        }

        private void ProductSuppliedByCommandHandler()
        {
            ConditionsVisibility.IsProductSuppliedByVisible = !ConditionsVisibility.IsProductSuppliedByVisible;
        }

        private void GrowerNotifiedTimeCommandHandler()
        {
            ConditionsVisibility.IsGrowerNotifiedTimeVisible = !ConditionsVisibility.IsGrowerNotifiedTimeVisible;
        }

        private void GrowerNotifiedDateCommandHandler()
        {
            ConditionsVisibility.IsGrowerNotifiedDateVisible = !ConditionsVisibility.IsGrowerNotifiedDateVisible;
        }

        private void GrowerContactedCommandHandler()
        {
            ConditionsVisibility.IsGrowerContactedVisible = !ConditionsVisibility.IsGrowerContactedVisible;
        }

        private void GrowerNotifiedCommandHandler()
        {
            ConditionsVisibility.IsGrowerNotifiedVisible = !ConditionsVisibility.IsGrowerNotifiedVisible;
        }

        private void NozzlePsiCommandHandler()
        {
            ConditionsVisibility.IsNozzlePsiVisible = !ConditionsVisibility.IsNozzlePsiVisible;
        }

        private void NozzleSpacingCommandHandler()
        {
            ConditionsVisibility.IsNozzleSpacingVisible = !ConditionsVisibility.IsNozzleSpacingVisible;
        }

        private void NozzleCommandHandler()
        {
            ConditionsVisibility.IsNozzleVisible = !ConditionsVisibility.IsNozzleVisible;
        }

        private void ApplicationDirectionCommandHandler()
        {
            ConditionsVisibility.IsApplicationDirectionVisible = !ConditionsVisibility.IsApplicationDirectionVisible;
        }

        private void ApplicationSpeedCommandHandler()
        {
            ConditionsVisibility.IsApplicationSpeedVisible = !ConditionsVisibility.IsApplicationSpeedVisible;
        }

        private void HumidityCommandHandler()
        {
            ConditionsVisibility.IsHumidityVisible = !ConditionsVisibility.IsHumidityVisible;
        }

        private void SoilTextureCommandHandler()
        {
            ConditionsVisibility.IsSoilTextureVisible = !ConditionsVisibility.IsSoilTextureVisible;
        }

        private void SoilMoistureCommandHandler()
        {
            ConditionsVisibility.IsSoilMoistureVisible = !ConditionsVisibility.IsSoilMoistureVisible;
        }

        private void FieldConditionCommandHandler()
        {
            ConditionsVisibility.IsFieldConditionVisible = !ConditionsVisibility.IsFieldConditionVisible;
        }

        private void MeterBrandCommandHandler()
        {
            ConditionsVisibility.IsMeterBrandVisible = !ConditionsVisibility.IsMeterBrandVisible;
        }

        private void WindMeterCommandHandler()
        {
            ConditionsVisibility.IsWindMeterVisible = !ConditionsVisibility.IsWindMeterVisible;
        }

        private void StartWindDirectionCommandHandler()
        {
            ConditionsVisibility.IsStartWindDirectionVisible = !ConditionsVisibility.IsStartWindDirectionVisible;
        }

        private void StartWindSpeedCommandHandler()
        {
            ConditionsVisibility.IsStartWindSpeedVisible = !ConditionsVisibility.IsStartWindSpeedVisible;
        }

        private void StartTemperatureCommandHandler()
        {
            ConditionsVisibility.IsStartTemperatureVisible = !ConditionsVisibility.IsStartTemperatureVisible;
        }

        private void StartTimeCommandHandler()
        {
            ConditionsVisibility.IsStartTimeVisible = !ConditionsVisibility.IsStartTimeVisible;
        }

        private void DateAppliedCommandHandler()
        {
            ConditionsVisibility.IsDateAppliedVisible = !ConditionsVisibility.IsDateAppliedVisible;
        }

        private void BoomHeightCommandHandler()
        {
            ConditionsVisibility.IsBoomHeightVisible = !ConditionsVisibility.IsBoomHeightVisible;
        }

        private void WeedHeightCommandHandler()
        {
            ConditionsVisibility.IsWeedHeightVisible = !ConditionsVisibility.IsWeedHeightVisible;
        }

        private void CropStageCommandHandler()
        {
            ConditionsVisibility.IsCropStageVisible = !ConditionsVisibility.IsCropStageVisible;
        }

        private void BufferWidthCommandHandler()
        {
            ConditionsVisibility.IsBufferWidthVisible = !ConditionsVisibility.IsBufferWidthVisible;
        }

        private void RinseCommandHandler()
        {
            ConditionsVisibility.IsRinseVisible = !ConditionsVisibility.IsRinseVisible;
        }

        /// <summary>
        /// Loads the stored flags into ConditionsVisibility. The navigation parameters are not
        /// read. Nothing is reset in the catch, so on failure the entity keeps whatever values it
        /// had when the exception was thrown.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            try
            {
                // Busy state starts before loading and ends in finally, so the indicator is
                // cleared on both success and failure.
                BeginBusy(Messages.LoadingConditions);
                
                // Loads into the existing entity, since the property is get-only and cannot be
                // replaced. Bindings made before Initialize therefore see the loaded values.
                ConditionsVisibility.LoadConditionsVisibility(_applicationContextService.UserConditions);
            }
            catch (Exception ex)
            {
                // The exception is logged, turned into a user-facing toast and not rethrown, so
                // Initialize returns normally even when loading fails.
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex));
            }
            finally
            {
                // Runs after both the success path and the catch, pairing with the BeginBusy call
                // above.
                EndBusy();
            }
        }

        /// <summary>
        /// Public get-only commands for the view to bind to. Each is assigned once in the
        /// constructor and never replaced.
        /// </summary>
        public RelayCommand DateAppliedCommand { get; }
        public RelayCommand StartTimeCommand { get; }
        public RelayCommand StartTemperatureCommand { get; }
        public RelayCommand StartWindSpeedCommand { get; }
        public RelayCommand StartWindDirectionCommand { get; }
        public RelayCommand WindMeterCommand { get; }
        public RelayCommand MeterBrandCommand { get; }
        public RelayCommand FieldConditionCommand { get; }
        public RelayCommand SoilMoistureCommand { get; }
        public RelayCommand SoilTextureCommand { get; }
        public RelayCommand HumidityCommand { get; }
        public RelayCommand ApplicationSpeedCommand { get; }
        public RelayCommand ApplicationDirectionCommand { get; }
        public RelayCommand NozzleCommand { get; }
        public RelayCommand NozzleSpacingCommand { get; }
        public RelayCommand NozzlePsiCommand { get; }
        public RelayCommand GrowerNotifiedCommand { get; }
        public RelayCommand GrowerContactedCommand { get; }
        public RelayCommand GrowerNotifiedDateCommand { get; }
        public RelayCommand GrowerNotifiedTimeCommand { get; }
        public RelayCommand ProductSuppliedByCommand { get; }
        public RelayCommand PreviousChemJobCommand { get; }
        public RelayCommand PreviousGrowerCommand { get; }
        public RelayCommand ProductRemainingCommand { get; }
        public RelayCommand ProductRemainingReasonCommand { get; }
        public RelayCommand CropRotationRestrictionExistsCommand { get; }
        public RelayCommand ActualAppliedCommentCommand { get; }
        public RelayCommand EndTimeCommand { get; }
        public RelayCommand EndTemperatureCommand { get; }
        public RelayCommand EndWindSpeedCommand { get; }
        public RelayCommand EndWindDirectionCommand { get; }
        public RelayCommand BoomHeightCommand { get; }
        public RelayCommand WeedHeightCommand { get; }
        public RelayCommand CropStageCommand { get; }
        public RelayCommand BufferWidthCommand { get; }
        public RelayCommand RinseCommand { get; }

        //Environmentals
        public RelayCommand HasPrecipitationCommand { get; }
        /// <summary>
        /// Environmental toggles. Each flips a single flag, and none affects another.
        /// </summary>
        public RelayCommand TemperatureForecastCommand { get; }
        public RelayCommand PrecipitationForecastCommand { get; }
        public RelayCommand IsGroundFrozenCommand { get; }
        public RelayCommand IsGroundSnowCoveredCommand { get; }

        //Field
        public RelayCommand IsSensitiveCropCheckCommand { get; }
        /// <summary>
        /// Field toggles. The last two pairs differ: planting date and days after planting are
        /// linked, while before and after application switch whole groups.
        /// </summary>
        public RelayCommand IsSusceptibleCropCommand { get; }
        public RelayCommand IsTankMixPartnerSiteCheckCommand { get; }
        public RelayCommand PlantingDateCommand { get; }
        public RelayCommand NumberOfDaysAfterPlantingCommand { get; }
        public RelayCommand BeforeApplicationCommand { get; }
        public RelayCommand AfterApplicationCommand { get; }

        /// <summary>
        /// Hands the live entity to the context service. In this class, toggles made since
        /// Initialize reach UserConditions only through this assignment.
        /// </summary>
        private void SaveSettings()
        {
            // Assigns the entity object itself, not a new one built from its flags.
            _applicationContextService.UserConditions = ConditionsVisibility;
        }

        /// <summary>
        /// Storing happens here and not after each toggle, so the flags reach UserConditions when
        /// Destroy is called. Without that call, command edits are not written back by this class.
        /// </summary>
        public void Destroy()
        {
            SaveSettings();
        }

    }
}
