/*
 * Lists delivery jobs in a Prism view model, reloading them from the delivery job service on each
 * navigation to the page or refresh, then enriching them with locations from the geolocation
 * service. Commands let the view open a job's overview page, delete a job on the server, or open a
 * map at a job's location. The select, delete and map handlers return early while the base class
 * reports IsBusy, and each method that calls BeginBusy calls EndBusy in a finally block. After
 * each successful load, locally stored jobs whose ids are no longer in the list are removed from
 * the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Jobs.Services.Interfaces;
using Apply.Jobs.ViewModels.Interfaces;
using Prism.Commands;
using Prism.Modularity;
using Prism.Navigation;

namespace Apply.Jobs.ViewModels
{
    public class DeliveryJobsViewModel : JobsViewModelBase, IDeliveryJobsViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly IDeliveryJobService _deliveryJobService;
        private readonly IGeoLocationService _geoLocationService;
        private readonly IRepository<DeliveryJobEntity> _repository;
        private readonly ILocationService _locationService;
        /// <summary>
        /// Backing field for Jobs; it stays null until a load succeeds, and a load can also set it
        /// back to null.
        /// </summary>
        private IList<DeliveryJobEntity> _jobs;

        public DeliveryJobsViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IModuleManager moduleManager,
            IDeliveryJobService deliveryJobService,
            IUserService userService,
            ILocationService locationService,
            IGeoLocationService geoLocationService,
            IRepository<DeliveryJobEntity> repository,
            IAnalyticsService analyticsService)
            : base(
                navigationService,
                displayService,
                userService,
                loggingService,
                applicationContextService,
                moduleManager,
                analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _deliveryJobService = deliveryJobService;
            _locationService = locationService;
            _geoLocationService = geoLocationService;
            _repository = repository;

            JobSelectedCommand = new DelegateCommand<DeliveryJobEntity>(JobSelectedCommandHandler);
            DeleteJobCommand = new DelegateCommand<DeliveryJobEntity>(DeleteJobCommandHandler);
            RefreshJobsCommand = new DelegateCommand(RefreshJobsCommandHandler);
            NavigateToLocationCommand = new DelegateCommand<DeliveryJobEntity>(NavigateToLocationCommandHandler);
        }

        public IList<DeliveryJobEntity> Jobs
        {
            get => _jobs;
            // The setter is private, so only LoadDeliveryJobsAsync replaces the list shown by the
            // view.
            private set => SetProperty(ref _jobs, value);
        }

        public DelegateCommand<DeliveryJobEntity> JobSelectedCommand { get; }

        public DelegateCommand<DeliveryJobEntity> DeleteJobCommand { get; }

        public DelegateCommand<DeliveryJobEntity> NavigateToLocationCommand { get; }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // ConfigureAwait(false) affects only this method's continuation, which has no code
            // after it. The awaits inside LoadDeliveryJobsAsync do not use it, so Jobs is set on
            // the captured context.
            await LoadDeliveryJobsAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike the other handlers, this one never marks the view model busy. It only checks the
        /// flag, so other commands stay usable while the map opens.
        /// </summary>
        private async void NavigateToLocationCommandHandler(DeliveryJobEntity deliveryJob)
        {
            if (IsBusy ||
                deliveryJob.JobLocation == null)
            {
                return;
            }

            try
            {
                var isMapAvailable = await _locationService.NavigateToAsync(
                    deliveryJob.JobLocation.Name,
                    deliveryJob.JobLocation.Latitude,
                    deliveryJob.JobLocation.Longitude);

                // A false result means no map could be opened, which is reported as an error toast
                // rather than an exception.
                if (!isMapAvailable)
                {
                    _displayService.ShowToastMessage(Messages.UnableToLoadMap, NotificationType.Error);
                }
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage(), NotificationType.Information);
            }
        }

        private async void RefreshJobsCommandHandler()
        {
            // Refresh reuses the full load path, which also resets IsRefreshing in its finally
            // block even when loading fails.
            await LoadDeliveryJobsAsync();
        }

        private async void DeleteJobCommandHandler(DeliveryJobEntity job)
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                if (job == null)
                {
                    return;
                }

                // The local IsDeleteAllowed flag is checked before any server call, so a job that
                // may not be deleted never reaches the service.
                if (!job.IsDeleteAllowed)
                {
                    _displayService.ShowToastMessage(Messages.CannotDeleteDeliveryJob, NotificationType.Information);
                    return;
                }

                BeginBusy(Messages.DeletingJob);

                var response = await _deliveryJobService.DeleteAsync(job.Id);

                // An invalid response just leaves the method; the finally block still ends the
                // busy state.
                if (!IsServiceResponseValid(response))
                {
                    return;
                }

                // ResponseEntity is a bool here. False means the server did not delete the job, so
                // the list is kept as it is.
                if (response.ResponseEntity)
                {
                    _displayService.ShowToastMessage(Messages.DeleteSuccess, NotificationType.Success);

                    // A full reload follows a successful delete rather than removing the item in
                    // place. That reload also prunes the local repository.
                    await LoadDeliveryJobsAsync();
                }
                else
                {
                    _displayService.ShowToastMessage(Messages.DeleteFailed, NotificationType.Information);
                }
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage(), NotificationType.Information);
            }
            finally
            {
                EndBusy();
            }
        }

        private async void JobSelectedCommandHandler(DeliveryJobEntity job)
        {
            if (IsBusy ||
                job == null)
            {
                return;
            }

            try
            {
                BeginBusy(Messages.LoadingDeliveryJob);

                // The target page receives the entity itself under "Job" and a title built from
                // the ticket number under "Title".
                var parameters = new NavigationParameters
                {
                    { "Job", job },
                    { "Title", string.Format(PageTitles.JobOverviewViewDeliveryTitle, job.TicketNumber) }
                };

                await _navigationService.SafeNavigateAsync("DeliveryJobOverviewView", parameters);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage(), NotificationType.Information);
            }
            finally
            {
                EndBusy();
            }
        }

        private async Task LoadDeliveryJobsAsync()
        {
            try
            {
                BeginBusy(Messages.LoadingJobs);
                IsRefreshing = true;

                // Jobs is assigned only after a valid response, so a failed or invalid fetch keeps
                // the previously shown list.
                var response = await _deliveryJobService.GetAsync();

                if (!IsServiceResponseValid(response))
                {
                    return;
                }

                // Copying to an array gives GetDeliveryJobsWithLocationsAsync an IList it can
                // count; a null entity stays null.
                var jobs = response?.ResponseEntity?.ToArray();

                // If the location lookup fails, the un-enriched jobs are shown instead, so one
                // failing service does not blank the list.
                Jobs = (await GetDeliveryJobsWithLocationsAsync(jobs))?.ToArray();

                // Pruning must run after Jobs is assigned, because it compares stored records
                // against the new Jobs list.
                DeleteLocalObjectsNotPresent();
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);

                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage(), NotificationType.Information);
            }
            finally
            {
                EndBusy();
                IsRefreshing = false;
            }
        }

        private void DeleteLocalObjectsNotPresent()
        {
            // A null or empty list skips pruning, so an empty server result leaves every stored
            // record in place.
            if (!(Jobs?.Count > 0))
            {
                return;
            }

            //deletes all local objects that are not present in the updated/current list of jobs
            var storedJobs = _repository.Get();

            if (storedJobs != null && storedJobs.Count > 0)
            {
                // Records are matched by Id but deleted by DocumentId. For example, with stored
                // ids 1, 2 and 3 and Jobs holding ids 2 and 3, only the DocumentId of record 1 is
                // passed to Delete.
                _repository.Delete(
                    storedJobs
                        .Where(x => Jobs?.Any(j => j.Id == x.Id) == false)
                        .Select(x => x.DocumentId)
                        .ToArray());
            }
        }

        /// <summary>
        /// Returns the input unchanged when it is null or empty, when the response is invalid, or
        /// when the call throws. Errors are only logged, with no toast, so loading continues with
        /// jobs that have no locations.
        /// </summary>
        private async Task<IEnumerable<DeliveryJobEntity>> GetDeliveryJobsWithLocationsAsync(IList<DeliveryJobEntity> deliveryJobs)
        {
            try
            {
                if (!(deliveryJobs?.Count > 0))
                {
                    return deliveryJobs;
                }

                var response = await _geoLocationService.GetJobsWithLocationsAsync(deliveryJobs);

                // A valid response with a null ResponseEntity returns null, which leaves Jobs null
                // after the load.
                return IsServiceResponseValid(response) ? response?.ResponseEntity : deliveryJobs;
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                return deliveryJobs;
            }
        }
    }
}
