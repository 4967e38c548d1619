/*
 * Drives the overview screen for one blend job: it loads the job, shows its map, products and
 * field conditions, and lets the primary applicator start, postpone or complete it.
 * InitializeAsync runs first. It resolves the job from the in-memory copy, the local repository or
 * the blend job service, in that order, then fills every bindable field from it. Edits to acres or
 * rates go to the blend job service for recalculation, and the returned line items are copied back
 * into every blend split and into the matching job details. On start, postpone, complete or save,
 * GetUpdatedJob writes the screen values back onto the shared `_blendJob` before it is sent,
 * stored or passed on. A real-time subscription keyed by the user id refreshes the job assignment,
 * which controls which action buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Apply.Base.CustomRenderer.Models;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Chat.Base.Services.Interfaces;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Apply.Jobs.Common;
using Apply.Jobs.Services.Interfaces;
using Apply.Jobs.ViewModels.Interfaces;
using AutoMapper;
using Prism.Navigation;
using Apply.Core.Constants;

namespace Apply.Jobs.ViewModels
{
    /// <summary>
    /// Holds one blend job in `_blendJob` for the whole screen's lifetime. The three
    /// `_changed*Direction` fields and `_initializedDateTime` act as shared markers that several
    /// handlers compare against.
    /// </summary>
    public sealed class BlendJobOverviewViewModel : JobOverviewViewModelBase, IBlendJobOverviewViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IBlendJobService _blendJobService;
        private readonly IConditionsService _conditionsService;
        private readonly Prism.Services.IDeviceService _deviceService;
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IDownloadService _downloadService;
        private readonly IWeatherService _weatherService;
        private readonly IRepository<SolroRiaJobEntity> _repository;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly IMapper _mapper;
        private readonly IGeoLocationService _geoLocationService;
        private readonly IChatThreadBaseService _chatThreadBaseService;
        private readonly ILocationService _locationService;
        private readonly IRealTimeCommunicationService _realTimeCommunicationService;
        private readonly IJobAssignmentService _jobAssignmentService;
        /// <summary>
        /// Handed to the product search view as a navigation parameter; when it runs,
        /// ReturnProductCommandHandler receives the job detail, the line item and how that line
        /// item was calculated.
        /// </summary>
        private readonly AsyncRelayCommand<(JobDetailEntity, LineItemBaseModel, LineItemCalculatedBy)> _returnProductCommand;
        /// <summary>
        /// Subscribed in Initialize and unsubscribed in ConfirmGoBackAsync with the same handler,
        /// so both calls must keep using this exact string.
        /// </summary>
        private readonly string _jobAssignmentTopic;
        /// <summary>
        /// Captured once in the constructor and used as an "untouched" marker: a StartTime, EndTime
        /// or DateApplied still equal to this moment means the user has not entered a value.
        /// </summary>
        private readonly DateTime _initializedDateTime;
        /// <summary>
        /// Statuses in which the Start action is offered and in which applicator comments pop up on
        /// first open.
        /// </summary>
        private static readonly IList<string> ReadyOrHoldJobStatuses = new[] { "Ready", "On Hold" };
        /// <summary>
        /// Set only when the job is loaded for the first time. Later reloads of the same cached job
        /// restore IsLoaded from it, so inventory flags changed on this screen do not stick.
        /// </summary>
        private bool _originalLoadedStatus;
        private double _acresApplied;
        private string _actualAppliedComment;
        private string _applicationDirection;
        private string _applicationSpeed;
        private SolroRiaJobEntity _blendJob;
        private string _cropChemistry;
        private string _cropName;
        private bool _cropRotationRestrictionExists;
        private DateTime _dateApplied;
        private string _endTemperature;
        private TimeSpan _endTime;
        private string _endWindDirection;
        private string _endWindSpeed;
        private string _fieldCondition;
        private string _growerContacted;
        private bool _growerNotified;
        private DateTime _growerNotifiedDate;
        private TimeSpan _growerNotifiedTime;
        private double? _humidity;
        private string _meterBrand;
        private string _nozzle;
        private string _nozzlePsi;
        private string _nozzleSpacing;
        private string _previousChemJob;
        private string _previousGrower;
        private bool _productRemaining;
        private string _productRemainingReason;
        private string _productSuppliedBy;
        private string _soilMoisture;
        private string _soilTexture;
        private string _startTemperature;
        private TimeSpan _startTime;
        private string _startWindDirection;
        private string _startWindSpeed;
        private string _additionalText1;
        private string _additionalText2;
        private bool _windMeter;
        private string _moreComments;
        private LayoutType _moreCommentsLayoutMode;
        private string _applicationZoneWkt;
        private bool _isJobPostponed;
        private int? _boomHeight;
        private int? _weedHeight;
        private string _cropStage;
        private int? _bufferWidth;
        private bool _rinse;
        private bool _isPostponedEnabled;
        private bool? _hasPrecipitation;
        private bool? _isSoilSnowCovered;
        private bool? _isSoilFrozen;
        private double? _minTemperature24Hour;
        private double? _maxTemperature24Hour;
        private double? _precipitationChance24Hour;
        private double? _precipitation24Hour;
        private bool? _sensitiveCropCheck;
        private DateTime? _cropSensitivityCheckDate;
        private bool? _tankMixPartnerSiteCheck;
        private DateTime? _tankMixPartnerSiteCheckDate;
        private string _susceptibleCrop;
        private DateTime? _plantingDate;
        private int? _numberOfDaysAfterPlanting;
        private string _targetPest;
        private DateTime? _beforeApplicationCleanoutDate;
        private DateTime? _afterApplicationCleanoutDate;
        private string _afterApplicationCleanoutMethod;
        private string _beforeApplicationCleanoutMethod;
        /// <summary>
        /// Last non-empty picker values for the three direction fields.
        /// TabSelectionChangedCommandHandler restores them when the Conditions tab is shown again.
        /// </summary>
        private string _changedApplicationDirection;
        private string _changedStartWindDirection;
        private string _changedEndWindDirection;

        /// <summary>
        /// Per-user visibility of the condition inputs. Setters such as WindMeter and
        /// GrowerNotified push into it, and UpdatedNumberOfDaysAfterPlanting reads it.
        /// </summary>
        public ConditionsVisibilityEntity ConditionsVisibility { get; } = new ConditionsVisibilityEntity();
        public ObservableCollectionFast<LegacyAttachmentEntity> Attachments { get; } =
            new ObservableCollectionFast<LegacyAttachmentEntity>();

        /// <summary>
        /// Stores the services, fixes the initialization timestamp and builds the tabs and every
        /// command. No job data is loaded here; that waits for Initialize.
        /// </summary>
        public BlendJobOverviewViewModel(INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            ILocationService locationService,
            ICustomerService customerService,
            IBlendJobService blendJobService,
            IApplicationContextService applicationContextService,
            IConditionsService conditionsService,
            IProductService productService,
            Prism.Services.IDeviceService deviceService,
            IDownloadService downloadService,
            IWeatherService weatherService,
            Prism.Modularity.IModuleManager moduleManager,
            IRepository<SolroRiaJobEntity> repository,
            IDateTimeProvider dateTimeProvider,
            IGeoLocationService geoLocationService,
            IChatThreadBaseService chatThreadBaseService,
            IMapper mapper,
            IAnalyticsService analyticsService,
            IRealTimeCommunicationService realTimeCommunicationService,
            IJobAssignmentService jobAssignmentService)
            : base(navigationService,
                   displayService,
                   loggingService,
                   locationService,
                   customerService,
                   applicationContextService,
                   productService,
                   deviceService,
                   JobType.Blend,
                   moduleManager,
                   analyticsService)
        {
            _navigationService = navigationService;
            _blendJobService = blendJobService;
            _conditionsService = conditionsService;
            _deviceService = deviceService;
            _downloadService = downloadService;
            _weatherService = weatherService;
            _mapper = mapper;
            _realTimeCommunicationService = realTimeCommunicationService;
            _jobAssignmentService = jobAssignmentService;
            _chatThreadBaseService = chatThreadBaseService;
            _geoLocationService = geoLocationService;
            _dateTimeProvider = dateTimeProvider;
            _repository = repository;
            _displayService = displayService;
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _locationService = locationService;
            // Every "was this time changed?" check later compares against this single value, so it
            // must be taken before any property is set from the job.
            _initializedDateTime = _dateTimeProvider.Now;
            // For a user whose Id is 42 the topic becomes "42|JobAssignment", so each user only
            // receives their own assignment changes.
            _jobAssignmentTopic = $"{_applicationContextService.User.Id}|JobAssignment";
            // Tabs must exist before any command runs, because SetChatMessageCountAsync and
            // TabSelectionChangedCommandHandler both look tabs up in this list.
            Tabs = GetTabItems();
            ShowEndWindSpeedDialogCommand = new AsyncRelayCommand(ShowEndWindSpeedDialogCommandHandler);
            ShowStartWindSpeedDialogCommand = new AsyncRelayCommand(ShowStartWindSpeedDialogCommandHandler);
            ShowStartTemperatureDialogCommand = new AsyncRelayCommand(ShowStartTemperatureDialogCommandHandler);
            ShowEndTemperatureDialogCommand = new AsyncRelayCommand(ShowEndTemperatureDialogCommandHandler);
            ShowApplicationSpeedDialogCommand = new AsyncRelayCommand(ShowApplicationSpeedDialogCommandHandler);
            ShowNozzlePressureDialogCommand = new AsyncRelayCommand(ShowNozzlePressureDialogCommandHandler);
            ShowHumidityDialogCommand = new AsyncRelayCommand(ShowHumidityDialogCommandHandler);
            ShowWeedHeightDialogCommand = new AsyncRelayCommand(ShowWeedHeightDialogCommandHandler);
            ShowBufferWidthDialogCommand = new AsyncRelayCommand(ShowBufferWidthDialogCommandHandler);
            ShowBoomHeightDialogCommand = new AsyncRelayCommand(ShowBoomHeightDialogCommandHandler);
            ShowForecastMaxTemperatureDialogCommand = new AsyncRelayCommand(ShowForecastMaxTemperatureDialogCommandHandler);
            ShowForecastMinTemperatureDialogCommand = new AsyncRelayCommand(ShowForecastMinTemperatureDialogCommandHandler);
            ShowForecastPrecipitationPercentageDialogCommand = new AsyncRelayCommand(ShowForecastPrecipitationPercentageDialogCommandHandler);
            ShowForecastPrecipitationAmountDialogCommand = new AsyncRelayCommand(ShowForecastPrecipitationAmountDialogCommandHandler);
            ShowNumberOfDaysAfterPlantingDialogCommand = new AsyncRelayCommand(ShowNumberOfDaysAfterPlantingDialogCommandHandler);
            AcresAppliedCommand = new AsyncRelayCommand(AcresAppliedCommandHandler);
            EditRatePerQuantityUnitCommand = new AsyncRelayCommand(EditRatePerQuantityUnitCommandHandler);
            // Kept in a private field instead of a public property because it is only used as a
            // navigation parameter in AddProductCommandHandler.
            _returnProductCommand = new AsyncRelayCommand<(JobDetailEntity, LineItemBaseModel, LineItemCalculatedBy)>(ReturnProductCommandHandler);
            CompleteJobCommand = new AsyncRelayCommand(CompleteJobCommandHandler);
            StartJobCommand = new AsyncRelayCommand(StartJobCommandHandler);
            PostponeJobCommand = new AsyncRelayCommand(PostponeJobCommandHandler);
            AttachmentSelectedCommand = new AsyncRelayCommand<LegacyAttachmentEntity>(AttachmentSelectedCommandHandler);
            CommentToggleCommand = new RelayCommand<LayoutType>(CommentToggleCommandHandler);
            MessagingTabSelectedCommand = new AsyncRelayCommand(MessagingTabSelectedCommandHandler);
            TabSelectionChangedCommand = new RelayCommand<int>(TabSelectionChangedCommandHandler);
        }

        /// <summary>
        /// Real-time callback for the user's job-assignment topic. It is async void, so the catch
        /// block is the only place its exceptions are handled; without it a failure would escape
        /// the callback.
        /// </summary>
        private async void JobAssignmentRealTimeOnMessageReceived(string message)
        {
            try
            {
                // Only Sky applicators react to assignment pushes. For every other applicator type
                // IsPrimaryApplicator does not depend on JobAssignment.
                if (_applicationContextService.ApplicatorPermission.ApplicatorType != ApplicatorType.Sky)
                {
                    return;
                }

                if (string.IsNullOrWhiteSpace(message))
                {
                    return;
                }

                // Without a known assignment id there is nothing to re-fetch, so pushes for jobs
                // that were never assigned are ignored.
                if (_blendJob.JobAssignment == null || _blendJob.JobAssignment.JobAssignmentId == Guid.Empty)
                {
                    return;
                }

                // The message is a JSON array of strings. Any non-string payload makes the
                // deserializer throw, and the catch logs it.
                var receivedTags = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<string>>(message);

                // A tag matches when it ends with "/blendjobs/" plus this job's UniqueId; for
                // UniqueId abc, the tag "x/blendjobs/abc" matches and "x/blendjobs/abcd" does not.
                // Null tags count as non-matching.
                if (receivedTags == null || !receivedTags.Any(x =>
                    x?.EndsWith($"/blendjobs/{_blendJob.UniqueId}") ?? false))
                {
                    return;
                }

                // Give some by time by to refresh the job assignment before getting the data
                await Task.Delay(100);

                // Re-reads the assignment by the id already stored on the job. A null service
                // response and a null entity are both treated as "no assignment".
                var jobAssignment = (await _jobAssignmentService.GetAsync(_blendJob.JobAssignment.JobAssignmentId))?.ResponseEntity;

                // A missing assignment clears it on the job. IsPrimaryApplicator then becomes
                // false for Dramenia applicators and the action buttons are disabled.
                if (jobAssignment == null)
                {
                    UpdateJobAssignment(null);
                    return;
                }

                // Compares the assignment's primary applicator with the applicator signed in on
                // this device.
                var isPrimary = jobAssignment.Primary.Id == _applicationContextService.ApplicatorPermission.Id;

                var isSecondary = !jobAssignment.Secondary.Any(x =>
                    x.Id == _applicationContextService.ApplicatorPermission.Id);

                // When the applicator is not primary and its Id is not in Secondary, the new
                // assignment is stored without a toast and the method exits.
                if (!isPrimary && isSecondary)
                {
                    UpdateJobAssignment(jobAssignment);
                    return;
                }

                // The toast appears only on the change into primary. IsPrimaryApplicator still
                // reflects the old assignment here because UpdateJobAssignment has not run yet.
                if (!IsPrimaryApplicator && isPrimary)
                {
                    _displayService.ShowToastMessage(Messages.NewPrimaryApplicatorMessage,
                        NotificationType.Information);
                }

                UpdateJobAssignment(jobAssignment);
            }
            catch (Exception ex)
            {
                // Logging only, with no toast, because this runs in the background and not in
                // response to a tap.
                _loggingService.Log(ex);
            }
        }

        /// <summary>
        /// Stores the assignment (possibly null) and recomputes the action flags from it and the
        /// current status. For example, an In Process job whose applicator just became primary gets
        /// Complete and Postpone enabled and Start disabled.
        /// </summary>
        private void UpdateJobAssignment(JobAssignmentEntity jobAssignment)
        {
            _blendJob.JobAssignment = jobAssignment;
            // A primary applicator regains what the job status allows, as SetEnabled gives it:
            // start when ready or on hold, complete and postpone when in process.
            IsStartEnabled = IsPrimaryApplicator && ReadyOrHoldJobStatuses.Contains(_blendJob.Status);
            IsCompleteEnabled = IsPostponedEnabled = IsPrimaryApplicator && _blendJob.Status == "In Process";
            // Inventory updates follow primary status only. The IsLoaded and blend-field limits
            // applied in LoadBlendJobAsync are not reapplied here.
            CanUpdateInventory = IsPrimaryApplicator;
            // These three are computed properties with no backing field, so the view only re-reads
            // them when told to.
            RaisePropertyChanged(nameof(IsPrimaryApplicator));
            RaisePropertyChanged(nameof(CanEditAcresApplied));
            RaisePropertyChanged(nameof(IsEditEnabled));
        }

        /// <summary>
        /// Number prompt for days after planting. A cancelled prompt leaves the current value
        /// unchanged.
        /// </summary>
        private async Task ShowNumberOfDaysAfterPlantingDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.NumberOfDaysAfterPlantingText,
                LabelsAndPlaceHolders.NumberOfDaysAfterPlantingText,
                "Days",
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);

            if (result?.IsSuccess == true)
            {
                NumberOfDaysAfterPlanting = result.Value.StringToIntSafe();
            }
        }

        /// <summary>
        /// Number prompt for forecast rainfall, labelled in inches, stored as a nullable double.
        /// </summary>
        private async Task ShowForecastPrecipitationAmountDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.ForecastPrecipitationAmountText,
                LabelsAndPlaceHolders.PrecipitationAmountText,
                "in",
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);

            if (result?.IsSuccess == true)
            {
                Precipitation24Hour = result.Value.StringToDoubleSafe();
            }
        }

        /// <summary>
        /// Number prompt for the forecast chance of rain, stored as a nullable double.
        /// </summary>
        private async Task ShowForecastPrecipitationPercentageDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.ForecastPrecipitationPercentageText,
                LabelsAndPlaceHolders.PrecipitationChanceText,
                LabelsAndPlaceHolders.PrecipitationChanceText,
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);

            if (result?.IsSuccess == true)
            {
                PrecipitationChance24Hour = result.Value.StringToDoubleSafe();
            }
        }

        /// <summary>
        /// Number prompt for the forecast low. Unlike the start and end temperature prompts, the
        /// number is stored as is, without a unit suffix.
        /// </summary>
        private async Task ShowForecastMinTemperatureDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.ForecastMinTemperatureText,
                LabelsAndPlaceHolders.ForecastMinTemperatureText,
                " °F",
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);

            if (result?.IsSuccess != true)
            {
                return;
            }


            Next24ForecastLow = result.Value.StringToDoubleSafe();
        }

        /// <summary>
        /// Number prompt for the forecast high, stored as a nullable double like the forecast low.
        /// </summary>
        private async Task ShowForecastMaxTemperatureDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.ForecastMaxTemperatureText,
                LabelsAndPlaceHolders.ForecastMaxTemperatureText,
                " °F",
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);

            if (result?.IsSuccess != true)
            {
                return;
            }

            Next24ForecastHigh = result.Value.StringToDoubleSafe();
        }

        /// <summary>
        /// Receives the tab index from the view, so the index must be within the four entries built
        /// by GetTabItems.
        /// </summary>
        private void TabSelectionChangedCommandHandler(int selectedIndex)
        {
            // Re-applies the remembered direction picks each time the Conditions tab is shown, so
            // a picker that was cleared gets its last non-empty value back.
            if (Tabs[selectedIndex].Text == LabelsAndPlaceHolders.ConditionsTabText)
            {
                if (!string.IsNullOrEmpty(_changedStartWindDirection))
                {
                    // List.Find returns null when the remembered value is no longer in the list
                    // from the conditions service, which leaves the picker empty.
                    StartWindDirection = Directions.Find(x => x == _changedStartWindDirection);
                }

                if (!string.IsNullOrEmpty(_changedEndWindDirection))
                {
                    EndWindDirection = Directions.Find(x => x == _changedEndWindDirection);
                }

                if (!string.IsNullOrEmpty(_changedApplicationDirection))
                {
                    ApplicationDirection = ApplicationDirections.Find(x => x == _changedApplicationDirection);
                }
            }

            // On Android, returning to the Overview tab reloads the location and the map boundary.
            if (Tabs[selectedIndex].Text == LabelsAndPlaceHolders.OverviewTabText && _deviceService.RuntimePlatform == Prism.AppModel.RuntimePlatform.Android)
            {
                LoadLocation();
            }
        }

        #region Properties

        public string CropName
        {
            get => _cropName;
            private set => SetProperty(ref _cropName, value);
        }

        public string CropChemistry
        {
            get => _cropChemistry;
            private set => SetProperty(ref _cropChemistry, value);
        }

        public string AdditionalText1
        {
            get => _additionalText1;
            private set => SetProperty(ref _additionalText1, value);
        }

        public string AdditionalText2
        {
            get => _additionalText2;
            private set => SetProperty(ref _additionalText2, value);
        }

        public double AcresApplied
        {
            get => _acresApplied;
            private set => SetProperty(ref _acresApplied, value);
        }

        /// <summary>
        /// Every assignment rebuilds the map boundary, and SetMapBoundary skips the rebuild when
        /// neither zone nor boundary text has changed.
        /// </summary>
        public string ApplicationZoneWkt
        {
            get => _applicationZoneWkt;
            private set
            {
                SetProperty(ref _applicationZoneWkt, value);
                SetMapBoundary();
            }
        }

        public bool IsJobReady
        {
            get => _isJobPostponed;
            private set => SetProperty(ref _isJobPostponed, value);
        }

        public bool IsPostponedEnabled
        {
            get => _isPostponedEnabled;
            private set => SetProperty(ref _isPostponedEnabled, value);
        }

        public override AsyncRelayCommand CompleteJobCommand { get; }

        public override AsyncRelayCommand StartJobCommand { get; }

        public AsyncRelayCommand PostponeJobCommand { get; }

        /// <summary>
        /// Fetched from the conditions service on every read, so a Find against it sees the
        /// service's current list.
        /// </summary>
        public List<string> ApplicationDirections => _conditionsService.GetApplicationDirection();

        public List<string> Directions => _conditionsService.GetDirection();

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

        public AsyncRelayCommand MessagingTabSelectedCommand { get; }

        public override RelayCommand<int> TabSelectionChangedCommand { get; }

        /// <summary>
        /// The blend values below are read-only and have no change notification; InitializeAsync
        /// raises them after a load.
        /// </summary>
        public string BlendedDensity =>
            StringHelper.ToDisplayString(_blendJob?.BlendedDensity);

        /// <summary>
        /// Built as the pounds text plus the Lbs label, then the gallons text plus the Gallons
        /// label in parentheses. A job without a parent blend ticket still yields both labels
        /// around whatever ToDisplayString gives for null.
        /// </summary>
        public string BlendedRatePerAcre =>
            LbsPerAcre + "(" + GallonsPerAcre + ")";

        private string GallonsPerAcre =>
            StringHelper.ToDisplayString(_blendJob?.ParentBlendTicket?.GallonsPerAcre) + " " +
            LabelsAndPlaceHolders.Gallons;

        private string LbsPerAcre =>
            StringHelper.ToDisplayString(_blendJob?.ParentBlendTicket?.LbsPerAcre) + " " +
            LabelsAndPlaceHolders.Lbs;

        public string NumberOfBatches =>
            StringHelper.ToDisplayString(_blendJob?.NumberOfBatches);

        public string TotalPoundsPerMix =>
            StringHelper.ToDisplayString(_blendJob?.TotalPoundsPerMix);

        /// <summary>
        /// Also notifies IsMoreCommentsVisible, which depends on this text.
        /// </summary>
        public string MoreComments
        {
            get => _moreComments;
            private set
            {
                SetProperty(ref _moreComments, value);
                RaisePropertyChanged(nameof(IsMoreCommentsVisible));
            }
        }

        public LayoutType MoreCommentsLayoutMode
        {
            get => _moreCommentsLayoutMode;
            set
            {
                SetProperty(ref _moreCommentsLayoutMode, value);
                RaisePropertyChanged(nameof(IsMoreCommentsVisible));
            }
        }

        /// <summary>
        /// Visible only when there is non-blank extra text and the panel is not collapsed. Empty
        /// text hides it in every layout mode.
        /// </summary>
        public bool IsMoreCommentsVisible =>
            !string.IsNullOrWhiteSpace(MoreComments) && MoreCommentsLayoutMode != LayoutType.Collapsed;

        public AsyncRelayCommand<LegacyAttachmentEntity> AttachmentSelectedCommand { get; }
        public RelayCommand<LayoutType> CommentToggleCommand { get; }

        #region Conditions Section

        public AsyncRelayCommand EditRatePerQuantityUnitCommand { get; }
        public AsyncRelayCommand AcresAppliedCommand { get; }

        public DateTime DateApplied
        {
            get => _dateApplied;
            set => SetProperty(ref _dateApplied, value);
        }

        public TimeSpan StartTime
        {
            get => _startTime;
            set => SetProperty(ref _startTime, value);
        }

        public string StartTemperature
        {
            get => _startTemperature;
            set => SetProperty(ref _startTemperature, value);
        }

        public string StartWindSpeed
        {
            get => _startWindSpeed;
            set => SetProperty(ref _startWindSpeed, value);
        }

        /// <summary>
        /// Only non-empty values are remembered, so clearing the picker does not erase the value
        /// the Conditions tab restores.
        /// </summary>
        public string StartWindDirection
        {
            get => _startWindDirection;
            set
            {
                SetProperty(ref _startWindDirection, value);
                if (!string.IsNullOrEmpty(value))
                {
                    _changedStartWindDirection = value;
                }
            }
        }

        /// <summary>
        /// Also shows or hides the wind meter brand input through ConditionsVisibility.
        /// </summary>
        public bool WindMeter
        {
            get => _windMeter;
            set
            {
                SetProperty(ref _windMeter, value);
                ConditionsVisibility.IsWindMeterVisible = _windMeter;
            }
        }

        public string MeterBrand
        {
            get => _meterBrand;
            set => SetProperty(ref _meterBrand, value);
        }

        public string FieldCondition
        {
            get => _fieldCondition;
            set => SetProperty(ref _fieldCondition, value);
        }

        public string SoilMoisture
        {
            get => _soilMoisture;
            set => SetProperty(ref _soilMoisture, value);
        }

        public string SoilTexture
        {
            get => _soilTexture;
            set => SetProperty(ref _soilTexture, value);
        }

        public double? Humidity
        {
            get => _humidity;
            set => SetProperty(ref _humidity, value);
        }

        public string ApplicationSpeed
        {
            get => _applicationSpeed;
            set => SetProperty(ref _applicationSpeed, value);
        }

        /// <summary>
        /// Same remembering rule as the wind direction setters: empty values never overwrite
        /// `_changedApplicationDirection`.
        /// </summary>
        public string ApplicationDirection
        {
            get => _applicationDirection;
            set
            {
                SetProperty(ref _applicationDirection, value);

                if (!string.IsNullOrEmpty(value))
                {
                    _changedApplicationDirection = value;
                }
            }
        }

        public string Nozzle
        {
            get => _nozzle;
            set => SetProperty(ref _nozzle, value);
        }

        public string NozzleSpacing
        {
            get => _nozzleSpacing;
            set => SetProperty(ref _nozzleSpacing, value);
        }

        public string NozzlePsi
        {
            get => _nozzlePsi;
            set => SetProperty(ref _nozzlePsi, value);
        }

        /// <summary>
        /// The grower-notified date and time inputs follow this flag through ConditionsVisibility.
        /// </summary>
        public bool GrowerNotified
        {
            get => _growerNotified;
            set
            {
                SetProperty(ref _growerNotified, value);
                ConditionsVisibility.SetGrowerNotified(_growerNotified);
            }
        }

        public string GrowerContacted
        {
            get => _growerContacted;
            set => SetProperty(ref _growerContacted, value);
        }

        public DateTime GrowerNotifiedDate
        {
            get => _growerNotifiedDate;
            set => SetProperty(ref _growerNotifiedDate, value);
        }

        public TimeSpan GrowerNotifiedTime
        {
            get => _growerNotifiedTime;
            set => SetProperty(ref _growerNotifiedTime, value);
        }

        public string ProductSuppliedBy
        {
            get => _productSuppliedBy;
            set => SetProperty(ref _productSuppliedBy, value);
        }

        public string PreviousChemJob
        {
            get => _previousChemJob;
            set => SetProperty(ref _previousChemJob, value);
        }

        public string PreviousGrower
        {
            get => _previousGrower;
            set => SetProperty(ref _previousGrower, value);
        }

        public bool ProductRemaining
        {
            get => _productRemaining;
            set => SetProperty(ref _productRemaining, value);
        }

        public string ProductRemainingReason
        {
            get => _productRemainingReason;
            set => SetProperty(ref _productRemainingReason, value);
        }

        public bool CropRotationRestrictionExists
        {
            get => _cropRotationRestrictionExists;
            set => SetProperty(ref _cropRotationRestrictionExists, value);
        }

        public string ActualAppliedComment
        {
            get => _actualAppliedComment;
            set => SetProperty(ref _actualAppliedComment, value);
        }

        public TimeSpan EndTime
        {
            get => _endTime;
            set => SetProperty(ref _endTime, value);
        }

        public string EndTemperature
        {
            get => _endTemperature;
            set => SetProperty(ref _endTemperature, value);
        }

        public string EndWindSpeed
        {
            get => _endWindSpeed;
            set => SetProperty(ref _endWindSpeed, value);
        }

        public string EndWindDirection
        {
            get => _endWindDirection;
            set
            {
                SetProperty(ref _endWindDirection, value);
                if (!string.IsNullOrEmpty(value))
                {
                    _changedEndWindDirection = value;
                }
            }
        }

        public double? Next24ForecastHigh
        {
            get => _maxTemperature24Hour;
            set => SetProperty(ref _maxTemperature24Hour, value);
        }

        public double? Next24ForecastLow
        {
            get => _minTemperature24Hour;
            set => SetProperty(ref _minTemperature24Hour, value);
        }

        public double? Precipitation24Hour
        {
            get => _precipitation24Hour;
            set => SetProperty(ref _precipitation24Hour, value);
        }

        public double? PrecipitationChance24Hour
        {
            get => _precipitationChance24Hour;
            set => SetProperty(ref _precipitationChance24Hour, value);
        }
        /// <summary>
        /// Setting the same value returns early, so the date is not re-stamped. Switching to true
        /// stamps today's date at midnight; false or null keeps whatever date was there.
        /// </summary>
        public bool? SensitiveCropCheck
        {
            get => _sensitiveCropCheck;
            set
            {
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

        public DateTime? SensitiveCropCheckDate
        {
            get => _cropSensitivityCheckDate;
            set => SetProperty(ref _cropSensitivityCheckDate, value);
        }

        /// <summary>
        /// Same behaviour as SensitiveCropCheck: only a change to true stamps today's date.
        /// </summary>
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

        public DateTime? TankMixPartnerSiteCheckDate
        {
            get => _tankMixPartnerSiteCheckDate;
            set => SetProperty(ref _tankMixPartnerSiteCheckDate, value);
        }

        public string SusceptibleCrop
        {
            get => _susceptibleCrop;
            set => SetProperty(ref _susceptibleCrop, value);
        }

        public bool? IsGroundSnowCovered
        {
            get => _isSoilSnowCovered;
            set => SetProperty(ref _isSoilSnowCovered, value);
        }

        public bool? IsGroundFrozen
        {
            get => _isSoilFrozen;
            set => SetProperty(ref _isSoilFrozen, value);
        }

        public bool? HasPrecipitation
        {
            get => _hasPrecipitation;
            set => SetProperty(ref _hasPrecipitation, value);
        }

        /// <summary>
        /// Recomputes the day count only on a real change, so re-setting the same date does not
        /// overwrite a manually entered count.
        /// </summary>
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
        /// Skipped entirely when the day-count input is hidden. With a planting date five days ago
        /// the count is 5; Math.Abs makes a date five days ahead also give 5. Clearing the date
        /// clears the count.
        /// </summary>
        private void UpdatedNumberOfDaysAfterPlanting()
        {
            if (!ConditionsVisibility.IsNumberOfDaysAfterPlantingVisible)
            {
                return;
            }

            if (!PlantingDate.HasValue)
            {
                NumberOfDaysAfterPlanting = null;
                return;
            }

            var dateBetween = _dateTimeProvider.Now.Date - PlantingDate.Value;
            NumberOfDaysAfterPlanting = Math.Abs(dateBetween.Days);
        }

        public int? NumberOfDaysAfterPlanting
        {
            get => _numberOfDaysAfterPlanting;
            set => SetProperty(ref _numberOfDaysAfterPlanting, value);
        }

        /// <summary>
        /// Clearing the date also clears the cleanout method, so a method is never kept without its
        /// date.
        /// </summary>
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

        public string BeforeApplicationCleanoutMethod
        {
            get => _beforeApplicationCleanoutMethod;
            set => SetProperty(ref _beforeApplicationCleanoutMethod, value);
        }

        /// <summary>
        /// Mirrors BeforeApplicationCleanoutDate: a null date empties the after-application method.
        /// </summary>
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

        public string AfterApplicationCleanoutMethod
        {
            get => _afterApplicationCleanoutMethod;
            set => SetProperty(ref _afterApplicationCleanoutMethod, value);
        }

        public int? BoomHeight
        {
            get => _boomHeight;
            set => SetProperty(ref _boomHeight, value);
        }

        public int? WeedHeight
        {
            get => _weedHeight;
            set => SetProperty(ref _weedHeight, value);
        }

        public string CropStage
        {
            get => _cropStage;
            set => SetProperty(ref _cropStage, value);
        }

        public int? BufferWidth
        {
            get => _bufferWidth;
            set => SetProperty(ref _bufferWidth, value);
        }

        public bool Rinse
        {
            get => _rinse;
            set => SetProperty(ref _rinse, value);
        }

        public string TargetPest
        {
            get => _targetPest;
            set => SetProperty(ref _targetPest, value);
        }

        #endregion

        #endregion

        /// <summary>
        /// Rate edits are allowed only when the ticket has exactly one blend field. A loaded job
        /// also needs the loaded-ticket permission, and the applicator always needs ticket-edit
        /// permission and primary status.
        /// </summary>
        public override bool IsEditEnabled
        {
            get
            {
                if (_blendJob?.ParentBlendTicket?.BlendFields?.Count == 1)
                {
                    return (!_blendJob.IsLoaded || _applicationContextService.ApplicatorPermission.CanEditLoadedTicket) &&
                           CanEditTicket();
                }

                return false;
            }
        }

        /// <summary>
        /// With zero or one field: editable if the job is not loaded, or if it has exactly one
        /// field and the applicator may edit loaded tickets, plus CanEditTicket. With several
        /// fields the job must not be loaded and the database patch must reach the minimum
        /// constant. For example, two fields on a loaded job gives false.
        /// </summary>
        public bool CanEditAcresApplied
        {
            get
            {
                if (_blendJob?.ParentBlendTicket?.BlendFields != null)
                {
                    return _blendJob.ParentBlendTicket.BlendFields.Count <= 1
                        ? (!_blendJob.IsLoaded || _blendJob.ParentBlendTicket.BlendFields.Count == 1 && _applicationContextService.ApplicatorPermission.CanEditLoadedTicket) &&
                           CanEditTicket()
                        : !_blendJob.IsLoaded && CanEditTicket() && _applicationContextService.DatabaseVersion.Patch >= DatabaseVersionConstants.BlendFieldApplyMinimumDrameniaPatchVersion;
                }

                return false;
            }
        }

        /// <summary>
        /// Shared by both edit checks: the ticket-edit permission alone is not enough without
        /// primary status.
        /// </summary>
        private bool CanEditTicket()
        {
            return _applicationContextService.ApplicatorPermission.CanEditTicket && IsPrimaryApplicator;
        }

        /// <summary>
        /// Combines the application-zone text and the field boundary into one map object coloured
        /// by the ticket's crop colour.
        /// </summary>
        private void SetMapBoundary()
        {
            // Returns early when both texts match the current boundary, so repeated calls do not
            // replace MapBoundary and trigger a map redraw.
            if (MapBoundary?.ApplicationZoneWkt == ApplicationZoneWkt && MapBoundary?.BoundaryWkt == Wkt)
            {
                return;
            }

            MapBoundary = new MapBoundaryEntity
            {
                ApplicationZoneWkt = ApplicationZoneWkt,
                BoundaryWkt = Wkt,
                ApplicationZoneColor = _blendJob?.ParentBlendTicket?.CropColor
            };
        }

        /// <summary>
        /// Confirms, fills in unset times, optionally captures end weather, writes the screen back
        /// onto the job and opens the conditions review. The job's status is not changed here.
        /// </summary>
        private async Task CompleteJobCommandHandler()
        {
            try
            {
                // Repeats the button's enable checks, because a command can still be invoked while
                // busy or after the assignment changed.
                if (!IsCompleteEnabled || IsBusy || _blendJob == null || !IsPrimaryApplicator)
                {
                    return;
                }

                var result = await _displayService.ShowMessageAsync(Messages.CompleteJobConfirmTitle,
                    Messages.CompleteBlendJobConfirmMessage,
                    ButtonTexts.ReviewConditions,
                    ButtonTexts.CompleteAndReviewConditions,
                    ButtonTexts.Cancel);

                // An empty result covers a dismissed dialog. Both remaining buttons continue to
                // the review screen and differ only in weather capture.
                if (string.IsNullOrEmpty(result) || result == ButtonTexts.Cancel)
                {
                    return;
                }

                BeginBusy(Messages.CompletingJob);

                // A date still equal to the initialization date is treated as unset and replaced
                // with today's date.
                if (DateApplied.Date == _initializedDateTime.Date)
                {
                    DateApplied = _dateTimeProvider.Now.Date;
                }

                // The same sentinel rule for EndTime: an untouched end time becomes the current
                // time of day.
                if (EndTime == _initializedDateTime.TimeOfDay)
                {
                    EndTime = _dateTimeProvider.Now.TimeOfDay;
                }

                // Captures the end weather inside this try block and busy scope, because
                // CaptureEndConditionsAsync has neither of its own.
                if (result == ButtonTexts.CompleteAndReviewConditions)
                {
                    await CaptureEndConditionsAsync();
                }

                // Must run before navigation so the review view receives the screen's values, not
                // the job as it was loaded.
                _blendJob = GetUpdatedJob(_blendJob);

                // Passes the same instance held in `_blendJob`, so changes made on the review view
                // are made to this job object.
                var parameters = new NavigationParameters { { "Job", _blendJob } };
                await _navigationService.SafeNavigateAsync("ReviewConditionsView", parameters, useModalNavigation: false, animated: true);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Adds a product returned from product search as a new line item on every split and as a
        /// new job detail, recalculating across splits when there are several.
        /// </summary>
        private async Task ReturnProductCommandHandler((JobDetailEntity jobDetailEntity, LineItemBaseModel, LineItemCalculatedBy calculatedBy) tuple)
        {
            var (jobDetailEntity, lineItemBase, calculatedBy) = tuple;
            // Only blend line items are accepted. Any other line item type, a missing detail or a
            // missing job is ignored.
            if (!(lineItemBase is BlendLineItemModel blendLineItem) ||
                jobDetailEntity == null || _blendJob == null)
            {
                return;
            }

            blendLineItem.LineItem = JobDetails.Count + 1;
            blendLineItem.TicketNumber = _blendJob.TicketNumber;
            // Copies of the line item are added to each split before the detail is linked, so the
            // recalculation below finds the row in every split.
            AddLineItemToBlendSplits(_blendJob.ParentBlendTicket.BlendSplits, blendLineItem);
            jobDetailEntity.ParentLineItem = blendLineItem;
            UpdateJobDetailProperties(jobDetailEntity, blendLineItem);
            AddedProducts.Add(jobDetailEntity);

            // A single split skips the service call and keeps the product's own values; several
            // splits need the per-split amounts recalculated.
            if (_blendJob.ParentBlendTicket.BlendSplits?.Count > 1)
            {
                await RecalculateLineItemsAsync(_blendJob.ParentBlendTicket.BlendSplits
                    .SelectMany(y => y.BlendLineItems
                        .Where(x => x.LineItem == blendLineItem.LineItem))
                    .ToList(), AcresApplied, calculatedBy);
            }

            // Rebuilds the visible job detail list from the existing, updated and added products.
            ResetJobDetails(JobDetails, UpdatedProducts, AddedProducts);
        }

        /// <summary>
        /// Appends a copy of the new line item to each split that already has rows, using that
        /// split's first row for its percentage and split number.
        /// </summary>
        private static void AddLineItemToBlendSplits(IEnumerable<BlendSplitModel> blendSplits, BlendLineItemModel blendLineItem)
        {
            // A null split list yields null and returns. Splits with no rows are skipped because
            // they have no first row to copy from.
            var blendSplitsWithLineItems = blendSplits?.Where(x => x.BlendLineItems?.Count > 0);
            if (blendSplitsWithLineItems == null)
            {
                return;
            }

            foreach (var blendSplit in blendSplitsWithLineItems)
            {
                blendSplit.BlendLineItems.Add(Clone(blendLineItem, blendSplit.BlendLineItems[0]));
            }
        }

        /// <summary>
        /// Makes a copy through the line item's copy constructor, then overrides Percentage and
        /// BlendSplitNumber so the row belongs to the target split.
        /// </summary>
        private static BlendLineItemModel Clone(BlendLineItemModel blendLineItem, BlendLineItemModel firstLineItem) =>
            new BlendLineItemModel(blendLineItem)
            {

                Percentage = firstLineItem.Percentage,
                BlendSplitNumber = firstLineItem.BlendSplitNumber
            };

        /// <summary>
        /// Writes the screen's values onto the given job and returns the same instance.
        /// SaveJobDetailsAsync and CompleteJobCommandHandler both depend on it.
        /// </summary>
        private SolroRiaJobEntity GetUpdatedJob(SolroRiaJobEntity blendJob)
        {
            if (blendJob == null)
            {
                return null;
            }

            // Added products go first, then updated ones, before JobDetails is assigned to the job
            // below.
            UpdateJobDetails(AddedProducts);
            UpdateJobDetails(UpdatedProducts);
            // A start time still equal to the initialization time keeps the job's stored value, so
            // a start time recorded earlier is not overwritten with a default.
            blendJob.StartTime = _initializedDateTime.TimeOfDay == StartTime
                ? blendJob.StartTime
                : StringHelper.ConvertTimeSpanToString(StartTime, "hh:mm tt");
            // The end time is always written, formatted as a 12-hour clock with AM/PM.
            blendJob.EndTime = StringHelper.ConvertTimeSpanToString(EndTime, "hh:mm tt");
            blendJob.AcresApplied = AcresApplied;
            blendJob.JobDetails = JobDetails;
            // Once loaded, a job stays loaded. Otherwise it becomes loaded only when the
            // applicator may update inventory and that option is switched on.
            blendJob.IsLoaded = blendJob.IsLoaded || CanUpdateInventory && IsUpdateInventoryDefaultOn;
            blendJob.TargetPest = TargetPest;
            // Copies every condition field from this view model onto the job.
            blendJob.UpdateConditions(this);
            // Keeps the remembered application direction equal to the value just saved, including
            // null.
            _changedApplicationDirection = ApplicationDirection;
            return blendJob;
        }

        /// <summary>
        /// Replaces rows in the splits with recalculated ones, matched by split number and then by
        /// line number. Rows whose split or line is not found are left alone.
        /// </summary>
        private void UpdateAllLineItemsAcrossAllSplits(IEnumerable<BlendLineItemModel> lineItems)
        {
            if (lineItems == null)
            {
                return;
            }

            foreach (var responseLineItem in lineItems)
            {
                var blendSplit = _blendJob.ParentBlendTicket.BlendSplits.FirstOrDefault(x => x.SplitNumber == responseLineItem.BlendSplitNumber);
                var optimizedResponseLineItem = blendSplit?.BlendLineItems?.FirstOrDefault(x => x.LineItem == responseLineItem.LineItem);
                if (optimizedResponseLineItem != null)
                {
                    var index = blendSplit.BlendLineItems?.IndexOf(optimizedResponseLineItem);

                    if (index >= 0)
                    {
                        // The replacement is cloned against the split's first row, so the split's
                        // percentage and number stay authoritative over what the service returned.
                        blendSplit.BlendLineItems[index.Value] = Clone(responseLineItem, blendSplit.BlendLineItems[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Sends line items to the blend job service together with the acres and the calculation
        /// basis, then copies the results into the splits and the job details. The busy indicator
        /// covers the whole round trip.
        /// </summary>
        private async Task RecalculateLineItemsAsync(IList<BlendLineItemModel> lineItems, double jobAcres, LineItemCalculatedBy calculatedBy)
        {
            try
            {
                BeginBusy(Messages.RecalculatingProducts);
                var serviceResponse = await _blendJobService.GetCalculatedLineItemsAsync(lineItems, jobAcres, calculatedBy);
                // An invalid or empty response resets AcresApplied to the job's stored acres. This
                // is how a rejected acres edit is undone, because the job's acres are only updated
                // after this call.
                if (!IsServiceResponseValid(serviceResponse) || !(serviceResponse.ResponseEntity?.Count > 0))
                {
                    AcresApplied = _blendJob.AcresApplied;
                    return;
                }

                // The splits are updated before the job details, so both hold the same
                // recalculated values.
                UpdateAllLineItemsAcrossAllSplits(serviceResponse.ResponseEntity);
                // One pass per distinct line number. A line that appears in three splits updates
                // its job detail once, using the first returned row for that line.
                foreach (var responseLineItem in serviceResponse.ResponseEntity.Distinct(
                             new Base.Helpers.Comparer.LineNumberEqualityComparer()))
                {
                    var jobDetailEntity = JobDetails.FirstOrDefault(x => x.ParentLineItem.LineItem == responseLineItem.LineItem);
                    UpdateJobDetailProperties(jobDetailEntity,
                        serviceResponse.ResponseEntity?.FirstOrDefault(x =>
                            x.LineItem == responseLineItem.LineItem));
                }
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Copies quantity, rate, scale number and parent line item from a line item onto both the
        /// given detail and its entry in UpdatedProducts, adding the detail to that list if no
        /// matching entry exists.
        /// </summary>
        private void UpdateJobDetailProperties(JobDetailEntity jobDetailEntity, BlendLineItemModel lineItem)
        {
            if (lineItem == null || jobDetailEntity == null)
            {
                return;
            }

            // Matching is done by the base class's AreSame, so a detail already listed under a
            // different instance is updated in place instead of being added twice.
            var updatedJobDetailEntity =
                UpdatedProducts.FirstOrDefault(AreSame(jobDetailEntity));
            if (updatedJobDetailEntity == null)
            {
                updatedJobDetailEntity = jobDetailEntity;
                UpdatedProducts.Add(updatedJobDetailEntity);
            }

            // The blended amount from the line item becomes the detail's quantity.
            updatedJobDetailEntity.Quantity = jobDetailEntity.Quantity = lineItem.BlendedAmount;
            updatedJobDetailEntity.RatePerQuantityUnit =
                jobDetailEntity.RatePerQuantityUnit = lineItem.RatePerQuantityUnit;
            updatedJobDetailEntity.ScaleNumber = jobDetailEntity.ScaleNumber = lineItem.ScaleNumber;
            updatedJobDetailEntity.ParentLineItem = jobDetailEntity.ParentLineItem =
                lineItem as LineItemBaseModel;
        }

        /// <summary>
        /// Sends a status change to the blend job service and returns whether it was accepted. The
        /// local status string only changes on success. isLocked is true for start and false for
        /// postpone.
        /// </summary>
        private async Task<bool> SetStatusAsync(bool isLocked, string status)
        {
            try
            {
                // The busy text is chosen from isLocked, so any other caller would see either the
                // start or the postpone message.
                BeginBusy(isLocked ? Messages.StartingJob
                    : Messages.PostponingJobMessage);
                _blendJob.UpdateConditions(this);
                // The grower-notified date and time are reset to their defaults on the job itself
                // before mapping, so they also stay cleared on the local object afterwards.
                _blendJob.GrowerNotifiedDate = default;
                _blendJob.GrowerNotifiedTime = default;
                // The lock flag and status are applied after mapping, so they override whatever
                // the mapper produced from the job.
                var request = _mapper.Map<SolroRiaJobEntity, BlendJobUpdateRequestModel>(_blendJob,
                    t => t.AfterMap((s, d) =>
                    {
                        d.IsLocked = isLocked;
                        d.JobStatus = JobStatusHelper.GetJobStatus(status);
                    }));

                var serviceResponse = await _blendJobService.UpdateAsync(_blendJob.UniqueId, request);
                if (!IsServiceResponseValid(serviceResponse))
                {
                    return false;
                }

                // A valid response can still carry false; that case shows an update-failed toast
                // instead of changing the status.
                if (serviceResponse.ResponseEntity)
                {
                    _blendJob.Status = status;
                    return true;
                }

                _displayService.ShowToastMessage(Messages.UpdateJobFailed, NotificationType.Error);
                return false;
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage(), NotificationType.Error);
                return false;
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Prompts for new acres, applies them to every job detail and recalculates all line items
        /// in all splits by acres.
        /// </summary>
        private async Task AcresAppliedCommandHandler()
        {
            if (IsBusy || !CanEditAcresApplied)
            {
                // A blocked edit only explains itself when the job is loaded; a blocked edit for
                // other reasons returns silently.
                if (_blendJob.IsLoaded)
                {
                    _displayService.ShowToastMessage(
                        string.Format(Messages.CannotEditAcresAppliedOnLoadedTicket,
                            LabelsAndPlaceHolders.AcresAppliedText),
                        NotificationType.Warning);
                }

                return;
            }

            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.AcresAppliedText,
                Messages.UpdatingJobAcresConfirmationMessage,
                LabelsAndPlaceHolders.JobAcres,
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Decimal);

            // Cancel and empty input both leave acres unchanged.
            if (result?.IsSuccess != true || string.IsNullOrEmpty(result.Value))
            {
                return;
            }

            var value = result.Value.StringToDoubleSafe();
            // Unparseable input returns silently, while zero or negative values show an error
            // toast in ValidateAppliedAcres.
            if ((!value.HasValue) || (!ValidateAppliedAcres(value.Value)))
            {
                return;
            }

            AcresApplied = value.Value;
            // The selected detail may not be one of the listed instances, so it is updated on its
            // own as well.
            if (SelectedJobDetail != null)
            {
                SelectedJobDetail.JobAcres = AcresApplied;
            }
            // Every detail is marked as updated, which also makes JobHasChanges report a change.
            foreach (var jobDetail in JobDetails)
            {
                jobDetail.JobAcres = AcresApplied;
                UpdatedProducts.Add(jobDetail);
            }
            // All rows of all splits are recalculated with the new acres.
            await RecalculateLineItemsAsync(_blendJob.ParentBlendTicket.BlendSplits
                .SelectMany(x => x.BlendLineItems).ToList(), AcresApplied,
                LineItemCalculatedBy.Acres);
            // Runs after recalculation. If the service rejected the change, AcresApplied was
            // already reset, so the job keeps its previous acres.
            _blendJob.AcresApplied = AcresApplied;
        }

        /// <summary>
        /// Rejects zero and negative acres with an error toast. For example, 0 and -3 fail and 0.5
        /// passes.
        /// </summary>
        private bool ValidateAppliedAcres(double acresAppliedValue)
        {
            if (acresAppliedValue <= 0)
            {
                _displayService.ShowToastMessage(Messages.InvalidAcersAppliedErrorMessage,
                    NotificationType.Error);

                return false;
            }

            return true;
        }


        #region Show Dialog Commands


        /// <summary>
        /// Stores the number with " PSI" appended, so "40" becomes "40 PSI"; submitting empty input
        /// stores an empty string.
        /// </summary>
        private async Task ShowNozzlePressureDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.NozzlePSIText,
                LabelsAndPlaceHolders.NozzlePSIText,
                LabelsAndPlaceHolders.PSIText,
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);

            if (result?.IsSuccess != true)
            {
                return;
            }


            NozzlePsi = !string.IsNullOrEmpty(result.Value) ? $"{result.Value.StringToIntSafe()}{" PSI"}" : string.Empty;
        }

        /// <summary>
        /// Stores the number with " MPH" appended; empty input clears the speed.
        /// </summary>
        private async Task ShowApplicationSpeedDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.ApplicationSpeedText,
                LabelsAndPlaceHolders.ApplicationSpeedText,
                LabelsAndPlaceHolders.MPHText,
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);

            if (result?.IsSuccess != true)
            {
                return;
            }


            ApplicationSpeed = !string.IsNullOrEmpty(result.Value) ? $"{result.Value.StringToIntSafe()}{" MPH"}" : string.Empty;
        }

        /// <summary>
        /// Stores the number with " °F" appended, so "72" becomes "72 °F"; empty input clears it.
        /// </summary>
        private async Task ShowEndTemperatureDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.EndTemperatureText,
                LabelsAndPlaceHolders.EndTemperatureText,
                " °F",
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);

            if (result?.IsSuccess != true)
            {
                return;
            }

            EndTemperature = !string.IsNullOrEmpty(result.Value) ? $"{result.Value.StringToIntSafe()}{" °F"}" : string.Empty;
        }

        /// <summary>
        /// Same format as the end temperature. CaptureStartConditionsAsync writes the same suffix,
        /// so both sources produce the same text.
        /// </summary>
        private async Task ShowStartTemperatureDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.StartTemperatureText,
                LabelsAndPlaceHolders.StartTemperatureText,
                " °F",
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);


            if (result?.IsSuccess != true)
            {
                return;
            }

            StartTemperature = !string.IsNullOrEmpty(result.Value) ? $"{result.Value.StringToIntSafe()}{" °F"}" : string.Empty;
        }

        /// <summary>
        /// Stores the number with " MPH" appended, matching the format written by weather capture.
        /// </summary>
        private async Task ShowStartWindSpeedDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.StartWindSpeedText,
                LabelsAndPlaceHolders.StartWindSpeedText,
                LabelsAndPlaceHolders.MPHText,
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);

            if (result?.IsSuccess != true)
            {
                return;
            }

            StartWindSpeed = !string.IsNullOrEmpty(result.Value) ? $"{result.Value.StringToIntSafe()}{" MPH"}" : string.Empty;
        }

        /// <summary>
        /// Same format as the start wind speed, for the end reading.
        /// </summary>
        private async Task ShowEndWindSpeedDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.EndWindSpeedText,
                LabelsAndPlaceHolders.EndWindSpeedText,
                LabelsAndPlaceHolders.MPHText,
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText, inputType: InputType.Number);

            if (result?.IsSuccess != true)
            {
                return;
            }

            EndWindSpeed = !string.IsNullOrEmpty(result.Value) ? $"{result.Value.StringToIntSafe()}{" MPH"}" : string.Empty;
        }

        /// <summary>
        /// Decimal prompt, so fractional humidity is accepted, unlike most other prompts here.
        /// </summary>
        private async Task ShowHumidityDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.HumidityText,
                LabelsAndPlaceHolders.HumidityText,
                "%",
                ButtonTexts.Submit,
                ButtonTexts.Cancel, inputType: InputType.Decimal);

            if (result?.IsSuccess != true)
            {
                return;
            }

            Humidity = result.Value.StringToDoubleSafe();
        }

        /// <summary>
        /// Integer prompt for weed height, stored as a nullable int.
        /// </summary>
        private async Task ShowWeedHeightDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.WeedHeightText,
                LabelsAndPlaceHolders.WeedHeightText,
                LabelsAndPlaceHolders.WeedHeightText,
                ButtonTexts.Submit,
                ButtonTexts.Cancel, inputType: InputType.Number);

            if (result?.IsSuccess != true)
            {
                return;
            }

            WeedHeight = result.Value.StringToIntSafe();
        }

        /// <summary>
        /// Integer prompt for buffer width, stored as a nullable int.
        /// </summary>
        private async Task ShowBufferWidthDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.BufferWidthText,
                LabelsAndPlaceHolders.BufferWidthText,
                LabelsAndPlaceHolders.BufferWidthText,
                ButtonTexts.Submit,
                ButtonTexts.Cancel, inputType: InputType.Number);

            if (result?.IsSuccess != true)
            {
                return;
            }

            BufferWidth = result.Value.StringToIntSafe();
        }

        /// <summary>
        /// Integer prompt for boom height, stored as a nullable int.
        /// </summary>
        private async Task ShowBoomHeightDialogCommandHandler()
        {
            var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.BoomHeightText,
                LabelsAndPlaceHolders.BoomHeightText,
                LabelsAndPlaceHolders.BoomHeightText,
                ButtonTexts.Submit,
                ButtonTexts.Cancel, inputType: InputType.Number);

            if (result?.IsSuccess != true)
            {
                return;
            }

            BoomHeight = result.Value.StringToIntSafe();
        }

        #endregion

        /// <summary>
        /// Edits the rate of the selected product, then recalculates that line in every split by
        /// rate.
        /// </summary>
        private async Task EditRatePerQuantityUnitCommandHandler()
        {
            if (SelectedJobDetail == null || IsBusy || !IsEditEnabled)
            {
                return;
            }


            try
            {
                // The prompt is pre-filled with the current rate, shown as a display string.
                var result = await _displayService.PromptAsync(LabelsAndPlaceHolders.RatePerQuantityUnit,
                    GetPromptMessage(SelectedJobDetail.Product?.RatingUnit),
                    SelectedJobDetail.RatePerQuantityUnit.ConvertDoubleToDisplayString(),
                    ButtonTexts.Submit,
                    ButtonTexts.Cancel, inputType: InputType.Decimal);

                if (result?.IsSuccess != true || string.IsNullOrWhiteSpace(result.Value))
                {
                    return;
                }

                // The edit goes through the listed detail that matches the selection. A selection
                // with no listed counterpart is dropped.
                var jobDetailEntity = JobDetails.FirstOrDefault(AreSame(SelectedJobDetail));

                if (jobDetailEntity == null)
                {
                    return;
                }

                var value = result.Value.StringToDoubleSafe();
                if (value == null)
                {
                    return;
                }

                // Values failing the minimum-of-zero check get an error toast; the value is
                // neither stored nor sent.
                if (!value.Value.NumberGreaterThanOrEqualToMinimum(0))
                {
                    _displayService.ShowToastMessage(Messages.NegativeQuantityMessage, NotificationType.Error);
                    return;
                }

                // The selected and the listed detail both take the new rate and are marked
                // modified, so the grid and the saved job agree.
                SelectedJobDetail.RatePerQuantityUnit = jobDetailEntity.RatePerQuantityUnit = value.Value;
                SelectedJobDetail.IsModified = jobDetailEntity.IsModified = true;
                UpdatedProducts.Add(jobDetailEntity);
                // GetUpdatedBlendLineItems copies the new rate into every split's row for this
                // line before the service recalculates by rate.
                await RecalculateLineItemsAsync(GetUpdatedBlendLineItems(SelectedJobDetail.ParentLineItem.LineItem, true), AcresApplied,
                    LineItemCalculatedBy.RatePerQuantityUnit);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
        }

        /// <summary>
        /// Collects the rows with a given line number from all splits and optionally pushes the
        /// selected detail's rate or quantity into them. The rows are changed in place.
        /// </summary>
        private List<BlendLineItemModel> GetUpdatedBlendLineItems(int lineNumber, bool isRatePerQuantityUnitUpdated = false, bool isQuantityUpdated = false)
        {
            // SelectMany spans all splits, so a line present in three splits yields three rows.
            var blendLineItems = _blendJob.ParentBlendTicket.BlendSplits?.SelectMany(x => x.BlendLineItems?.Where(li => li.LineItem == lineNumber)).ToList();
            // Returns null instead of an empty list when no split has the line.
            if (!(blendLineItems?.Count > 0))
            {
                return null;
            }

            foreach (var blendLineItem in blendLineItems)
            {
                if (isRatePerQuantityUnitUpdated)
                {
                    blendLineItem.RatePerQuantityUnit = SelectedJobDetail.RatePerQuantityUnit;
                }

                if (isQuantityUpdated)
                {
                    blendLineItem.BlendedAmount = SelectedJobDetail.Quantity;
                }
            }

            return blendLineItems;
        }

        /// <summary>
        /// Stores the updated job in the local repository and leaves the screen on success; a null
        /// result keeps the user here with an error toast.
        /// </summary>
        protected override async Task SaveJobDetailsAsync()
        {
            var blendJob = _repository.InsertOrUpdate(GetUpdatedJob(_blendJob));
            if (blendJob != null)
            {
                _displayService.ShowToastMessage(Messages.JobUpdateSuccess, NotificationType.Information);
                await _navigationService.GoBackAsync();
                return;
            }

            _displayService.ShowToastMessage(Messages.JobUpdateFailed, NotificationType.Error);
        }

        /// <summary>
        /// After a quantity edit, the new quantity becomes the blended amount of every split row
        /// for the line, and the line is recalculated by total.
        /// </summary>
        protected override async Task UpdateLineItemAsync()
        {
            await RecalculateLineItemsAsync(GetUpdatedBlendLineItems(SelectedJobDetail.ParentLineItem.LineItem, isQuantityUpdated: true),
                    AcresApplied,
                    LineItemCalculatedBy.Total);
        }

        /// <summary>
        /// The screen has changes when any compared field differs from the job or any product was
        /// added or updated.
        /// </summary>
        protected override bool JobHasChanges()
        {
            return _blendJob != null && !AreEqual(this, _blendJob, _initializedDateTime);
        }

        /// <summary>
        /// Field-by-field comparison of the screen against the job. DateApplied also counts as
        /// equal when it is still the initialization timestamp. A check date is compared only when
        /// its check is true on the job, otherwise against default.
        /// </summary>
        private static bool AreEqual(
            BlendJobOverviewViewModel blendJobOverviewViewModel,
            BlendJobEntity solroRiaJobEntity,
            DateTime initializedDateTime)
        {
            return (blendJobOverviewViewModel.DateApplied == initializedDateTime
                    || blendJobOverviewViewModel.DateApplied == solroRiaJobEntity.DateApplied) &&
                   blendJobOverviewViewModel.AcresApplied.AreEqual(solroRiaJobEntity.AcresApplied) &&
                   blendJobOverviewViewModel.StartTemperature.AreEqual(solroRiaJobEntity.StartTemperature) &&
                   blendJobOverviewViewModel.EndTemperature.AreEqual(solroRiaJobEntity.EndTemperature) &&
                   blendJobOverviewViewModel.StartWindDirection.AreEqual(solroRiaJobEntity.StartWindDirection) &&
                   blendJobOverviewViewModel.EndWindDirection.AreEqual(solroRiaJobEntity.EndWindDirection) &&
                   blendJobOverviewViewModel.StartWindSpeed.AreEqual(solroRiaJobEntity.StartWindSpeed) &&
                   blendJobOverviewViewModel.EndWindSpeed.AreEqual(solroRiaJobEntity.EndWindSpeed) &&
                   blendJobOverviewViewModel.WindMeter == solroRiaJobEntity.IsWindMeterUsed.GetValueOrDefault() &&
                   blendJobOverviewViewModel.MeterBrand.AreEqual(solroRiaJobEntity.WindMeterBrand) &&
                   blendJobOverviewViewModel.FieldCondition.AreEqual(solroRiaJobEntity.FieldCondition) &&
                   blendJobOverviewViewModel.SoilMoisture.AreEqual(solroRiaJobEntity.SoilMoisture) &&
                   blendJobOverviewViewModel.SoilTexture.AreEqual(solroRiaJobEntity.SoilTexture) &&
                   blendJobOverviewViewModel.Humidity.AreEqual(solroRiaJobEntity.Humidity) &&
                   blendJobOverviewViewModel.ApplicationSpeed.AreEqual(solroRiaJobEntity.ApplicationSpeed) &&
                   blendJobOverviewViewModel.ApplicationDirection.AreEqual(solroRiaJobEntity.ApplicationDirection) &&
                   blendJobOverviewViewModel.Nozzle.AreEqual(solroRiaJobEntity.Nozzle) &&
                   blendJobOverviewViewModel.NozzleSpacing.AreEqual(solroRiaJobEntity.NozzleSpacing) &&
                   blendJobOverviewViewModel.NozzlePsi.AreEqual(solroRiaJobEntity.NozzlePsi) &&
                   blendJobOverviewViewModel.GrowerNotified == solroRiaJobEntity.IsGrowerNotified.GetValueOrDefault() &&
                   blendJobOverviewViewModel.GrowerContacted.AreEqual(solroRiaJobEntity.GrowerContacted) &&
                   blendJobOverviewViewModel.ProductSuppliedBy.AreEqual(solroRiaJobEntity.ProductSuppliedBy) &&
                   blendJobOverviewViewModel.PreviousChemJob.AreEqual(solroRiaJobEntity.PreviousChemicalOrJob) &&
                   blendJobOverviewViewModel.PreviousGrower.AreEqual(solroRiaJobEntity.PreviousGrowerName) &&
                   blendJobOverviewViewModel.ProductRemaining == solroRiaJobEntity.ProductRemaining.GetValueOrDefault() &&
                   blendJobOverviewViewModel.ProductRemainingReason.AreEqual(solroRiaJobEntity.ProductRemainingReason) &&
                   blendJobOverviewViewModel.CropRotationRestrictionExists ==
                   solroRiaJobEntity.IsCropRotationRestrictionExist.GetValueOrDefault() && blendJobOverviewViewModel.ActualAppliedComment.AreEqual(solroRiaJobEntity.ActualAppliedComment) &&
                   blendJobOverviewViewModel.UpdatedProducts.Count == 0 &&
                   blendJobOverviewViewModel.AddedProducts.Count == 0 &&
                   NumericHelper.AreEqual(blendJobOverviewViewModel.BoomHeight, solroRiaJobEntity.BoomHeight) &&
                   NumericHelper.AreEqual(blendJobOverviewViewModel.WeedHeight, solroRiaJobEntity.WeedHeight) &&
                   blendJobOverviewViewModel.TargetPest.AreEqual(solroRiaJobEntity.TargetPest) &&
                   blendJobOverviewViewModel.CropStage.AreEqual(solroRiaJobEntity.CropStage) &&
                   NumericHelper.AreEqual(blendJobOverviewViewModel.BufferWidth, solroRiaJobEntity.BufferWidth) &&
                   blendJobOverviewViewModel.Rinse == solroRiaJobEntity.Rinse &&
                   blendJobOverviewViewModel.Next24ForecastHigh.AreEqual(solroRiaJobEntity.Next24ForecastHigh) &&
                   blendJobOverviewViewModel.Next24ForecastLow.AreEqual(solroRiaJobEntity.Next24ForecastLow) &&
                   blendJobOverviewViewModel.Precipitation24Hour.AreEqual(solroRiaJobEntity.Next24PrecipAmountIn) &&
                   blendJobOverviewViewModel.PrecipitationChance24Hour.AreEqual(solroRiaJobEntity.Next24PrecipChancePercent) &&
                   blendJobOverviewViewModel.HasPrecipitation == solroRiaJobEntity.IsCurrentlyPrecipitating &&
                   blendJobOverviewViewModel.IsGroundFrozen == solroRiaJobEntity.IsGroundFrozen &&
                   blendJobOverviewViewModel.IsGroundSnowCovered == solroRiaJobEntity.IsGroundSnowCovered &&
                   blendJobOverviewViewModel.SensitiveCropCheck == solroRiaJobEntity.SensitiveCropCheck &&
                   blendJobOverviewViewModel.GetSensitiveCropCheckDate() == (solroRiaJobEntity.SensitiveCropCheck == true ? solroRiaJobEntity.SensitiveCropCheckDate : default) &&
                   blendJobOverviewViewModel.TankMixPartnerSiteCheck == solroRiaJobEntity.TankMixPartnerSiteCheck &&
                   blendJobOverviewViewModel.GetTankMixPartnerSiteCheckDate() == (solroRiaJobEntity.TankMixPartnerSiteCheck == true ? solroRiaJobEntity.TankMixPartnerSiteCheckDate : default) &&
                   blendJobOverviewViewModel.SusceptibleCrop.AreEqual(solroRiaJobEntity.SusceptibleCrops) &&
                   blendJobOverviewViewModel.PlantingDate == solroRiaJobEntity.PlantingDate &&
                   blendJobOverviewViewModel.NumberOfDaysAfterPlanting == solroRiaJobEntity.NumberOfDaysAfterPlanting &&
                   blendJobOverviewViewModel.BeforeApplicationCleanoutDate == solroRiaJobEntity.BeforeApplicationCleanoutDate &&
                   blendJobOverviewViewModel.BeforeApplicationCleanoutMethod.AreEqual(solroRiaJobEntity.BeforeApplicationCleanoutMethod) &&
                   blendJobOverviewViewModel.AfterApplicationCleanoutDate == solroRiaJobEntity
                       .AfterApplicationCleanoutDate &&
                   blendJobOverviewViewModel.AfterApplicationCleanoutMethod.AreEqual(solroRiaJobEntity
                       .AfterApplicationCleanoutMethod);
        }

        /// <summary>
        /// Resolves the job, sets the inventory permissions, fills the map and text fields and, on
        /// a first load only, the condition fields, then applies status-driven button states.
        /// </summary>
        private async Task LoadBlendJobAsync(SolroRiaJobEntity blendJob)
        {
            (bool IsNewJob, SolroRiaJobEntity SolroRiaJobEntity) = await GetBlendJobAsync(blendJob);
            // A null result throws; InitializeAsync catches it and shows the message as a toast.
            _blendJob = SolroRiaJobEntity ?? throw new ArgumentNullException("solroRiaJobEntity", "The value cannot be null");
            // An assignment on the incoming job takes priority over the assignment on the resolved
            // copy.
            if (blendJob?.JobAssignment != null)
            {
                _blendJob.JobAssignment = blendJob.JobAssignment;
            }

            if (_applicationContextService.ApplicatorPermission != null)
            {
                // Dramenia applicators use their inventory permission. Other applicators use
                // ticket-edit permission.
                CanUpdateInventory = _applicationContextService.ApplicatorPermission.ApplicatorType == ApplicatorType.Sky
                    ? _applicationContextService.ApplicatorPermission.CanUpdateInventory
                    : _applicationContextService.ApplicatorPermission.CanEditTicket;
            }

            // New loads capture the stored acres and loaded state. Reloads of the cached job keep
            // the acres the user may have edited.
            if (IsNewJob)
            {
                if (_applicationContextService.UserSetting?.IsUpdateInventoryEnabled != null)
                {
                    IsUpdateInventoryDefaultOn = _applicationContextService.UserSetting.IsUpdateInventoryEnabled;
                }

                AcresApplied = _blendJob.AcresApplied;
                _originalLoadedStatus = _blendJob.IsLoaded;
            }
            else
            {
                // we don't allow updating inventory here, so reset the flag to the value entered in DrameNia
                _blendJob.ParentBlendTicket.IsLoaded = _originalLoadedStatus;
                _blendJob.IsLoaded = _originalLoadedStatus;
            }

            // The map fields are set from the resolved job, replacing the ones InitializeAsync set
            // from the incoming job.
            MapCenter = _blendJob.JobLocation;
            MapRegion = _blendJob.MapRegion;
            Wkt = _blendJob.Wkt;
            ApplicationZoneWkt = _blendJob.ApplicationZoneWkt;
            Pins = _blendJob.Entrances?.ToMapPins();
            CropName = GetStringOrStringEmpty(_blendJob.CropName);
            CropChemistry = GetStringOrStringEmpty(_blendJob.CropChemistryType);
            AdditionalText1 = GetAdditionalText1();
            AdditionalText2 = GetAdditionalText2();
            FieldDescription = _blendJob.FieldDescription;
            TargetPest = _blendJob.TargetPest;
            // Rebuilds the product list from the job's details plus the pending updated and added
            // lists, so pending edits survive a reload.
            ResetJobDetails(_blendJob.JobDetails, UpdatedProducts, AddedProducts);
            // Conditions are only copied from the job on a first load. The remembered directions
            // are cleared first so stale picks from an earlier job cannot be restored.
            if (IsNewJob)
            {
                _changedStartWindDirection = _changedEndWindDirection = _changedApplicationDirection = null;
                this.SetJobConditions(_blendJob, _dateTimeProvider.Now);
            }

            // An unknown status throws here. InitializeAsync catches it, after the fields above
            // have already been filled.
            SetJobProperties(_blendJob.Status);
            // A loaded job can never update inventory again, whatever the permission gave above.
            CanUpdateInventory &= !_blendJob.IsLoaded;
            // Legacy applicators also lose inventory updates when the ticket has more than one
            // blend field.
            if (_applicationContextService.ApplicatorPermission.ApplicatorType == ApplicatorType.Legacy)
            {
                CanUpdateInventory &= _blendJob.ParentBlendTicket.BlendFields.Count <= 1;
            }
        }

        /// <summary>
        /// Adds location data through the geo location service. On an invalid response the job is
        /// returned without it.
        /// </summary>
        private async Task<SolroRiaJobEntity> GetBlendJobWithLocationAsync(SolroRiaJobEntity solroRiaJobEntity)
        {
            var serviceResponse =
                await _geoLocationService.GetJobWithLocationAsync<SolroRiaJobEntity>(solroRiaJobEntity);

            return IsServiceResponseValid(serviceResponse) ? serviceResponse.ResponseEntity : solroRiaJobEntity;
        }

        /// <summary>
        /// Maps the status string to button states and, for On Hold, Ready and In Process, applied
        /// times. Completed leaves both untouched.
        /// </summary>
        private void SetJobProperties(string blendJobStatus)
        {
            switch (blendJobStatus)
            {
                case "On Hold":
                    SetJobAsPostponed(true);
                    break;

                case "Ready":
                    SetJobAsReady(true);
                    break;

                case "In Process":
                    SetJobAsInProgress(true);
                    break;

                case "Completed":
                    break;

                // Any other status, including null, throws ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException("Status", blendJobStatus,
                        "Not a valid known blend job status.");
            }
        }

        /// <summary>
        /// The start time is parsed from the stored text, falling back to the initialization time.
        /// The end time always starts at the initialization time, and the date comes from the job
        /// or the initialization time.
        /// </summary>
        private void SetAppliedTimeAndDate()
        {
            StartTime = _blendJob.StartTime.ConvertStringToTimeSpan(_initializedDateTime.TimeOfDay);
            EndTime = _initializedDateTime.TimeOfDay;
            DateApplied = _blendJob.DateApplied ?? _initializedDateTime;
        }

        /// <summary>
        /// true enables Start and marks the job ready; false enables Complete and Postpone instead.
        /// Exactly one group is enabled at a time.
        /// </summary>
        private void SetEnabled(bool isStartEnabled)
        {
            IsJobReady = IsStartEnabled = isStartEnabled;
            IsCompleteEnabled = IsPostponedEnabled = !isStartEnabled;
        }

        private void SetJobAsInProgress(bool setTime)
        {
            if (setTime)
            {
                SetAppliedTimeAndDate();
            }

            SetEnabled(false);
        }

        private void SetJobAsPostponed(bool setTime)
        {
            if (setTime)
            {
                SetAppliedTimeAndDate();
            }

            SetEnabled(true);
        }

        /// <summary>
        /// A ready job starts with both times and the date set to the initialization moment, so
        /// every sentinel check treats them as unset.
        /// </summary>
        private void SetJobAsReady(bool setTime)
        {
            if (setTime)
            {
                EndTime = StartTime = _initializedDateTime.TimeOfDay;
                DateApplied = _initializedDateTime;
            }

            SetEnabled(true);
        }

        /// <summary>
        /// Returns the job to show and whether it is being loaded for the first time. IsNewJob is
        /// false only when `_blendJob` is already cached.
        /// </summary>
        private async Task<(bool IsNewJob, SolroRiaJobEntity SolroRiaJobEntity)> GetBlendJobAsync(
            SolroRiaJobEntity blendJob)
        {
            // A cached job wins over the argument, so re-initialising keeps the user's unsaved
            // edits.
            if (_blendJob != null)
            {
                return (false, _blendJob);
            }

            // A null argument with nothing cached yields null, which LoadBlendJobAsync turns into
            // an exception.
            if (blendJob == null)
            {
                return (true, null);
            }

            // The local copy is matched on both ticket number and unique id.
            var solroRiaJob = _repository.Get(x =>
                x.TicketNumber == blendJob.TicketNumber && x.UniqueId == blendJob.UniqueId);

            if (solroRiaJob != null)
            {
                return (true, solroRiaJob);
            }

            // Only jobs not stored locally are fetched from the service. RefreshJobAsync deletes
            // the local copy first to force this path.
            var serviceResponse = await _blendJobService.GetAsync(blendJob.TicketNumber, blendJob.UniqueId);

            // A failed fetch falls back to the incoming job as passed in.
            var remoteBlendJob = IsServiceResponseValid(serviceResponse)
                ? await GetBlendJobWithLocationAsync(serviceResponse.ResponseEntity)
                : blendJob;

            return (true, remoteBlendJob);
        }

        /// <summary>
        /// Turns null or whitespace into an empty string so the bound labels never receive null.
        /// </summary>
        private static string GetStringOrStringEmpty(string input)
        {
            return !string.IsNullOrWhiteSpace(input) ? input : string.Empty;
        }

        /// <summary>
        /// Variable-rate jobs show the VRT label here. Other jobs show the application-zones label
        /// only when zone text exists.
        /// </summary>
        private string GetAdditionalText1()
        {
            if (!_blendJob.IsVariableRate)
            {
                return !string.IsNullOrWhiteSpace(_blendJob.ApplicationZoneWkt)
                    ? LabelsAndPlaceHolders.ApplicationZones
                    : string.Empty;
            }

            return LabelsAndPlaceHolders.VRT;
        }

        /// <summary>
        /// Only variable-rate jobs use this second line, for the zones label. For example, a VRT
        /// job with zones shows VRT and then zones; a plain job with zones shows zones on the first
        /// line only.
        /// </summary>
        private string GetAdditionalText2()
        {
            if (!_blendJob.IsVariableRate)
            {
                return string.Empty;
            }

            return !string.IsNullOrWhiteSpace(_blendJob.ApplicationZoneWkt)
                ? LabelsAndPlaceHolders.ApplicationZones
                : string.Empty;
        }

        /// <summary>
        /// Tab order is fixed: Overview at 0, Products at 1, Messages at 2, Conditions at 3. Other
        /// code finds tabs by their text or resets to index 0.
        /// </summary>
        private List<DrameniaTabItem> GetTabItems()
        {
            return new List<DrameniaTabItem>
            {
                new DrameniaTabItem { Text = LabelsAndPlaceHolders.OverviewTabText },
                new DrameniaTabItem
                {
                    Text = LabelsAndPlaceHolders.ProductsTabText,
                    Command = new RelayCommand(LoadProductDetails)
                },
                new DrameniaTabItem
                    {
                        Text = LabelsAndPlaceHolders.MessagesTabText,
                        Command = new AsyncRelayCommand(MessagingTabSelectedCommandHandler)
                    },
                new DrameniaTabItem { Text = LabelsAndPlaceHolders.ConditionsTabText }
            };
        }

        /// <summary>
        /// Legacy applicators see attachments in the Messages tab. Dramenia applicators are sent to
        /// chat and the tab snaps back to Overview. Other types throw.
        /// </summary>
        private async Task MessagingTabSelectedCommandHandler()
        {
            // Setting SelectedTabIndex to 0 after the chat navigation returns the tab strip to
            // Overview.
            switch (_applicationContextService.ApplicatorPermission.ApplicatorType)
            {
                case ApplicatorType.Legacy:
                    await LoadLegacyAttachmentsAsync();
                    break;

                case ApplicatorType.Sky:
                    await NavigateToChatMessageAsync();
                    SelectedTabIndex = 0;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(_applicationContextService.ApplicatorPermission.ApplicatorType),
                        _applicationContextService.ApplicatorPermission.ApplicatorType, "Not a valid value");
            }
        }

        /// <summary>
        /// Opens chat for this job, passing a minimal job with only its field id, unique id and
        /// ticket number. It does nothing while busy.
        /// </summary>
        private async Task NavigateToChatMessageAsync()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                var parameters = new NavigationParameters
                {
                    {
                        "Job",
                        new BlendJobBaseEntity
                        {
                            FieldUUID = _blendJob.FieldUUID,
                            UniqueId = _blendJob.UniqueId,
                            TicketNumber = _blendJob.TicketNumber
                        }
                    }
                };

                await _navigationService.SafeNavigateAsync("MessageSenderSelectionView", parameters, useModalNavigation: false, animated: true);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(exception.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
        }

        /// <summary>
        /// Loads the job's attachments from the blend job service into Attachments. An invalid
        /// response leaves the current list unchanged.
        /// </summary>
        private async Task LoadLegacyAttachmentsAsync()
        {
            try
            {
                BeginBusy(Messages.LoadingAttachments);
                var response = await _blendJobService.GetAttachmentsAsync(_blendJob.UniqueId);

                if (!IsServiceResponseValid(response))
                {
                    return;
                }

                // Reset replaces the whole list in one step instead of adding items one by one.
                Attachments.Reset(response.ResponseEntity);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(exception.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }
        private void CommentToggleCommandHandler(LayoutType layoutMode)
        {
            // Default is ignored so the panel keeps its current mode.
            if (layoutMode == LayoutType.Default)
            {
                return;
            }

            MoreCommentsLayoutMode = layoutMode;
        }

        /// <summary>
        /// Downloads the tapped attachment by its URL under its file name, with a busy indicator.
        /// </summary>
        private async Task AttachmentSelectedCommandHandler(LegacyAttachmentEntity legacyAttachment)
        {
            try
            {
                if (legacyAttachment == null)
                {
                    return;
                }

                BeginBusy(Messages.DownloadingAttachment);
                await _downloadService.DownloadAsync(legacyAttachment.Url, legacyAttachment.FileName);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(exception.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Opens product search for primary applicators only, passing the job, the job type and the
        /// return command.
        /// </summary>
        protected override async Task AddProductCommandHandler()
        {
            if (IsBusy || !IsPrimaryApplicator)
            {
                return;
            }

            try
            {
                var parameters = new NavigationParameters
                {
                    { "Job", _blendJob },
                    { "JobType", JobType.Blend },
                    { "ReturnProductCommand", _returnProductCommand }
                };

                await _navigationService.SafeNavigateAsync("ProductSearchView", parameters, useModalNavigation: false, animated: true);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(exception.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
        }

        /// <summary>
        /// Postpones an In Process job after confirmation. On success the buttons switch back to
        /// Start without reloading times.
        /// </summary>
        private async Task PostponeJobCommandHandler()
        {
            if (IsBusy || !IsPrimaryApplicator || !IsPostponedEnabled)
            {
                return;
            }

            // The confirm dialog returns a bool here, unlike the three-button dialogs, so any
            // answer other than Postpone ends the method.
            if (!await _displayService.ShowMessageAsync(Messages.JobPostponeConfirmTitle,
                    Messages.JobPostponeConfirmMessage,
                    ButtonTexts.Postpone,
                    ButtonTexts.Cancel))
            {
                return;
            }

            // false unlocks the job and the status becomes On Hold.
            if (await SetStatusAsync(false, "On Hold"))
            {
                SetJobAsPostponed(false);

                // An empty DocumentId means the job has no local copy, so there is nothing to
                // update in the repository.
                if (_blendJob.DocumentId != Guid.Empty)
                {
                    _repository.Update(_blendJob);
                }
                
            }
        }

        /// <summary>
        /// Fills start temperature, humidity, wind direction and speed from the weather service
        /// inside its own busy scope.
        /// </summary>
        private async Task CaptureStartConditionsAsync()
        {
            try
            {
                BeginBusy(Messages.FetchingWeatherInformation);
                var response = await GetWeatherAsync();

                if (!IsServiceResponseValid(response))
                {
                    return;
                }

                // The temperature is formatted the same way as the manual prompt, with " °F"
                // appended.
                StartTemperature = $"{response.ResponseEntity.Temperature}{" °F"}";
                Humidity = response.ResponseEntity.Humidity;
                // The chained assignment also records null in `_changedStartWindDirection` when
                // the reported direction is not in the list, because the setter alone ignores
                // null.
                _changedStartWindDirection = StartWindDirection = Directions.Find(x => x == response.ResponseEntity.WindDirection);
                StartWindSpeed = $"{response.ResponseEntity.WindSpeed}{" MPH"}";
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(exception.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// The user setting decides between weather at the job's location and weather at the
        /// device's current position.
        /// </summary>
        private async Task<ServiceResponseEntity<WeatherInformationModel>> GetWeatherAsync()
        {
            return _applicationContextService.UserSetting.UseFieldLocation
                ? await _weatherService.GetWeatherAsync(_blendJob.JobLocation)
                : await _weatherService.GetCurrentWeatherAsync();
        }

        /// <summary>
        /// End-weather capture with no busy indicator or error handling of its own; it relies on
        /// its caller, CompleteJobCommandHandler, for both.
        /// </summary>
        private async Task CaptureEndConditionsAsync()
        {
            var response = await GetWeatherAsync();

            if (!IsServiceResponseValid(response))
            {
                return;
            }

            EndTemperature = $"{response.ResponseEntity.Temperature}{" °F"}";
            // Same chained assignment as the start capture, so an unknown direction clears the
            // remembered end direction too.
            _changedEndWindDirection = EndWindDirection = Directions.Find(x => x == response.ResponseEntity.WindDirection);
            EndWindSpeed = $"{response.ResponseEntity.WindSpeed}{" MPH"}";
        }

        /// <summary>
        /// Starts the job after confirmation, refusing while another job is in process. It fills
        /// the start time, optionally captures weather, and locks the job through SetStatusAsync.
        /// </summary>
        private async Task StartJobCommandHandler()
        {
            if (!IsStartEnabled || IsBusy || !IsPrimaryApplicator)
            {
                return;
            }

            // InProcessJob comes from the blend job service; any job there blocks this one, and
            // its ticket number is shown to the user.
            if (_blendJobService.InProcessJob != null)
            {
                await _displayService.ShowMessageAsync(Messages.CannotStartJobTitle,
                    string.Format(Messages.CannotStartJobWithOtherJobsInProcess,
                        _blendJobService.InProcessJob.TicketNumber),
                    ButtonTexts.Ok);

                return;
            }

            var result = await _displayService.ShowMessageAsync(Messages.StartJobConfirmTitle,
                Messages.StartBlendJobConfirmMessage,
                ButtonTexts.StartJob,
                ButtonTexts.StartJobAndCaptureConditions,
                ButtonTexts.Cancel);

            if (string.IsNullOrEmpty(result) || result == ButtonTexts.Cancel)
            {
                return;
            }

            // An untouched start time becomes the current time of day.
            if (StartTime == _initializedDateTime.TimeOfDay)
            {
                StartTime = _dateTimeProvider.Now.TimeOfDay;
            }

            if (result == ButtonTexts.StartJobAndCaptureConditions)
            {
                await CaptureStartConditionsAsync();
            }

            // Remembers whether the job had no stored start time, so it can be rolled back if the
            // status change fails.
            var isStartTimeNullOrEmpty = string.IsNullOrEmpty(_blendJob.StartTime);

            if (isStartTimeNullOrEmpty)
            {
                // The job's stored start time is written before the request, because
                // SetStatusAsync maps the request from the job.
                _blendJob.StartTime = DateTimeHelper.ConvertTimeSpanToString(StartTime, "hh:mm tt");
            }

            // true locks the job and the status becomes In Process. SetJobAsInProgress(false)
            // keeps the times already on screen.
            if (await SetStatusAsync(true, "In Process"))
            {
                SetJobAsInProgress(false);

                if (_blendJob.DocumentId != Guid.Empty)
                {
                    _repository.Update(_blendJob);
                }
            }
            else if (isStartTimeNullOrEmpty)
            {
                // Only a start time written by this call is cleared again; an existing start time
                // is left untouched.
                _blendJob.StartTime = string.Empty;
            }
        }

        /// <summary>
        /// Sets the Messages tab badge to the job's unread chat count. Legacy applicators and a
        /// null job are skipped.
        /// </summary>
        private async Task SetChatMessageCountAsync(IBlendJobBaseEntity blendJob)
        {
            try
            {
                if (blendJob == null || _applicationContextService.ApplicatorPermission.ApplicatorType == ApplicatorType.Legacy)
                {
                    return;
                }

                // The tab is found by its label text, so renaming the label in GetTabItems must
                // keep this lookup in step.
                var messageTab = Tabs.Find(x => x.Text == LabelsAndPlaceHolders.MessagesTabText);
                var count = await _chatThreadBaseService.GetUnreadMessageCountAsync(blendJob);
                messageTab.BadgeCount = count;
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
        }

        #region Root Methods

        /// <summary>
        /// Reloads the location through the base class, then refreshes the zone binding and the map
        /// boundary from the current texts.
        /// </summary>
        protected override void LoadLocation()
        {
            try
            {
                base.LoadLocation();
                RaisePropertyChanged(nameof(ApplicationZoneWkt));
                SetMapBoundary();
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(exception.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
        }

        /// <summary>
        /// With no meeting point it goes to the job location. With a meeting point but no job
        /// location it goes to the meeting point. With both, the user picks from an action sheet.
        /// </summary>
        protected override async Task NavigateToLocationCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                if (_blendJob?.JobAssignment?.MeetingPoint == null)
                {
                    await NavigateToJobLocationAsync();
                    return;
                }

                if (_blendJob.JobLocation == null)
                {
                    if (_blendJob?.JobAssignment?.MeetingPoint != null)
                    {
                        await NavigateToMeetingPointAsync();
                        return;
                    }
                }
                
                // The two choices are the meeting point and the job location; any other result,
                // such as a dismissed sheet, matches no branch and does nothing.
                var result = await _displayService.ShowActionSheetAsync(Messages.JobLocationNavigationTitle,
                    ButtonTexts.Cancel, new string[] {LabelsAndPlaceHolders.MeetingPoint, LabelsAndPlaceHolders.JobLocation});

                if (result == ButtonTexts.Cancel)
                {
                    return;
                }
                if (result == LabelsAndPlaceHolders.JobLocation)
                {
                    await NavigateToJobLocationAsync();
                    return;
                }

                if (result == LabelsAndPlaceHolders.MeetingPoint)
                {
                    await NavigateToMeetingPointAsync();
                }
                
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(exception.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
        }

        private async Task NavigateToJobLocationAsync()
        {
            await NavigateAsync(_blendJob.JobLocation.Name, _blendJob.JobLocation);
        }

        private async Task NavigateToMeetingPointAsync()
        {
            await NavigateAsync(LabelsAndPlaceHolders.MeetingPoint, _blendJob.JobAssignment.MeetingPoint);
        }

        /// <summary>
        /// A false result from the location service shows a warning toast that the map could not be
        /// loaded.
        /// </summary>
        private async Task NavigateAsync(string locationName, PositionEntity position)
        {
            if (!await _locationService.NavigateToAsync(locationName, position.Latitude,
                    position.Longitude))
            {
                _displayService.ShowToastMessage(Messages.UnableToLoadMap, NotificationType.Warning);
            }
        }

        /// <summary>
        /// Asks for confirmation before reloading, because the reload discards the local copy and
        /// any unsaved edits.
        /// </summary>
        protected override async Task RefreshCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                if (!await _displayService.ShowMessageAsync(Messages.ReloadFromDrameniaTitle, Messages.ReloadFromDrameniaMessage, ButtonTexts.Yes,
                    ButtonTexts.No))
                {
                    return;
                }

                await RefreshJobAsync();
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(exception.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
        }

        /// <summary>
        /// Reloads from the server: the base refresh runs, the local document is deleted, and the
        /// cleared cache forces GetBlendJobAsync to fetch from the service.
        /// </summary>
        private async Task RefreshJobAsync()
        {
            await base.RefreshCommandHandler();
            _repository.Delete(_blendJob.DocumentId);
            // A mapped copy keeps the ticket number, unique id and assignment available after
            // `_blendJob` is cleared.
            var blendJob = _mapper.Map<SolroRiaJobEntity, SolroRiaJobEntity>(_blendJob);
            // Clearing the cache makes the next load count as new, so conditions and acres are
            // reloaded from the fetched job.
            _blendJob = null;
            await InitializeAsync(blendJob);
        }

        /// <summary>
        /// Gets a value that indicates whether the selected applicator is the primary applicator for the ticket.
        /// Returns true if the applicator is or there is no set primary applicator and the user is a non-dramenia applicator
        /// </summary>
        public bool IsPrimaryApplicator
        {
            // For non-Legacy types, a missing assignment or missing primary makes the comparison
            // false.
            get
            {
                return _applicationContextService.ApplicatorPermission.ApplicatorType != ApplicatorType.Legacy
                    ? _blendJob?.JobAssignment?.Primary?.Id == _applicationContextService.ApplicatorPermission.Id
                    : true;
            }
        }

        /// <summary>
        /// A new navigation carrying a job starts the real-time subscription, loads the job and
        /// shows the applicator comment. Any other navigation re-initialises the cached job, if
        /// there is one.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() == NavigationMode.New)
            {
                if (parameters.ContainsKey("Title") && parameters.TryGetValue<string>("Title", out var title))
                {
                    Title = title;
                }

                if (parameters.ContainsKey("Job") &&
                    parameters.TryGetValue<SolroRiaJobEntity>("Job", out var blendJob))
                {
                    // The subscription starts at once and is awaited only after loading, so both
                    // run at the same time.
                    var realtimeSubscribeTask =  _realTimeCommunicationService.SubscribeAsync(_jobAssignmentTopic, JobAssignmentRealTimeOnMessageReceived);

                    await InitializeAsync(blendJob);
                    // Shown after loading, because it reads `_blendJob`.
                    await ShowApplicatorCommentAsync();
                    await realtimeSubscribeTask;
                    return;
                }
            }

            // Without a Job parameter and with nothing cached, the screen stays empty.
            if (_blendJob != null)
            {
                await InitializeAsync(_blendJob);
            }
        }

        /// <summary>
        /// Loads the job under one busy indicator, fills the header, comments and customer details,
        /// then recomputes visibility and permission bindings. Any exception is logged and shown as
        /// a toast.
        /// </summary>
        public async Task InitializeAsync(SolroRiaJobEntity blendJob)
        {
            try
            {
                BeginBusy(Messages.LoadingBlendJob);
                // The map is primed from the incoming job so it can render before loading
                // finishes; LoadBlendJobAsync later overwrites these with the resolved job.
                MapCenter = blendJob.JobLocation;
                Wkt = blendJob.Wkt;
                MapRegion = blendJob.MapRegion;
                // The unread count and the job load run at the same time; the count uses the
                // incoming job.
                var chatMessageCountTask = SetChatMessageCountAsync(blendJob);
                var loadBlendJobTask = LoadBlendJobAsync(blendJob);
                await chatMessageCountTask;
                await loadBlendJobTask;
                Job = _blendJob;
                if (_blendJob != null)
                {
                    CustomerName = _blendJob.CustomerName;

                    // Without applicator comments, the additional comments become the main
                    // comments and the extra panel stays empty. Otherwise applicator comments are
                    // the main text and additional comments go to the extra panel.
                    if (string.IsNullOrEmpty(_blendJob.ApplicatorComments))
                    {
                        Comments = _blendJob.AdditionalComments;
                        MoreComments = string.Empty;
                    }
                    else
                    {
                        Comments = _blendJob.ApplicatorComments;
                        MoreComments = _blendJob?.AdditionalComments;
                    }

                    LocationName = _blendJob.TicketLocation;

                    await SetCustomerDetailsAsync(_blendJob.CustomerId);

                    // Only an explicit stored date overrides the date set from status.
                    if (_blendJob.DateApplied.HasValue)
                    {
                        DateApplied = _blendJob.DateApplied.Value;
                    }
                }

                // Condition visibility is reloaded from the user's settings on every
                // initialisation.
                ConditionsVisibility.LoadConditionsVisibility(_applicationContextService.UserConditions);
                ConditionsVisibility.SetVisibilityOfStacks(true);
                RaisePropertyChanged(nameof(BlendedDensity));
                RaisePropertyChanged(nameof(BlendedRatePerAcre));
                RaisePropertyChanged(nameof(NumberOfBatches));
                RaisePropertyChanged(nameof(TotalPoundsPerMix));
                RaisePropertyChanged(nameof(IsEditEnabled));
                RaisePropertyChanged(nameof(CanEditAcresApplied));
                RaisePropertyChanged(nameof(IsPrimaryApplicator));

                // Applied last, so non-primary applicators lose every action that the status set
                // enabled.
                if (!IsPrimaryApplicator)
                {
                    IsCompleteEnabled = IsPostponedEnabled = IsStartEnabled = CanUpdateInventory = false;
                }

                SetMapBoundary();
                RaisePropertyChanged(nameof(ClusterPins));
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(exception.ConvertToUserFriendlyMessage(), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Pops up applicator comments only for Ready or On Hold jobs that have them.
        /// </summary>
        private async Task ShowApplicatorCommentAsync()
        {
            if (!string.IsNullOrEmpty(_blendJob?.ApplicatorComments))
            {
                if (ReadyOrHoldJobStatuses.Contains(_blendJob?.Status))
                {
                    await _displayService.ShowMessageAsync(LabelsAndPlaceHolders.ApplicatorComments, _blendJob.ApplicatorComments, ButtonTexts.Ok);
                }
            }
        }

        /// <summary>
        /// Returning from another page refreshes the unread message badge.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() == NavigationMode.Back)
            {
                await SetChatMessageCountAsync(_blendJob);
            }
        }

        /// <summary>
        /// Unsubscribes with the same topic and handler used in Initialize. The unsubscribe starts
        /// first and is awaited after the base go-back flow.
        /// </summary>
        public override async Task ConfirmGoBackAsync()
        {
            var unsubscribeTask = _realTimeCommunicationService.UnsubscribeAsync(_jobAssignmentTopic, JobAssignmentRealTimeOnMessageReceived);
            await base.ConfirmGoBackAsync();
            await unsubscribeTask;
        }

        #endregion
    }
}
