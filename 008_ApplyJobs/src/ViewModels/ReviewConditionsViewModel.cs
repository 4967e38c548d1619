/*
 * Collects the field and weather conditions recorded for a spray or blend job, and completes the
 * job from them. Initialize(INavigationParameters) runs only on a fresh forward navigation that
 * carries a "Job" entity, and it hands that entity to Initialize(job). Initialize(job) stores it
 * in _blendJob, loads which condition fields are visible, defaults the date and times, and copies
 * the job's stored conditions onto the bindable properties. Each Show...Dialog command prompts for
 * one value and writes it to its property. CompleteJobCommand copies the properties back onto
 * _blendJob. It then either sends the job to the signature page or updates it through the job
 * service and the local repository before going back. Every path that reads _blendJob needs
 * Initialize(job) to have run first.
 */
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Apply.Jobs.Common;
using Apply.Jobs.Services.Interfaces;
using Apply.Jobs.ViewModels.Interfaces;
using Prism.Modularity;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Apply.Jobs.ViewModels
{
    public class ReviewConditionsViewModel : BaseViewModel, IReviewConditionsViewModel
    {
        #region Services

        /// <summary>
        /// Copies of services the base class also receives, kept so this class can call them
        /// directly.
        /// </summary>
        private readonly INavigationService _navigationService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IConditionsService _conditionsService;
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        /// <summary>
        /// Sends the completed job to the job service; see CompleteJobAsync.
        /// </summary>
        private readonly IBlendJobService _blendJobService;
        /// <summary>
        /// Local store that receives the updated job entity after a successful completion, but only
        /// if the job has a non-empty DocumentId.
        /// </summary>
        private readonly IRepository<SolroRiaJobEntity> _repository;
        /// <summary>
        /// Source of the current time: it defaults DateApplied, StartTime and EndTime, stamps the
        /// check dates and counts the days since planting.
        /// </summary>
        private readonly IDateTimeProvider _dateTimeProvider;

        #endregion

        #region CommandHandlers

        /// <summary>
        /// Bound commands, each wrapping one prompt handler below; every one is created in the
        /// constructor.
        /// </summary>
        public AsyncRelayCommand ShowHumidityDialogCommand { get; }
        public AsyncRelayCommand ShowForecastMaxTemperatureDialogCommand { get; }
        public AsyncRelayCommand ShowForecastMinTemperatureDialogCommand { get; }
        public AsyncRelayCommand ShowForecastPrecipitationPercentageDialogCommand { get; }
        public AsyncRelayCommand ShowForecastPrecipitationAmountDialogCommand { get; }

        public AsyncRelayCommand ShowNumberOfDaysAfterPlantingDialogCommand { get; }

        public AsyncRelayCommand ShowStartWindSpeedDialogCommand { get; }
        public AsyncRelayCommand ShowEndWindSpeedDialogCommand { get; }
        public AsyncRelayCommand ShowStartTemperatureDialogCommand { get; }
        public AsyncRelayCommand ShowEndTemperatureDialogCommand { get; }
        public AsyncRelayCommand ShowApplicationSpeedDialogCommand { get; }
        public AsyncRelayCommand ShowNozzlePressureDialogCommand { get; }
        public AsyncRelayCommand ShowWeedHeightDialogCommand { get; }
        public AsyncRelayCommand ShowBufferWidthDialogCommand { get; }
        public AsyncRelayCommand ShowBoomHeightDialogCommand { get; }
        /// <summary>
        /// Runs CompleteJobCommandHandler, which either goes to signature capture or completes the
        /// job directly.
        /// </summary>
        public AsyncRelayCommand CompleteJobCommand { get; }

        /// <summary>
        /// Prompts for the day count and overwrites NumberOfDaysAfterPlanting with the parsed text.
        /// Changing PlantingDate later recomputes the count, so whichever of the two happens last
        /// decides the value.
        /// </summary>
        private async Task ShowNumberOfDaysAfterPlantingDialogCommandHandler()
        {
            var crop = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.NumberOfDaysAfterPlantingText, LabelsAndPlaceHolders.NumberOfDaysAfterPlantingText,
                "Days", LabelsAndPlaceHolders.SubmitText, LabelsAndPlaceHolders.CancelText);

            // A null prompt result and an unsuccessful one (for example a cancel) are both caught
            // by "!= true", and the property is left unchanged.
            if (crop?.IsSuccess != true)
            {
                return;
            }

            NumberOfDaysAfterPlanting = NumericHelper.StringToIntSafe(crop.Value);
        }


        /// <summary>
        /// The precipitation amount is stored as a number with no unit suffix. The temperature,
        /// speed and pressure handlers further down store formatted strings instead.
        /// </summary>
        private async Task ShowForecastPrecipitationAmountDialogCommandHandler()
        {
            var crop = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.ForecastPrecipitationAmountText, LabelsAndPlaceHolders.PrecipitationAmountText,
                "in", LabelsAndPlaceHolders.SubmitText, LabelsAndPlaceHolders.CancelText);

            if (crop?.IsSuccess != true)
            {
                return;
            }

            Precipitation24Hour = NumericHelper.StringToDoubleSafe(crop.Value);
        }

        /// <summary>
        /// Stores the chance of precipitation as a plain number; the unit text passed to the prompt
        /// is only display text for the dialog.
        /// </summary>
        private async Task ShowForecastPrecipitationPercentageDialogCommandHandler()
        {
            var crop = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.ForecastPrecipitationPercentageText, LabelsAndPlaceHolders.PrecipitationChanceText,
                LabelsAndPlaceHolders.PrecipitationChanceText, LabelsAndPlaceHolders.SubmitText, LabelsAndPlaceHolders.CancelText);

            if (crop?.IsSuccess != true)
            {
                return;
            }

            PrecipitationChance24Hour = NumericHelper.StringToDoubleSafe(crop.Value);
        }

        /// <summary>
        /// Forecast low is kept as a nullable double and shown with " °F" only in the prompt, not
        /// in the stored value.
        /// </summary>
        private async Task ShowForecastMinTemperatureDialogCommandHandler()
        {
            var crop = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.ForecastMinTemperatureText, LabelsAndPlaceHolders.ForecastMinTemperatureText,
                " °F", LabelsAndPlaceHolders.SubmitText, LabelsAndPlaceHolders.CancelText);

            if (crop?.IsSuccess != true)
            {
                return;
            }

            Next24ForecastLow = NumericHelper.StringToDoubleSafe(crop.Value);
        }

        /// <summary>
        /// Same flow as the forecast-low prompt, but it writes Next24ForecastHigh.
        /// </summary>
        private async Task ShowForecastMaxTemperatureDialogCommandHandler()
        {
            var crop = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.ForecastMaxTemperatureText, LabelsAndPlaceHolders.ForecastMaxTemperatureText,
                " °F", LabelsAndPlaceHolders.SubmitText, LabelsAndPlaceHolders.CancelText);

            if (crop?.IsSuccess != true)
            {
                return;
            }

            Next24ForecastHigh = NumericHelper.StringToDoubleSafe(crop.Value);
        }


        #endregion

        #region Observable Properties

        /// <summary>
        /// Passes the shared services to the base class and keeps its own references. It then
        /// creates all sixteen commands, so bindings see non-null commands as soon as the view
        /// model exists.
        /// </summary>
        public ReviewConditionsViewModel(
            INavigationService navigationService, IDisplayService displayService,
            ILoggingService loggingService, IApplicationContextService applicationContextService,
            IConditionsService conditionsService, IBlendJobService blendJobService,
            IModuleManager moduleManager, IRepository<SolroRiaJobEntity> repository,
            IDateTimeProvider dateTimeProvider, IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager,
                analyticsService)
        {
            _navigationService = navigationService;
            _applicationContextService = applicationContextService;
            _conditionsService = conditionsService;
            _blendJobService = blendJobService;
            _repository = repository;
            _dateTimeProvider = dateTimeProvider;
            _displayService = displayService;
            _loggingService = loggingService;

            ShowEndWindSpeedDialogCommand = new AsyncRelayCommand(ShowEndWindSpeedDialogCommandHandler);
            ShowStartWindSpeedDialogCommand = new AsyncRelayCommand(ShowStartWindSpeedDialogCommandHandler);
            ShowStartTemperatureDialogCommand = new AsyncRelayCommand(ShowStartTemperatureDialogCommandHandler);
            ShowEndTemperatureDialogCommand = new AsyncRelayCommand(ShowEndTemperatureDialogCommandHandler);
            ShowApplicationSpeedDialogCommand = new AsyncRelayCommand(ShowApplicationSpeedDialogCommandHandler);
            ShowNozzlePressureDialogCommand = new AsyncRelayCommand(ShowNozzlePressureDialogCommandHandler);
            ShowHumidityDialogCommand = new AsyncRelayCommand(ShowHumidityDialogCommandHandler);
            CompleteJobCommand = new AsyncRelayCommand(CompleteJobCommandHandler);
            ShowForecastMaxTemperatureDialogCommand = new AsyncRelayCommand(ShowForecastMaxTemperatureDialogCommandHandler);
            ShowForecastMinTemperatureDialogCommand = new AsyncRelayCommand(ShowForecastMinTemperatureDialogCommandHandler);
            ShowForecastPrecipitationPercentageDialogCommand = new AsyncRelayCommand(ShowForecastPrecipitationPercentageDialogCommandHandler);
            ShowForecastPrecipitationAmountDialogCommand = new AsyncRelayCommand(ShowForecastPrecipitationAmountDialogCommandHandler);
            ShowNumberOfDaysAfterPlantingDialogCommand = new AsyncRelayCommand(ShowNumberOfDaysAfterPlantingDialogCommandHandler);
            ShowBoomHeightDialogCommand = new AsyncRelayCommand(ShowBoomHeightDialogCommandHandler);
            ShowWeedHeightDialogCommand = new AsyncRelayCommand(ShowWeedHeightDialogCommandHandler);
            ShowBufferWidthDialogCommand = new AsyncRelayCommand(ShowBufferWidthDialogCommandHandler);
        }

        /// <summary>
        /// Date the job was applied. Initialize sets it from the job, or to the current date and
        /// time when the job has none.
        /// </summary>
        private DateTime _dateApplied;
        public DateTime DateApplied
        {
            get => _dateApplied;
            set => SetProperty(ref _dateApplied, value);
        }

        /// <summary>
        /// Start time of day. GetUpdatedJob turns it back into a string on the job through
        /// StringHelper.ConvertTimeSpanToString.
        /// </summary>
        private TimeSpan _startTime;
        public TimeSpan StartTime
        {
            get => _startTime;
            set => SetProperty(ref _startTime, value);
        }

        /// <summary>
        /// Holds display text such as "72 °F", built by ShowStartTemperatureDialogCommandHandler,
        /// not a number.
        /// </summary>
        private string _startTemperature;
        public string StartTemperature
        {
            get => _startTemperature;
            set => SetProperty(ref _startTemperature, value);
        }

        /// <summary>
        /// Holds text such as "8 MPH" from the start wind-speed prompt, or an empty string when the
        /// user submitted nothing.
        /// </summary>
        private string _startWindSpeed;
        public string StartWindSpeed
        {
            get => _startWindSpeed;
            set => SetProperty(ref _startWindSpeed, value);
        }

        private string _startWindDirection;
        public string StartWindDirection
        {
            get => _startWindDirection;
            set => SetProperty(ref _startWindDirection, value);
        }

        private bool _windMeter;
        public bool WindMeter
        {
            get => _windMeter;
            set => SetProperty(ref _windMeter, value);
        }

        private string _meterBrand;
        public string MeterBrand
        {
            get => _meterBrand;
            set => SetProperty(ref _meterBrand, value);
        }

        private string _fieldCondition;
        public string FieldCondition
        {
            get => _fieldCondition;
            set => SetProperty(ref _fieldCondition, value);
        }

        private string _soilMoisture;
        public string SoilMoisture
        {
            get => _soilMoisture;
            set => SetProperty(ref _soilMoisture, value);
        }

        private string _soilTexture;
        public string SoilTexture
        {
            get => _soilTexture;
            set => SetProperty(ref _soilTexture, value);
        }

        /// <summary>
        /// Nullable so that "not entered" differs from zero; set by the humidity prompt.
        /// </summary>
        private double? _humidity;
        public double? Humidity
        {
            get => _humidity;
            set => SetProperty(ref _humidity, value);
        }

        /// <summary>
        /// Formatted text, for example "6 MPH", from the application-speed prompt.
        /// </summary>
        private string _applicationSpeed;
        public string ApplicationSpeed
        {
            get => _applicationSpeed;
            set => SetProperty(ref _applicationSpeed, value);
        }

        private string _applicationDirection;
        public string ApplicationDirection
        {
            get => _applicationDirection;
            set => SetProperty(ref _applicationDirection, value);
        }

        private string _nozzle;
        public string Nozzle
        {
            get => _nozzle;
            set => SetProperty(ref _nozzle, value);
        }

        private string _nozzleSpacing;
        public string NozzleSpacing
        {
            get => _nozzleSpacing;
            set => SetProperty(ref _nozzleSpacing, value);
        }

        /// <summary>
        /// Formatted text, for example "40 PSI", built from the integer parsed out of the prompt
        /// input.
        /// </summary>
        private string _nozzlePsi;
        public string NozzlePsi
        {
            get => _nozzlePsi;
            set => SetProperty(ref _nozzlePsi, value);
        }

        private bool _growerNotified;
        public bool GrowerNotified
        {
            get => _growerNotified;
            set => SetProperty(ref _growerNotified, value);
        }

        private string _growerContacted;
        public string GrowerContacted
        {
            get => _growerContacted;
            set => SetProperty(ref _growerContacted, value);
        }

        private DateTime _growerNotifiedDate;
        public DateTime GrowerNotifiedDate
        {
            get => _growerNotifiedDate;
            set => SetProperty(ref _growerNotifiedDate, value);
        }

        private TimeSpan _growerNotifiedTime;
        public TimeSpan GrowerNotifiedTime
        {
            get => _growerNotifiedTime;
            set => SetProperty(ref _growerNotifiedTime, value);
        }

        private string _productSuppliedBy;
        public string ProductSuppliedBy
        {
            get => _productSuppliedBy;
            set => SetProperty(ref _productSuppliedBy, value);
        }

        private string _previousChemJob;
        public string PreviousChemJob
        {
            get => _previousChemJob;
            set => SetProperty(ref _previousChemJob, value);
        }

        private string _previousGrower;
        public string PreviousGrower
        {
            get => _previousGrower;
            set => SetProperty(ref _previousGrower, value);
        }

        private bool _productRemaining;
        public bool ProductRemaining
        {
            get => _productRemaining;
            set => SetProperty(ref _productRemaining, value);
        }

        private string _productRemainingReason;
        public string ProductRemainingReason
        {
            get => _productRemainingReason;
            set => SetProperty(ref _productRemainingReason, value);
        }

        private bool _cropRotationRestrictionExists;
        public bool CropRotationRestrictionExists
        {
            get => _cropRotationRestrictionExists;
            set => SetProperty(ref _cropRotationRestrictionExists, value);
        }

        private string _actualAppliedComment;
        public string ActualAppliedComment
        {
            get => _actualAppliedComment;
            set => SetProperty(ref _actualAppliedComment, value);
        }

        /// <summary>
        /// End time of day. Like StartTime, it defaults to the current time of day when the job has
        /// no stored end time.
        /// </summary>
        private TimeSpan _endTime;
        public TimeSpan EndTime
        {
            get => _endTime;
            set => SetProperty(ref _endTime, value);
        }

        /// <summary>
        /// Formatted text such as "80 °F", set by the end-temperature prompt.
        /// </summary>
        private string _endTemperature;
        public string EndTemperature
        {
            get => _endTemperature;
            set => SetProperty(ref _endTemperature, value);
        }

        private string _endWindSpeed;
        public string EndWindSpeed
        {
            get => _endWindSpeed;
            set => SetProperty(ref _endWindSpeed, value);
        }

        private string _endWindDirection;
        public string EndWindDirection
        {
            get => _endWindDirection;
            set => SetProperty(ref _endWindDirection, value);
        }
        /// <summary>
        /// Filled in Initialize from the user's condition settings.
        /// UpdatedNumberOfDaysAfterPlanting reads it and does nothing when the days field is
        /// hidden.
        /// </summary>
        public ConditionsVisibilityEntity ConditionsVisibility { get; } = new ConditionsVisibilityEntity();

        /// <summary>
        /// The backing field name differs from the property name. Next24ForecastHigh reads and
        /// writes _maxTemperature24Hour.
        /// </summary>
        private double? _maxTemperature24Hour;
        public double? Next24ForecastHigh
        {
            get => _maxTemperature24Hour;
            set => SetProperty(ref _maxTemperature24Hour, value);
        }

        /// <summary>
        /// Next24ForecastLow is backed by _minTemperature24Hour.
        /// </summary>
        private double? _minTemperature24Hour;
        public double? Next24ForecastLow
        {
            get => _minTemperature24Hour;
            set => SetProperty(ref _minTemperature24Hour, value);
        }

        private double? _precipitation24Hour;
        public double? Precipitation24Hour
        {
            get => _precipitation24Hour;
            set => SetProperty(ref _precipitation24Hour, value);
        }

        private double? _precipitationChance24Hour;
        public double? PrecipitationChance24Hour
        {
            get => _precipitationChance24Hour;
            set => SetProperty(ref _precipitationChance24Hour, value);
        }

        /// <summary>
        /// Setting true stamps SensitiveCropCheckDate with today's date, with the time removed.
        /// Setting false or null leaves the earlier date in place.
        /// </summary>
        private bool? _sensitiveCropCheck;
        public bool? SensitiveCropCheck
        {
            get => _sensitiveCropCheck;
            set
            {
                // Returning on an equal value keeps a repeated "true" from moving the stamped date
                // to today.
                if (_sensitiveCropCheck == value)
                {
                    return;
                }

                SetProperty(ref _sensitiveCropCheck, value);

                if (value == true)
                {
                    SensitiveCropCheckDate = _dateTimeProvider.Now.Date;
                }
            }
        }

        private DateTime? _sensitiveCropCheckDate;
        public DateTime? SensitiveCropCheckDate
        {
            get => _sensitiveCropCheckDate;
            set => SetProperty(ref _sensitiveCropCheckDate, value);
        }

        /// <summary>
        /// Behaves like SensitiveCropCheck: a change to true stamps TankMixPartnerSiteCheckDate
        /// with today's date, and other changes leave the date alone.
        /// </summary>
        private bool? _tankMixPartnerSiteCheck;
        public bool? TankMixPartnerSiteCheck
        {
            get => _tankMixPartnerSiteCheck;
            set
            {
                if (_tankMixPartnerSiteCheck == value)
                {
                    return;
                }

                SetProperty(ref _tankMixPartnerSiteCheck, value);

                if (value == true)
                {
                    TankMixPartnerSiteCheckDate = _dateTimeProvider.Now.Date;
                }
            }
        }

        private DateTime? _tankMixPartnerSiteCheckDate;
        public DateTime? TankMixPartnerSiteCheckDate
        {
            get => _tankMixPartnerSiteCheckDate;
            set => SetProperty(ref _tankMixPartnerSiteCheckDate, value);
        }

        private string _susceptibleCrop;
        public string SusceptibleCrop
        {
            get => _susceptibleCrop;
            set => SetProperty(ref _susceptibleCrop, value);
        }

        private bool? _isSoilSnowCovered;
        public bool? IsGroundSnowCovered
        {
            get => _isSoilSnowCovered;
            set => SetProperty(ref _isSoilSnowCovered, value);
        }

        private bool? _isSoilFrozen;
        public bool? IsGroundFrozen
        {
            get => _isSoilFrozen;
            set => SetProperty(ref _isSoilFrozen, value);
        }

        private bool? _hasPrecipitation;
        public bool? HasPrecipitation
        {
            get => _hasPrecipitation;
            set => SetProperty(ref _hasPrecipitation, value);
        }

        /// <summary>
        /// Each real change, including a change to null, recomputes NumberOfDaysAfterPlanting. That
        /// overwrites any value typed into the days prompt.
        /// </summary>
        private DateTime? _plantingDate;
        public DateTime? PlantingDate
        {
            get => _plantingDate;
            set
            {
                if (_plantingDate == value)
                {
                    return;
                }

                SetProperty(ref _plantingDate, value);

                UpdatedNumberOfDaysAfterPlanting();
            }
        }

        /// <summary>
        /// Counts whole days between today (midnight) and PlantingDate, ignoring the sign. A
        /// planting date ten days ago gives 10, and one three days ahead gives -3, stored as 3. If
        /// PlantingDate carries a time of noon ten days back, the gap is 9.5 days and Days
        /// truncates it to 9.
        /// </summary>
        private void UpdatedNumberOfDaysAfterPlanting()
        {
            // When the field is hidden, the stored count is left as it was, not cleared.
            if (!ConditionsVisibility.IsNumberOfDaysAfterPlantingVisible)
            {
                return;
            }

            // Clearing the planting date also clears the day count.
            if (!PlantingDate.HasValue)
            {
                NumberOfDaysAfterPlanting = null;
                return;
            }

            NumberOfDaysAfterPlanting = Math.Abs((_dateTimeProvider.Now.Date - PlantingDate.Value).Days);
        }

        private int? _numberOfDaysAfterPlanting;

        public int? NumberOfDaysAfterPlanting
        {
            get => _numberOfDaysAfterPlanting;
            set => SetProperty(ref _numberOfDaysAfterPlanting, value);
        }

        /// <summary>
        /// There is no equality check here. Each assignment of null, even a repeated one, resets
        /// BeforeApplicationCleanoutMethod to an empty string, so a method never remains without a
        /// date.
        /// </summary>
        private DateTime? _beforeApplicationCleanoutDate;
        public DateTime? BeforeApplicationCleanoutDate
        {
            get => _beforeApplicationCleanoutDate;
            set
            {
                SetProperty(ref _beforeApplicationCleanoutDate, value);

                if (!value.HasValue)
                {
                    BeforeApplicationCleanoutMethod = string.Empty;
                }
            }
        }

        private string _beforeApplicationCleanoutMethod;
        public string BeforeApplicationCleanoutMethod
        {
            get => _beforeApplicationCleanoutMethod;
            set => SetProperty(ref _beforeApplicationCleanoutMethod, value);
        }

        /// <summary>
        /// Same rule as the before-application cleanout: a null date empties
        /// AfterApplicationCleanoutMethod.
        /// </summary>
        private DateTime? _afterApplicationCleanoutDate;
        public DateTime? AfterApplicationCleanoutDate
        {
            get => _afterApplicationCleanoutDate;
            set
            {
                SetProperty(ref _afterApplicationCleanoutDate, value);

                if (!value.HasValue)
                {
                    AfterApplicationCleanoutMethod = string.Empty;
                }
            }
        }

        private string _afterApplicationCleanoutMethod;
        public string AfterApplicationCleanoutMethod
        {
            get => _afterApplicationCleanoutMethod;
            set => SetProperty(ref _afterApplicationCleanoutMethod, value);
        }

        /// <summary>
        /// Whole number parsed from the boom-height prompt.
        /// </summary>
        private int? _boomHeight;
        public int? BoomHeight
        {
            get => _boomHeight;
            set => SetProperty(ref _boomHeight, value);
        }

        private int? _weedHeight;
        public int? WeedHeight
        {
            get => _weedHeight;
            set => SetProperty(ref _weedHeight, value);
        }

        private string _cropStage;
        public string CropStage
        {
            get => _cropStage;
            set => SetProperty(ref _cropStage, value);
        }

        private int? _bufferWidth;
        public int? BufferWidth
        {
            get => _bufferWidth;
            set => SetProperty(ref _bufferWidth, value);
        }

        private bool _rinse;
        public bool Rinse
        {
            get => _rinse;
            set => SetProperty(ref _rinse, value);
        }

        /// <summary>
        /// The job being reviewed. Only Initialize(job) sets it, and IsPrimaryApplicator,
        /// GetUpdatedJob and the completion path read it. Before that it is null.
        /// </summary>
        private SolroRiaJobEntity _blendJob;

        /// <summary>
        /// True when the current applicator permission has no Id, or when that Id matches the job's
        /// primary assignee. When _blendJob is still null and the permission Id is set, the
        /// comparison is null against a value, so the result is false. Initialize raises a change
        /// for it after setting _blendJob, because no setter notifies for this computed property.
        /// </summary>
        public bool IsPrimaryApplicator =>
            _applicationContextService.ApplicatorPermission.Id == null ||
            _blendJob?.JobAssignment?.Primary?.Id == _applicationContextService.ApplicatorPermission.Id;

        /// <summary>
        /// Fetched from the conditions service on every read and not cached.
        /// </summary>
        public List<string> ApplicationDirections => _conditionsService.GetApplicationDirection();

        public List<string> Directions => _conditionsService.GetDirection();

        #endregion

        #region Command Handlers

        /// <summary>
        /// An empty submission stores an empty string. Otherwise the input is parsed to an integer
        /// and suffixed, so "40" becomes "40 PSI".
        /// </summary>
        private async Task ShowNozzlePressureDialogCommandHandler()
        {
            var psi = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.NozzlePSIText,
                LabelsAndPlaceHolders.NozzlePSIText, LabelsAndPlaceHolders.PSIText,
                LabelsAndPlaceHolders.SubmitText, LabelsAndPlaceHolders.CancelText);

            if (psi?.IsSuccess != true)
            {
                return;
            }

            NozzlePsi = !string.IsNullOrEmpty(psi.Value) ? $"{psi.Value.StringToIntSafe()}{" PSI"}" : string.Empty;
        }

        /// <summary>
        /// Same pattern as the pressure prompt, with an " MPH" suffix: "6" becomes "6 MPH".
        /// </summary>
        private async Task ShowApplicationSpeedDialogCommandHandler()
        {
            var speed = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.ApplicationSpeedText, LabelsAndPlaceHolders.ApplicationSpeedText,
                LabelsAndPlaceHolders.MPHText, LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText);

            if (speed?.IsSuccess != true)
            {
                return;
            }

            ApplicationSpeed = !string.IsNullOrEmpty(speed.Value) ? $"{speed.Value.StringToIntSafe()}{" MPH"}" : string.Empty;
        }

        /// <summary>
        /// An empty input clears EndTemperature. Other input becomes the parsed integer followed by
        /// " °F".
        /// </summary>
        private async Task ShowEndTemperatureDialogCommandHandler()
        {
            var temp = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.EndTemperatureText, LabelsAndPlaceHolders.EndTemperatureText, " °F",
                LabelsAndPlaceHolders.SubmitText, LabelsAndPlaceHolders.CancelText);

            if (temp?.IsSuccess != true)
            {
                return;
            }

            EndTemperature = !string.IsNullOrEmpty(temp.Value) ? $"{temp.Value.StringToIntSafe()}{" °F"}" : string.Empty;
        }

        /// <summary>
        /// Same as the end-temperature prompt, but it writes StartTemperature.
        /// </summary>
        private async Task ShowStartTemperatureDialogCommandHandler()
        {
            var temp = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.StartTemperatureText, LabelsAndPlaceHolders.StartTemperatureText, " °F",
                LabelsAndPlaceHolders.SubmitText, LabelsAndPlaceHolders.CancelText);

            if (temp?.IsSuccess != true)
            {
                return;
            }

            StartTemperature = !string.IsNullOrEmpty(temp.Value) ? $"{temp.Value.StringToIntSafe()}{" °F"}" : string.Empty;
        }

        /// <summary>
        /// Stores the parsed integer with " MPH", or an empty string for empty input.
        /// </summary>
        private async Task ShowStartWindSpeedDialogCommandHandler()
        {
            var windSpeed = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.StartWindSpeedText, LabelsAndPlaceHolders.StartWindSpeedText,
                LabelsAndPlaceHolders.MPHText, LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText);

            if (windSpeed?.IsSuccess != true)
            {
                return;
            }

            StartWindSpeed = !string.IsNullOrEmpty(windSpeed.Value) ? $"{windSpeed.Value.StringToIntSafe()}{" MPH"}" : string.Empty;
        }

        /// <summary>
        /// Mirrors the start wind-speed prompt for the end reading.
        /// </summary>
        private async Task ShowEndWindSpeedDialogCommandHandler()
        {
            var windSpeed = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.EndWindSpeedText, LabelsAndPlaceHolders.EndWindSpeedText,
                LabelsAndPlaceHolders.MPHText, LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText);

            if (windSpeed?.IsSuccess != true)
            {
                return;
            }
            
            EndWindSpeed = !string.IsNullOrEmpty(windSpeed.Value) ? $"{windSpeed.Value.StringToIntSafe()}{" MPH"}" : string.Empty;
        }

        /// <summary>
        /// The only prompt here that asks for numeric input (InputType.Number) and uses ButtonTexts
        /// for its buttons. The result is stored as a nullable double with no suffix.
        /// </summary>
        private async Task ShowHumidityDialogCommandHandler()
        {
            var humidity = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.HumidityText, LabelsAndPlaceHolders.HumidityText, "%",
                ButtonTexts.Submit, ButtonTexts.Cancel, InputType.Number);

            if (humidity?.IsSuccess != true)
            {
                return;
            }

            Humidity = humidity.Value.StringToDoubleSafe();
        }

        /// <summary>
        /// Same outcome as the "!= true" guards above, written as a positive check. A null or
        /// unsuccessful result leaves WeedHeight unchanged.
        /// </summary>
        private async Task ShowWeedHeightDialogCommandHandler()
        {
            var weedHeight = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.WeedHeightText, LabelsAndPlaceHolders.WeedHeightText,
                LabelsAndPlaceHolders.WeedHeightText, ButtonTexts.Submit, ButtonTexts.Cancel);

            if (weedHeight?.IsSuccess == true)
            {
                WeedHeight = weedHeight.Value.StringToIntSafe();
            }
        }

        /// <summary>
        /// Parses the submitted buffer width to an integer; a cancelled prompt changes nothing.
        /// </summary>
        private async Task ShowBufferWidthDialogCommandHandler()
        {
            var bufferWidth = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.BufferWidthText, LabelsAndPlaceHolders.BufferWidthText,
                LabelsAndPlaceHolders.BufferWidthText, ButtonTexts.Submit, ButtonTexts.Cancel);

            if (bufferWidth?.IsSuccess == true)
            {
                BufferWidth = bufferWidth.Value.StringToIntSafe();
            }
        }

        /// <summary>
        /// Parses the submitted boom height to an integer; a cancelled prompt changes nothing.
        /// </summary>
        private async Task ShowBoomHeightDialogCommandHandler()
        {
            var boomHeight = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.BoomHeightText, LabelsAndPlaceHolders.BoomHeightText,
                LabelsAndPlaceHolders.BoomHeightText, ButtonTexts.Submit, ButtonTexts.Cancel);

            if (boomHeight?.IsSuccess == true)
            {
                BoomHeight = boomHeight.Value.StringToIntSafe();
            }
        }

        /// <summary>
        /// If the user setting requires a signature, the updated job is only passed to the
        /// signature page, and nothing is sent to the service here. Otherwise the job is completed
        /// through the service. On success the local copy is updated and the app goes back two
        /// pages. Any exception is logged, shown as a toast and followed by a single step back. The
        /// finally block ends the busy state on every path.
        /// </summary>
        private async Task CompleteJobCommandHandler()
        {
            try
            {
                BeginBusy(Messages.CompletingJob);

                if (_applicationContextService.UserSetting.IsCaptureSignatureRequired)
                {
                    // NavigateToFinalizeConditionSignatureViewAsync catches its own exceptions, so
                    // navigation errors on this branch never reach the catch below.
                    await NavigateToFinalizeConditionSignatureViewAsync();
                }
                else
                {
                    // A false result has already shown a toast and gone back one page inside
                    // CompleteJobAsync, so nothing more happens here.
                    if (await CompleteJobAsync())
                    {
                        // GetUpdatedJob already wrote the entered conditions into _blendJob, so
                        // the repository receives the edited entity. A job with an empty
                        // DocumentId is not written to it.
                        if (_blendJob.DocumentId != Guid.Empty)
                        {
                            _repository.Update(_blendJob);
                        }

                        // Goes back two pages on success, against one page on failure.
                        await _navigationService.SafeGoBackAsync(2);
                    }
                }
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex));
                await _navigationService.GoBackAsync();
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Copies the edited values into _blendJob, builds the completed form of the job with a
        /// null second argument, and sends it for update. There are three outcomes. An invalid
        /// response shows the API's response text, goes back and returns false. A valid response
        /// whose ResponseEntity is true shows a success toast and returns true. A valid response
        /// with ResponseEntity false shows the failure message, goes back and returns false.
        /// </summary>
        private async Task<bool> CompleteJobAsync()
        {
            var updateJobResponse =
                await _blendJobService.UpdateAsync(_blendJobService.GetCompletedJob(GetUpdatedJob(_blendJob), null));

            if (!IsServiceResponseValid(updateJobResponse))
            {
                _displayService.ShowToastMessage(updateJobResponse.ApiResponseEntity.ApiResponseContent);
                await _navigationService.GoBackAsync();
                return false;
            }

            if (updateJobResponse.ResponseEntity)
            {
                _displayService.ShowToastMessage(Messages.JobUpdateSuccess, NotificationType.Success);
                return true;
            }

            _displayService.ShowToastMessage(Messages.JobUpdateFailed);
            await _navigationService.GoBackAsync();
            return false;
        }

        /// <summary>
        /// Changes the given entity in place and returns that same instance, so after this call
        /// _blendJob itself carries the times and conditions from this view model. Times are
        /// written as strings, and UpdateConditions then receives the whole view model.
        /// </summary>
        private SolroRiaJobEntity GetUpdatedJob(SolroRiaJobEntity blendJob)
        {
            blendJob.StartTime = StringHelper.ConvertTimeSpanToString(StartTime);
            blendJob.EndTime = StringHelper.ConvertTimeSpanToString(EndTime);
            blendJob.UpdateConditions(this);
            return blendJob;
        }

        /// <summary>
        /// Sends the updated job under the "Job" key, the same key
        /// Initialize(INavigationParameters) reads. Failures are logged and shown as a toast
        /// instead of being rethrown, so the caller's finally still ends the busy state.
        /// </summary>
        private async Task NavigateToFinalizeConditionSignatureViewAsync()
        {
            try
            {
                NavigationParameters para = new NavigationParameters
                {
                    {"Job", GetUpdatedJob(_blendJob)}
                };

                await _navigationService.SafeNavigateAsync("SignatureCaptureView", para);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex));
            }
        }

        /// <summary>
        /// Loads one job into the form. The job is stored before anything reads
        /// IsPrimaryApplicator. Visibility is loaded before the stored conditions are applied,
        /// because UpdatedNumberOfDaysAfterPlanting, which runs whenever PlantingDate changes,
        /// checks it. If any step throws, the error is logged and shown, and _blendJob may already
        /// hold the job with the rest only partly set.
        /// </summary>
        public void Initialize(SolroRiaJobEntity blendJob)
        {
            try
            {
                BeginBusy(Messages.LoadingConditions);
                _blendJob = blendJob;

                RaisePropertyChanged(nameof(IsPrimaryApplicator));
                ConditionsVisibility.LoadConditionsVisibility(_applicationContextService.UserConditions);
                ConditionsVisibility.SetVisibilityOfStacks(true);

                // A job with no DateApplied takes the current date and time, not just the date.
                DateApplied = _blendJob.DateApplied ?? _dateTimeProvider.Now;
                // An empty or null stored start time defaults to the current time of day. EndTime
                // does the same, so on a new job both start with the same clock time.
                StartTime = string.IsNullOrEmpty(_blendJob.StartTime) ? _dateTimeProvider.Now.TimeOfDay : DateTimeHelper.ConvertStringToTimeSpan(_blendJob.StartTime);
                EndTime = string.IsNullOrEmpty(_blendJob.EndTime) ? _dateTimeProvider.Now.TimeOfDay : DateTimeHelper.ConvertStringToTimeSpan(_blendJob.EndTime);

                // Copies the job's stored condition values onto this view model's properties and
                // passes the current time.
                this.SetJobConditions(_blendJob, _dateTimeProvider.Now);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex));
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Navigation entry point. Only a New navigation loads the job, so coming back to this page
        /// keeps the values already entered instead of reloading them from the job.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() != NavigationMode.New)
            {
                return;
            }

            // If the "Job" parameter is missing or is not a SolroRiaJobEntity, the page stays
            // uninitialised and _blendJob stays null.
            if (!parameters.ContainsKey("Job") || !parameters.TryGetValue("Job", out SolroRiaJobEntity job))
            {
                return;
            }

            // From here, loading follows the same path as a direct call with a job entity.
            Initialize(job);
        }

        #endregion
    }
}
