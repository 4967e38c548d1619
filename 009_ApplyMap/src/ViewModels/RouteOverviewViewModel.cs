/*
 * Loads the route's jobs on first navigation, adds locations to them through the geolocation
 * service, and shows the result as map polygons and clickable pins. Jobs without a usable location
 * are dropped, and the rest are grouped by FieldUUID. A one-job group gets a pin titled with its
 * job number that opens the detail view, while a larger group gets a "+" pin that opens a
 * selection list. On back navigation the pin collection is replaced so the map sees a change. Each
 * load or navigation sets the busy state, and any failure is logged and shown as an error toast.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

using Apply.Base.CustomRenderer.Enumerations;
using Apply.Base.CustomRenderer.Models;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Jobs.Services.Interfaces;
using Prism.Modularity;
using Prism.Navigation;

namespace Apply.Map.ViewModels
{
    public class RouteOverviewViewModel : BaseViewModel, Interfaces.IRouteOverviewViewModel
    {
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly IBlendJobService _blendJobService;
        private readonly IGeoLocationService _geoLocationService;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// Backing fields stay null until Initialize loads jobs successfully, so bindings and
        /// OnNavigatedTo must allow null.
        /// </summary>
        private IReadOnlyCollection<ClickableMapPin> _pins;
        private IReadOnlyCollection<Polygon> _polygons;

        /// <summary>
        /// Pins shown on the map
        /// </summary>
        public IReadOnlyCollection<ClickableMapPin> Pins
        {
            get => _pins;
            private set => SetProperty(ref _pins, value);
        }

        /// <summary>
        /// Possible array of Polygons
        /// </summary>
        public IReadOnlyCollection<Polygon> Polygons
        {
            get => _polygons;
            private set => SetProperty(ref _polygons, value);
        }

        public RouteOverviewViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IBlendJobService blendJobService,
            IGeoLocationService geoLocationService,
            IModuleManager moduleManager,
            IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _blendJobService = blendJobService;
            _geoLocationService = geoLocationService;
        }

        /// <summary>
        /// Dereferences location without a null check; callers only pass jobs that Initialize kept
        /// because their JobLocation is non-null and not empty.
        /// </summary>
        private static MapPoint GetMapPoint(PositionEntity location) => new MapPoint(location.Latitude, location.Longitude);

        private ClickableMapPin GetClickableMapPin(SolroRiaJobEntity job)
        {
            var pin = new ClickableMapPin
            {
                Center = GetMapPoint(job.JobLocation),
                Title = job.JobNumber.ToString(),
                Color = Color.Red,
                MarkerType = MapMarkerType.Default
            };

            // The async lambda captures this job, so each pin navigates with its own entity; the
            // sender and event argument are ignored. NavigateToJobDetailAsync catches its own
            // exceptions, which matters because an async event handler cannot pass failures back
            // to the caller.
            pin.Clicked += async (sender, clickedPin) => await NavigateToJobDetailAsync(job);
            return pin;
        }

        private ClickableMapPin GetClickableMapPin(IList<SolroRiaJobEntity> jobs)
        {
            // The whole group is placed at the first job's location, which fits because grouping
            // is by FieldUUID; the other jobs' coordinates are not used. The list must be
            // non-empty, and GetPins only passes groups with more than one job.
            var pin = new ClickableMapPin
            {
                Center = GetMapPoint(jobs[0].JobLocation),
                Title = "+",
                Color = Color.Red,
                MarkerType = MapMarkerType.Default
            };

            pin.Clicked += async (sender, clickedPin) => await NavigateToJobsAsync(jobs);
            return pin;
        }

        private IReadOnlyCollection<ClickableMapPin> GetPins(IEnumerable<SolroRiaJobEntity> singleJobAtLocation,
            IEnumerable<IGrouping<Guid?, SolroRiaJobEntity>> multipleJobAtLocation)
        {
            var pins = new List<ClickableMapPin>();
            pins.AddRange(singleJobAtLocation.Select(GetClickableMapPin));
            // Each group is copied into an array so the click handler keeps a fixed list rather
            // than a lazy grouping.
            pins.AddRange(multipleJobAtLocation.Select(x => GetClickableMapPin(x.ToArray())));
            return pins;
        }

        /// <summary>
        /// Navigate To Job List For Selection
        /// </summary>
        /// <param name="jobs"></param>
        /// <returns></returns>
        private async Task NavigateToJobsAsync(IList<SolroRiaJobEntity> jobs)
        {
            try
            {
                // The finally block clears the busy state even when navigation throws, so the
                // indicator cannot stay on.
                BeginBusy(Messages.LoadingJobs);

                var param = new NavigationParameters
                {
                    { "Jobs", jobs }
                };

                // The whole group goes to the selection view under the "Jobs" key, matching the
                // array built in GetPins.
                await _navigationService.SafeNavigateAsync("JobsSelectionView", param);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Navigate To Job Detail View
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        private async Task NavigateToJobDetailAsync(SolroRiaJobEntity job)
        {
            try
            {
                BeginBusy(Messages.LoadingJobDetails);

                var param = new NavigationParameters
                {
                    { "Job", job }
                };
                await _navigationService.SafeNavigateAsync("JobDetailView", param);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Update Job Collection Task Locations
        /// </summary>
        /// <param name="blendJobs"></param>
        /// <returns></returns>
        private async Task<IList<SolroRiaJobEntity>> GetBlendJobsWithLocationsAsync(IList<SolroRiaJobEntity> blendJobs)
        {
            var response = await _geoLocationService.GetJobsWithLocationsAsync(blendJobs);
            // Falls back to the unchanged input when the geolocation response is invalid or empty.
            // For example, if 5 jobs are sent and an empty list comes back, the same 5 jobs are
            // returned, and any without locations are later filtered out in Initialize.
            var result = IsServiceResponseValid(response) && response?.ResponseEntity?.Count > 0
                ? response.ResponseEntity
                : blendJobs;
            return result;
        }

        /// <summary>
        /// Get Jobs With Their Locations
        /// </summary>
        /// <returns></returns>
        private async Task<IList<SolroRiaJobEntity>> GetBlendJobsAsync()
        {
            var response = await _blendJobService.GetAsync();
            // Returns null, not an empty list, when the job service fails or returns no jobs;
            // Initialize treats both cases alike.
            if (IsServiceResponseValid(response) && response?.ResponseEntity?.Count > 0)
            {
                var blendJobs = await GetBlendJobsWithLocationsAsync(response.ResponseEntity);
                return blendJobs;
            }
            return null;
        }

        /// <inheritdoc />
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Only a return from another page refreshes the pins; first arrival is handled by
            // Initialize.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                return;
            }

            // Do not update pins if only one job is supplied
            if (parameters.ContainsKey("Job") && parameters.TryGetValue("Job", out SolroRiaJobEntity job))
            {
                return;
            }

            // Reassigning a new array with the same pins gives SetProperty a different reference,
            // so a property change is raised and the map redraws. A null Pins stays null.
            Pins = Pins?.ToArray();
        }

        /// <inheritdoc />
        public override async void Initialize(INavigationParameters parameters)
        {
            // Initialize is async void, so every exception must be caught here. Loading runs only
            // on New navigation, so returning to this page does not fetch jobs again.
            if (parameters.GetNavigationMode() != NavigationMode.New)
            {
                return;
            }

            try
            {
                BeginBusy(Messages.LoadingRouteOverview);

                var blendJobs = await GetBlendJobsAsync();
                if ((blendJobs == null || blendJobs.Count <= 0))
                {
                    _displayService.ShowToastMessage(Messages.NoJobsAvailable, NotificationType.Information);
                    return;
                }

                // Jobs whose location is null or empty are dropped before grouping. Jobs with a
                // null FieldUUID form one group of their own. For example, jobs A and B on field
                // F1 and job C on F2 give two groups.
                var groupedJobs = blendJobs
                    .Where(x => x.JobLocation?.IsEmpty == false)
                    .GroupBy(x => x.FieldUUID).ToArray();

                if (groupedJobs.Count() == 0)
                {
                    _displayService.ShowToastMessage(Messages.NoJobsWithLocationAvailable, NotificationType.Information);
                    return;
                }

                // Only the first job of each group provides WKT. Groups whose WKT yields null or
                // no polygons are skipped, and the rest are flattened into one array.
                Polygons = groupedJobs.Select(j => PolygonHelper.GetPolygonsPositionsFromWkt(j.First().Wkt))
                    .Where(p => p?.Count > 0)
                    .SelectMany(p => p)
                    .ToArray();

                // Group sizes decide the pin type. For example, groups of sizes 1, 3 and 1 give
                // two numbered pins followed by one "+" pin, because single-job pins are added
                // first.
                Pins = GetPins(groupedJobs.Where(x => x.Count() == 1).Select(x => x.First()),
                               groupedJobs.Where(x => x.Count() > 1));
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }
    }
}
