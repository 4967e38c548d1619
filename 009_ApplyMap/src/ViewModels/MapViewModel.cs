/*
 * Backs a map screen for one job. It holds layer flags, boundary WKT strings, pin lists and a
 * movable meeting point, and raises change notifications for a bound map view. Initialize takes
 * the "Job" navigation parameter, and InitializeAsync stores it and runs the layer commands to
 * build the first state. Each layer command flips its flag, then either recomputes a WKT string or
 * map type, or rebuilds pins through ResetPinsAsync or ResetDraggableMapPinsAsync, which share one
 * static semaphore. Applicator positions, crop chemistries and drift watch polygons are fetched on
 * first use and kept in fields, so later toggles reuse them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Apply.Base.CustomRenderer.Enumerations;
using Apply.Base.CustomRenderer.Models;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Exceptions;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Apply.Jobs.Common;
using Apply.Jobs.Services.Interfaces;
using Apply.Map.Services.Interfaces;
using AutoMapper;
using Prism.Modularity;
using Prism.Navigation;

namespace Apply.Map.ViewModels
{
    public partial class MapViewModel : BaseViewModel, Interfaces.IMapViewModel
    {
        #region Fields

        /// <summary>
        /// Wait time in milliseconds for SingletonSemaphore. If a pin rebuild cannot take it within
        /// 1000 ms, the rebuild returns without error and the previous list stays published, even
        /// though the flag that caused it has already changed.
        /// </summary>
        private const int SemaphoreTimeout = 1000;
        private readonly IDisplayService _displayService;
        private readonly ILocationService _locationService;
        private readonly ILoggingService _loggingService;
        private readonly IApplicatorLocationService _applicatorLocationService;
        private readonly ICropChemistryLocationService _cropChemistryLocationService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IDriftWatchService _driftWatchService;
        private readonly INavigationService _navigationService;
        private readonly IJobAssignmentService _jobAssignmentService;
        private readonly IMapper _mapper;

        /// <summary>
        /// Static, so every MapViewModel instance shares it. With a count of 1, only one of
        /// ResetPinsAsync or ResetDraggableMapPinsAsync builds and publishes a list at a time.
        /// </summary>
        private static readonly SemaphoreSlim SingletonSemaphore = new SemaphoreSlim(1, 1);

        private bool _isPresented;
        /// <summary>
        /// The job passed to InitializeAsync. Field boundary, field entrance and drift watch
        /// lookups read it.
        /// </summary>
        private IJobBaseEntity _job;
        private LocationEntity _jobLocation;
        private MapType _mapType;
        private bool _showApplicatorsDrivers;
        private bool _showImagery;
        private bool _showJobLocation;
        private bool _showPolygonBoundaries;
        private string _wkt;
        private MapRegionEntity _mapRegion;
        private string _applicationZoneWkt;
        private bool _showCropZone;
        private bool _showWeatherOverlay;
        private bool _showCropChemistries;
        /// <summary>
        /// The same object as _job when that job is a SolroRiaJobEntity, otherwise null. It gates
        /// the meeting point, crop zone and drift watch features, and it supplies the job
        /// assignment and crop color.
        /// </summary>
        private SolroRiaJobEntity _blendJob;
        private bool _showDriftWatch;
        /// <summary>
        /// The drift watch list the map currently shows. It is an empty list while the layer is
        /// off.
        /// </summary>
        private IList<DriftWatchEntity> _driftWatchEntities;
        /// <summary>
        /// Cache of fetched drift watch polygons. Once set, even to an empty list after a failed
        /// fetch, it is reused and not fetched again.
        /// </summary>
        private IList<DriftWatchEntity> _driftWatchPins;
        private bool _showFieldEntrances;
        private bool _isInitialized;
        private DraggableMapPin _meetingPoint;
        private List<PinEntity> _pins;
        private List<DraggableMapPin> _draggableMapPins;
        /// <summary>
        /// Cache of applicator pins. It stays null until the layer is first shown, then holds the
        /// fetched pins or an empty list, and later rebuilds reuse it.
        /// </summary>
        private IEnumerable<PinEntity> _applicatorLocations;
        /// <summary>
        /// Cache of crop chemistry pins, filled the first time that layer is rebuilt while enabled.
        /// An empty list is stored when nothing comes back.
        /// </summary>
        private List<DraggableMapPin> _cropChemistryPins;
        #endregion

        #region Constructors

        /// <summary>
        /// Stores the services and creates one command per map action. The bool? layer commands
        /// take the layer's current state and flip it (see the handlers).
        /// </summary>
        public MapViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            ILocationService locationService,
            IApplicatorLocationService applicatorLocationService,
            IApplicationContextService applicationContextService,
            ICropChemistryLocationService cropChemistryLocationService,
            IDriftWatchService driftWatchService,
            IModuleManager moduleManager,
            IAnalyticsService analyticsService,
            IJobAssignmentService jobAssignmentService,
            IMapper mapper)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _navigationService = navigationService;
            _loggingService = loggingService;
            _displayService = displayService;
            _locationService = locationService;
            _applicatorLocationService = applicatorLocationService;
            _applicationContextService = applicationContextService;
            _cropChemistryLocationService = cropChemistryLocationService;
            _driftWatchService = driftWatchService;
            _jobAssignmentService = jobAssignmentService;
            _mapper = mapper;

            // Layers that only recompute a value use synchronous RelayCommand. Layers that rebuild
            // pins or may fetch data use AsyncRelayCommand so they can be awaited in
            // InitializeAsync.
            ShowFieldBoundariesCommand = new RelayCommand<bool?>(ShowFieldBoundariesCommandHandler);
            ShowApplicatorsDriversCommand = new AsyncRelayCommand<bool?>(ShowApplicatorsDriversCommandHandler);
            ShowImageryCommand = new RelayCommand<bool?>(ShowImageryCommandHandler);
            ShowJobLocationCommand = new AsyncRelayCommand<bool?>(ShowJobLocationCommandHandler);
            ShowCropChemistriesCommand = new AsyncRelayCommand<bool?>(ShowCropChemistriesCommandHandler);
            ShowCropZoneCommand = new RelayCommand<bool?>(ShowCropZoneCommandHandler);
            ShowWeatherOverlayCommand = new RelayCommand<bool?>(ShowWeatherOverlayCommandHandler);
            ShowDriftWatchCommand = new AsyncRelayCommand<bool?>(ShowDriftWatchCommandHandler);
            ShowFieldEntrancesCommand = new AsyncRelayCommand<bool?>(ShowFieldEntrancesCommandHandler);
            ShowCurrentLocationCommand = new AsyncRelayCommand(ShowCurrentLocationCommandHandler);
            NavigateToLocationCommand = new AsyncRelayCommand(NavigateToLocationCommandHandler);
            ShowFlyoutCommand = new RelayCommand(ShowFlyoutCommandHandler);
            EditMeetingPointCommand = new AsyncRelayCommand(EditMeetingPointCommandHandler);
            SaveMeetingPointCommand = new AsyncRelayCommand(SaveMeetingPointCommandHandler);
            CancelMeetingPointCommand = new AsyncRelayCommand(CancelMeetingPointCommandHandler);
        }

        #endregion

        #region Commands

        public RelayCommand<bool?> ShowFieldBoundariesCommand { get; }
        public RelayCommand<bool?> ShowImageryCommand { get; }
        public AsyncRelayCommand<bool?> ShowApplicatorsDriversCommand { get; }
        public AsyncRelayCommand<bool?> ShowJobLocationCommand { get; }
        public AsyncRelayCommand ShowCurrentLocationCommand { get; }
        public AsyncRelayCommand NavigateToLocationCommand { get; }
        public RelayCommand ShowFlyoutCommand { get; }
        public AsyncRelayCommand EditMeetingPointCommand { get; }
        public AsyncRelayCommand SaveMeetingPointCommand { get; }
        public AsyncRelayCommand CancelMeetingPointCommand { get; }
        public RelayCommand<bool?> ShowCropZoneCommand { get; }
        public AsyncRelayCommand<bool?> ShowCropChemistriesCommand { get; }
        public RelayCommand<bool?> ShowWeatherOverlayCommand { get; }
        public AsyncRelayCommand<bool?> ShowFieldEntrancesCommand { get; }
        public AsyncRelayCommand<bool?> ShowDriftWatchCommand { get; }

        #endregion

        #region Properties

        /// <summary>
        /// Meeting point editing needs a SolroRiaJobEntity whose JobAssignment has a non-empty id,
        /// because SaveMeetingPointCommandHandler saves against that id.
        /// </summary>
        public bool IsMeetingPointAvailable => _blendJob?.JobAssignment != null &&
                                               _blendJob.JobAssignment.JobAssignmentId != Guid.Empty;

        /// <summary>
        /// True only while the meeting point pin is draggable, that is between Edit and a completed
        /// Save or Cancel. ResetMeetingPointAsync always builds a locked pin, which hides the save
        /// controls again.
        /// </summary>
        public bool IsMeetingPointSaveVisible => MeetingPoint?.IsDraggable ?? false;
        public DraggableMapPin MeetingPoint
        {
            get => _meetingPoint;
            private set => SetProperty(ref _meetingPoint, value);
        }

        public LocationEntity JobLocation
        {
            get => _jobLocation;
            private set => SetProperty(ref _jobLocation, value);
        }
        public bool IsPresented
        {
            get => _isPresented;
            set => SetProperty(ref _isPresented, value);
        }

        public MapType MapType
        {
            get => _mapType;
            private set => SetProperty(ref _mapType, value);
        }

        public List<PinEntity> Pins
        {
            get => _pins;
            private set => SetProperty(ref _pins, value);
        }

        public List<DraggableMapPin> DraggableMapPins
        {
            get => _draggableMapPins;
            private set => SetProperty(ref _draggableMapPins, value);
        }
        /// <summary>
        /// Rebuilt by GetClusterPins on every read. The DriftWatchEntities setter and
        /// InitializeAsync raise this property so the view reads it again.
        /// </summary>
        public IReadOnlyCollection<MapPin> ClusterPins => GetClusterPins();
        public bool ShowDriftWatch
        {
            get => _showDriftWatch;

            set => SetProperty(ref _showDriftWatch, value);
        }
        /// <summary>
        /// Drift watch needs the SolroRiaJobEntity form of the job, although the fetch itself uses
        /// _job.JobLocation.
        /// </summary>
        public bool IsDriftWatchAvailable => _blendJob != null;
        public IList<DriftWatchEntity> DriftWatchEntities
        {
            get => _driftWatchEntities;
            private set
            {
                // A new drift watch list also changes the combined boundary and the cluster
                // markers, so both are announced here as well.
                SetProperty(ref _driftWatchEntities, value);
                RaisePropertyChanged(nameof(MapBoundary));
                RaisePropertyChanged(nameof(ClusterPins));
            }
        }

        public bool ShowFieldBoundaries
        {
            get => _showPolygonBoundaries;
            set => SetProperty(ref _showPolygonBoundaries, value);
        }

        public bool ShowJobLocation
        {
            get => _showJobLocation;
            set => SetProperty(ref _showJobLocation, value);
        }

        public bool ShowImagery
        {
            get => _showImagery;
            set => SetProperty(ref _showImagery, value);
        }

        public bool ShowApplicatorsDrivers
        {
            get => _showApplicatorsDrivers;
            set => SetProperty(ref _showApplicatorsDrivers, value);
        }

        public string Wkt
        {
            get => _wkt;
            private set
            {
                // MapBoundary is built from this value, so the setter re-raises it. It does so
                // even when SetProperty sees no change, which LoadLocation uses.
                SetProperty(ref _wkt, value);
                RaisePropertyChanged(nameof(MapBoundary));
            }
        }
        public MapRegionEntity MapRegion
        {
            get => _mapRegion;
            private set => SetProperty(ref _mapRegion, value);
        }
        public string ApplicationZoneWkt
        {
            get => _applicationZoneWkt;
            private set
            {
                // Feeds MapBoundary in the same way as Wkt. An empty string hides the crop zone
                // without making the value null.
                SetProperty(ref _applicationZoneWkt, value);
                RaisePropertyChanged(nameof(MapBoundary));
            }
        }

        public bool ShowFieldEntrances
        {
            get => _showFieldEntrances;
            set => SetProperty(ref _showFieldEntrances, value);
        }

        public bool ShowCropZone
        {
            get => _showCropZone;
            set => SetProperty(ref _showCropZone, value);
        }

        public bool ShowCropChemistries
        {
            get => _showCropChemistries;
            set => SetProperty(ref _showCropChemistries, value);
        }

        /// <summary>
        /// The crop zone layer is offered only when the blend job has a non-blank application zone
        /// WKT.
        /// </summary>
        public bool IsCropZoneAvailable => !string.IsNullOrWhiteSpace(_blendJob?.ApplicationZoneWkt);
        public bool IsFieldBoundaryAvailable => !string.IsNullOrWhiteSpace(_job?.Wkt);
        /// <summary>
        /// Null-safe: a missing job or a null Entrances list gives null &gt; 0, which is false.
        /// </summary>
        public bool IsFieldEntrancesAvailable => _job?.Entrances?.Count > 0;
        public MapBoundaryEntity MapBoundary
        {
            get
            {
                // A new MapBoundaryEntity is created on each read from the current WKT strings,
                // the blend ticket's crop color and the drift watch list. Its inputs raise
                // MapBoundary when they change, so the view always reads a fresh combination.
                var mapBoundary = new MapBoundaryEntity
                {
                    BoundaryWkt = Wkt,
                    ApplicationZoneWkt = ApplicationZoneWkt,
                    ApplicationZoneColor = _blendJob?.ParentBlendTicket?.CropColor,
                    DriftWatchEntities = DriftWatchEntities
                };
                return mapBoundary;
            }
        }

        public bool ShowWeatherOverlay
        {
            get => _showWeatherOverlay;
            set => SetProperty(ref _showWeatherOverlay, value);
        }

        public bool IsPresentedAfterNavigation { get; }
        /// <summary>
        /// Set to true in InitializeAsync's finally block even when loading failed, so a bound view
        /// can tell that initialization has ended.
        /// </summary>
        public bool IsInitialized
        {
            get => _isInitialized;
            private set => SetProperty(ref _isInitialized, value);
        }
        #endregion

        #region Handlers

        /// <summary>
        /// Puts the meeting point into drag mode. It does nothing while busy or when there is no
        /// job assignment. With no saved point, a new pin is placed 0.002 degrees north and east of
        /// the region center: a center of (45.000, -93.000) gives (45.002, -92.998).
        /// </summary>
        private async Task EditMeetingPointCommandHandler()
        {
            if (IsBusy ||
                !IsMeetingPointAvailable)
                return;

            try
            {
                if (MeetingPoint == null)
                {
                    MeetingPoint = GetMeetingPointMapPin(new PositionEntity
                    {
                        Latitude = MapRegion.Center.Latitude + 0.002,
                        Longitude = MapRegion.Center.Longitude + 0.002
                    });
                    
                }

                MeetingPoint.IsDraggable = true;
                RaisePropertyChanged(nameof(IsMeetingPointSaveVisible));
                // Rebuilds DraggableMapPins so a newly created pin joins the list and the view
                // receives a new list reference with the draggable state.
                await ResetDraggableMapPinsAsync();
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
            }
        }

        /// <summary>
        /// Discards any dragged position. ResetMeetingPointAsync rebuilds a locked pin from the
        /// stored JobAssignment.MeetingPoint, or removes the pin when none is stored.
        /// </summary>
        private async Task CancelMeetingPointCommandHandler()
        {
            if (IsBusy)
                return;

            try
            {
                await ResetMeetingPointAsync();
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
            }
        }

        /// <summary>
        /// Saves the dragged pin's position for the job assignment. Only a valid response updates
        /// the local JobAssignment.MeetingPoint and locks the pin again. On an invalid response or
        /// an exception the pin stays draggable, so the user can retry or cancel.
        /// </summary>
        private async Task SaveMeetingPointCommandHandler()
        {
            if (IsBusy)
                return;

            try
            {
                BeginBusy(Messages.SavingMeetingPoint);

                // AutoMapper converts the view's MapPoint into the PositionEntity the service
                // takes. After a successful save the same object becomes the assignment's stored
                // meeting point.
                var position = _mapper.Map<PositionEntity>(MeetingPoint.Center);

                var response = await _jobAssignmentService.SaveAsync(_blendJob.JobAssignment.JobAssignmentId, position);

                if (IsServiceResponseValid(response))
                {
                    _displayService.ShowToastMessage(Messages.MeetingPointSavedSucessfully, NotificationType.Success);
                    _blendJob.JobAssignment.MeetingPoint = position;
                    await ResetMeetingPointAsync();
                }
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Returns null when no position is stored, which lets ResetMeetingPointAsync remove the
        /// pin. Otherwise it returns a round blue pin that starts locked, with no callout.
        /// </summary>
        private static DraggableMapPin GetMeetingPointMapPin(PositionEntity position)
        {
            if (position != null)
            {
                var meetingPoint = new DraggableMapPin
                {
                    Center = new MapPoint(position.Latitude, position.Longitude),
                    Color = Color.DodgerBlue,
                    IsDraggable = false,
                    MarkerType = MapMarkerType.Round,
                    Rotation = 0,
                    ShowCallOut = false,
                    Title = LabelsAndPlaceHolders.MeetingPoint
                };
                return meetingPoint;
            }

            return null;
        }

        /// <summary>
        /// Markers for the cluster layer: the job pin when the job has a non-empty location, then
        /// one red marker per drift watch entity titled with its crop. It returns an empty list
        /// rather than null when neither applies.
        /// </summary>
        private IReadOnlyCollection<MapPin> GetClusterPins()
        {
            var clusterPins = new List<MapPin>();

            if (_job?.JobLocation?.IsEmpty == false)
                clusterPins.Add(_job.ToMapPin());

            if (DriftWatchEntities?.Count > 0)
                clusterPins.AddRange(
                    DriftWatchEntities.Select(driftWatch => new MapPin
                    {
                        Center = new MapPoint(driftWatch.Center.Latitude, driftWatch.Center.Longitude),
                        Title = driftWatch.Crop,
                        Color = Color.IndianRed
                    }));

            return clusterPins;
        }
        /// <summary>
        /// Picks a destination for turn-by-turn navigation. With no saved meeting point it goes
        /// straight to the job location. With a meeting point but no job location it goes to the
        /// meeting point. With both it asks through an action sheet, and Cancel or any other answer
        /// does nothing.
        /// </summary>
        private async Task NavigateToLocationCommandHandler()
        {
            if (IsBusy)
                return;
            try
            {
                if (_blendJob?.JobAssignment?.MeetingPoint == null)
                {
                    await NavigateToJobLocationAsync();
                    return;
                }

                if (JobLocation == null)
                {
                    if (_blendJob?.JobAssignment?.MeetingPoint != null)
                    {
                        await NavigateToMeetingPointAsync();
                        return;
                    }
                }

                var action = await _displayService.ShowActionSheetAsync(Messages.JobLocationNavigationTitle,
                    ButtonTexts.Cancel, new[]
                    {
                        LabelsAndPlaceHolders.MeetingPoint,
                        LabelsAndPlaceHolders.JobLocation
                    });

                if (action == ButtonTexts.Cancel)
                    return;

                if (action == LabelsAndPlaceHolders.JobLocation)
                {
                    await NavigateToJobLocationAsync();
                    return;
                }

                if (action == LabelsAndPlaceHolders.MeetingPoint)
                {
                    await NavigateToMeetingPointAsync();
                    return;
                }
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
            }
        }

        private async Task NavigateToJobLocationAsync()
        {
            // JobLocation is passed where a PositionEntity is expected, and its own Name becomes
            // the destination label.
            await NavigateAsync(JobLocation.Name, JobLocation);
        }

        private async Task NavigateToMeetingPointAsync()
        {
            await NavigateAsync(LabelsAndPlaceHolders.MeetingPoint, _blendJob.JobAssignment.MeetingPoint);
        }

        private async Task NavigateAsync(string locationName, PositionEntity position)
        {
            // Hands the coordinates to the location service. A false result shows an error toast
            // instead of throwing.
            var result = await _locationService.NavigateToAsync(locationName, position.Latitude, position.Longitude);

            if (!result)
                _displayService.ShowToastMessage(Messages.UnableToLoadMap, NotificationType.Error);
        }

        /// <summary>
        /// Centers the map on the device position. MapRegion is replaced with a new region that
        /// sets only Center, so settings made on the previous region object, such as its ZoomStep,
        /// are not carried over.
        /// </summary>
        private async Task ShowCurrentLocationCommandHandler()
        {
            if (IsBusy)
                return;
            try
            {
                BeginBusy(Messages.LoadingCurrentLocation);

                var location = await _locationService.GetCurrentLocationAsync();

                if (location != null)
                {
                    MapRegion = new MapRegionEntity {Center = location};
                    // Returning inside try still runs EndBusy in the finally block. The error
                    // toast below is reached only when no location came back.
                    return;
                }

                _displayService.ShowToastMessage(Messages.UnableToGetCurrentLocationErrorMessage,
                    NotificationType.Error);
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
            }
            finally
            {
                EndBusy();
            }
        }

        private void ShowFlyoutCommandHandler()
        {
            IsPresented = true;
        }

        /// <summary>
        /// Layer handlers get the current state and store its opposite; null leaves the flag as it
        /// is and only recomputes. For example, ShowCropZone false called with false becomes true
        /// and ApplicationZoneWkt takes the blend job's zone.
        /// </summary>
        private void ShowCropZoneCommandHandler(bool? showCropZone)
        {
            if (!IsCropZoneAvailable)
                return;

            if (showCropZone != null)
                ShowCropZone = !showCropZone.Value;

            ApplicationZoneWkt = ShowCropZone ? _blendJob?.ApplicationZoneWkt : string.Empty;
        }

        /// <summary>
        /// The imagery flag maps directly to the map type: on gives Satellite, off gives Street.
        /// </summary>
        private void ShowImageryCommandHandler(bool? showImagery)
        {
            if (showImagery != null)
                ShowImagery = !showImagery.Value;

            MapType = ShowImagery
                ? MapType.Satellite
                : MapType.Street;
        }

        /// <summary>
        /// Same pattern as the crop zone: an empty Wkt hides the field boundary, and jobs without a
        /// boundary leave the flag unchanged.
        /// </summary>
        private void ShowFieldBoundariesCommandHandler(bool? showFieldBoundaries)
        {
            if (!IsFieldBoundaryAvailable)
                return;

            if (showFieldBoundaries != null)
                ShowFieldBoundaries = !showFieldBoundaries.Value;

            Wkt = ShowFieldBoundaries ? _job?.Wkt : string.Empty;
        }

        /// <summary>
        /// Applicator pins are part of Pins, so toggling rebuilds the whole list. The first time
        /// the layer is on, ResetPinsAsync fetches the positions.
        /// </summary>
        private async Task ShowApplicatorsDriversCommandHandler(bool? showApplicatorsDrivers)
        {
            if (showApplicatorsDrivers != null)
                ShowApplicatorsDrivers = !showApplicatorsDrivers.Value;

            await ResetPinsAsync();
        }

        private async Task ShowJobLocationCommandHandler(bool? showJobLocation)
        {
            // With no usable job location the flag is left unchanged and pins are not rebuilt.
            if (JobLocation?.IsEmpty ?? true)
                return;

            if (showJobLocation != null)
                ShowJobLocation = !showJobLocation.Value;

            await ResetPinsAsync();
        }

        private async Task ShowCropChemistriesCommandHandler(bool? showCropChemistries)
        {
            if (showCropChemistries != null)
                ShowCropChemistries = !showCropChemistries.Value;

            await ResetDraggableMapPinsAsync();
        }

        /// <summary>
        /// When turned on, it uses the cached polygons or fetches them once. When turned off, it
        /// assigns an empty list, which clears polygons and cluster markers through the setter
        /// before the pin list is rebuilt.
        /// </summary>
        private async Task ShowDriftWatchCommandHandler(bool? showDriftWatch)
        {
            if (!IsDriftWatchAvailable)
                return;

            if (showDriftWatch != null)
                ShowDriftWatch = !showDriftWatch.Value;

            DriftWatchEntities = ShowDriftWatch
                ? _driftWatchPins ?? (_driftWatchPins = await GetDriftWatchAsync() ?? new List<DriftWatchEntity>())
                : new List<DriftWatchEntity>();

            await ResetPinsAsync();
        }

        private async Task ShowFieldEntrancesCommandHandler(bool? showFieldEntrances)
        {
            if (!IsFieldEntrancesAvailable)
                return;

            if (showFieldEntrances != null)
                ShowFieldEntrances = !showFieldEntrances.Value;
            await ResetPinsAsync();
        }

        /// <summary>
        /// Only flips the flag; the weather layer is driven by the bound ShowWeatherOverlay value
        /// alone.
        /// </summary>
        private void ShowWeatherOverlayCommandHandler(bool? showWeatherOverlay)
        {
            if (showWeatherOverlay != null)
                ShowWeatherOverlay = !showWeatherOverlay.Value;
        }

        /// <summary>
        /// Builds a new Pins list from the current flags in a fixed order: applicators, job
        /// location, drift watch, field entrances. Assigning a new list, rather than changing the
        /// old one, is what raises the change notification.
        /// </summary>
        private async Task ResetPinsAsync()
        {
            if (!await SingletonSemaphore.WaitAsync(SemaphoreTimeout))
                return;
            try
            {
                var pins = new List<PinEntity>();

                if (ShowApplicatorsDrivers)
                {
                    // On first use the fetch is awaited while the semaphore is held, so other pin
                    // rebuilds wait for it, up to SemaphoreTimeout.
                    var applicatorPins = _applicatorLocations ?? (_applicatorLocations = await GetApplicatorLocationsAsync() ?? new List<PinEntity>());
                    pins.AddRange(applicatorPins);
                }

                if (ShowJobLocation &&
                    JobLocation?.IsEmpty == false)
                    pins.Add(new PinEntity
                    {
                        Position = JobLocation.ToPosition(),
                        DefaultPinColor = Color.Red,
                        Title = JobLocation.Name,
                        ShowCallout = false
                    });

                if (ShowDriftWatch && DriftWatchEntities.Count > 0)
                {
                    pins.AddRange(DriftWatchEntities.Select(GetDriftWatchPin));
                }

                if (ShowFieldEntrances && IsFieldEntrancesAvailable)
                {
                    pins.AddRange(_job.Entrances.Select(entrance => entrance.ToPinEntity()));
                }

                Pins = pins;
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
            }
            finally
            {
                // Released in finally so an exception while building pins does not leave the
                // semaphore held and block every later rebuild.
                SingletonSemaphore.Release();
            }
        }


        /// <summary>
        /// Builds DraggableMapPins with crop chemistry pins when enabled (fetched once and cached),
        /// then the meeting point pin if one exists. It uses the same semaphore and timeout rule as
        /// ResetPinsAsync.
        /// </summary>
        private async Task ResetDraggableMapPinsAsync()
        {
            if (!await SingletonSemaphore.WaitAsync(SemaphoreTimeout))
                return;
            try
            {
                var pins = new List<DraggableMapPin>();

                if (ShowCropChemistries)
                {
                    var cropChemistryPins = _cropChemistryPins ?? (_cropChemistryPins = await GetCropChemistryPinsAsync() ?? new List<DraggableMapPin>());
                    pins.AddRange(cropChemistryPins);
                }

                if (MeetingPoint != null)
                    pins.Add(MeetingPoint);

                DraggableMapPins = pins;
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
            }
            finally
            {
                SingletonSemaphore.Release();
            }
        }

        /// <summary>
        /// Creates the pin for one drift watch entity. Clicking it closes any open popups, then
        /// opens DriftWatchInfoView with the entity under the "DriftWatch" key. The lambda captures
        /// driftWatchEntity, so each pin opens its own entity.
        /// </summary>
        private PinEntity GetDriftWatchPin(DriftWatchEntity driftWatchEntity)
        {
            var driftWatchPin = new PinEntity
            {
                Position = driftWatchEntity.Center.ToPosition(),
                DefaultPinColor = Color.IndianRed,
                Title = driftWatchEntity.Crop,
                ShowCallout = false
            };

            driftWatchPin.Clicked += async (s, p) =>
            {
                try
                {
                    await _navigationService.ClearPopupStackAsync();

                    var navigationParams = new NavigationParameters
                    {
                        {"DriftWatch", driftWatchEntity}
                    };

                    await _navigationService.SafeNavigateAsync("DriftWatchInfoView", navigationParams, false, true);
                }
                catch (Exception e)
                {
                    _loggingService.Log(e);
                    _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
                }
            };

            return driftWatchPin;
        }

        /// <summary>
        /// Collects the assignment's primary and secondary applicators and drops any whose Id
        /// matches the context's ApplicatorPermission.Id. Returns null when there is no primary,
        /// when no applicator remains, on an invalid or empty response, or after an exception;
        /// ResetPinsAsync turns null into an empty cache.
        /// </summary>
        private async Task<IEnumerable<PinEntity>> GetApplicatorLocationsAsync()
        {
            if (_blendJob?.JobAssignment?.Primary == null)
                return null;
            try
            {
                BeginBusy(Messages.LoadingApplicators);

                var applicators = new List<ApplicatorEntity>
                {
                    _blendJob.JobAssignment.Primary
                };

                if (_blendJob.JobAssignment.Secondary?.Count > 0)
                    applicators.AddRange(_blendJob.JobAssignment.Secondary);

                var currentApplicatorPermissionId = _applicationContextService.ApplicatorPermission.Id;
                if (currentApplicatorPermissionId != null)
                    applicators.RemoveAll(x => x.Id == _applicationContextService.ApplicatorPermission.Id);
                
                if (applicators.Count > 0)
                {
                    var response = await _applicatorLocationService.GetAsync(applicators);
                    if (IsServiceResponseValid(response))
                        if (response?.ResponseEntity?.Count > 0)
                            return ApplicatorLocationMappingHelper.Convert(response.ResponseEntity);    
                }

                return null;
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
                return null;
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Fetches crop chemistry locations, which the call does not filter by job, and converts
        /// them to draggable pins. Returns null on an invalid or empty response or after an
        /// exception.
        /// </summary>
        private async Task<List<DraggableMapPin>> GetCropChemistryPinsAsync()
        {
            try
            {
                BeginBusy(Messages.LoadingCropChemistries);

                var response = await _cropChemistryLocationService.GetAsync();

                return IsServiceResponseValid(response)
                       && response?.ResponseEntity?.Count > 0
                    ? CropChemistryMapping.Convert(response.ResponseEntity, _displayService)
                    : null;
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
                return null;
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Fetches drift watch polygons for the job's JobLocation. Returns null when there is no
        /// job, on an invalid or empty response, or after an exception.
        /// </summary>
        private async Task<IList<DriftWatchEntity>> GetDriftWatchAsync()
        {
            if (_job == null)
                return null;
            try
            {
                BeginBusy(Messages.LoadingDriftWatchPolygons);

                var response = await _driftWatchService.GetAsync(_job.JobLocation);

                return IsServiceResponseValid(response)
                       && response?.ResponseEntity?.Count > 0
                    ? response.ResponseEntity
                    : null;
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
                return null;
            }
            finally
            {
                EndBusy();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the map state for a job. _job and _blendJob are set first because the
        /// availability flags and ResetMeetingPointAsync read them. JobLocation is set before the
        /// applicator command because that command's ResetPinsAsync reads it for the job pin.
        /// Passing false to a layer command turns that layer on.
        /// </summary>
        public async Task InitializeAsync(IJobBaseEntity job)
        {
            try
            {
                BeginBusy(Messages.LoadingMaps);
                
                _job = job;
                _blendJob = job as SolroRiaJobEntity;
                RaisePropertyChanged(nameof(IsDriftWatchAvailable));
                RaisePropertyChanged(nameof(IsFieldEntrancesAvailable));
                RaisePropertyChanged(nameof(IsFieldBoundaryAvailable));

                await ResetMeetingPointAsync();

                // false flips ShowImagery to true, so a new map opens in Satellite view.
                ShowImageryCommand.Execute(false);
                // Set directly rather than toggled. The job pin shows only for a non-empty
                // location, and entrance pins appear whenever the job has entrances.
                ShowJobLocation = job.JobLocation?.IsEmpty == false;
                ShowFieldEntrances = true;

                JobLocation = job.JobLocation;
                MapRegion = job.MapRegion;
                
                if (MapRegion != null)
                    MapRegion.ZoomStep = -2;
                RaisePropertyChanged(nameof(ClusterPins));

                // This first ResetPinsAsync builds the whole list, so it also adds the job
                // location and entrance pins flagged above, not only applicators.
                await ShowApplicatorsDriversCommand.ExecuteAsync(false);
                await ShowCropChemistriesCommand.ExecuteAsync(false);
                
                // Without a field boundary the method stops here. Boundary and crop zone stay off
                // and MapRegion is not re-raised, but finally still ends busy and sets
                // IsInitialized.
                if (string.IsNullOrWhiteSpace(job.Wkt))
                    return;

                ShowFieldBoundariesCommand.Execute(false);
                // Raised now because _blendJob changed above; the check that follows reads the
                // same value.
                RaisePropertyChanged(nameof(IsCropZoneAvailable));
                if (IsCropZoneAvailable)
                    ShowCropZoneCommand.Execute(false);
                RaisePropertyChanged(nameof(MapRegion));
            }
            catch (Exception e)
            {
                _loggingService.Log(e);
                _displayService.ShowToastMessage(e.ConvertToUserFriendlyMessage());
            }
            finally
            {
                EndBusy();
                IsInitialized = true;
            }
        }

        /// <summary>
        /// Rebuilds the meeting point pin from the stored assignment, always locked, or null when
        /// the assignment is unavailable. Then it rebuilds the draggable list so the old pin object
        /// is replaced. InitializeAsync, Save and Cancel all rely on this.
        /// </summary>
        private async Task ResetMeetingPointAsync()
        {
            MeetingPoint = IsMeetingPointAvailable
                ? GetMeetingPointMapPin(_blendJob.JobAssignment.MeetingPoint)
                : null;
            RaisePropertyChanged(nameof(IsMeetingPointSaveVisible));
            RaisePropertyChanged(nameof(IsMeetingPointAvailable));
            await ResetDraggableMapPinsAsync();
        }

        /// <summary>
        /// These self-assignments do not change any value. Each setter raises MapBoundary anyway,
        /// so a bound view reads the boundary again from the current data.
        /// </summary>
        public void LoadLocation()
        {
            Wkt = Wkt;
            ApplicationZoneWkt = ApplicationZoneWkt;
        }

        #endregion

        #region INavigationAware

        /// <summary>
        /// Runs only for NavigationMode.New, so going back to this page does not reload the job.
        /// The "Job" value must be a JobBaseEntity. This is async void, so the caller does not
        /// await it, and InitializeAsync catches its own exceptions.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() != NavigationMode.New)
                return;

            if (parameters.ContainsKey("Title") &&
                parameters.TryGetValue("Title", out string title))
                Title = title;

            if (parameters.ContainsKey("Job") &&
                parameters.TryGetValue("Job", out JobBaseEntity job))
                await InitializeAsync(job);
        }

        #endregion
    }
}
