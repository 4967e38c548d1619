/*
 * Shows the current user's blend jobs and handles the actions on them: opening a job, deleting it,
 * navigating to its location or meeting point, and reassigning its primary applicator. Every load
 * runs through LoadBlendJobsAsync, which fetches jobs from the blend job service, enriches them
 * with locations through the geo-location service, publishes them to Jobs and then removes local
 * repository records the server no longer returns. Delete and reassign call that same loader after
 * they succeed, so the list and local store are refreshed in one place. Each command handler
 * checks IsBusy first, and most wrap their work in BeginBusy/EndBusy, so one long action blocks
 * the others until it finishes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Modularity;
using Prism.Navigation;
using Apply.Core.Constants;
using Apply.Core.Entities;
using Apply.Core.Resources;
using Apply.Core.Enumerations;
using Apply.Jobs.Services.Interfaces;
using Apply.Base.Services.Interfaces;
using System.Collections.Generic;
using Apply.Base.Helpers;
using Apply.Core.Entities.Interfaces;
using Apply.Jobs.ViewModels.Interfaces;
using Apply.Core.Exceptions;
using Apply.Base.Helpers.Extensions;

namespace Apply.Jobs.ViewModels
{
    /// <summary>
    /// View model behind the blend jobs list, built on JobsViewModelBase, which supplies the busy
    /// state, response validation and navigation hooks used here.
    /// </summary>
    public class BlendJobsViewModel : JobsViewModelBase, IBlendJobsViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly IBlendJobService _blendJobService;
        private readonly IGeoLocationService _geoLocationService;
        private readonly IRepository<SolroRiaJobEntity> _repository;
        private readonly ILocationTrackingService _locationTrackingService;
        private readonly ILocationService _locationService;
        private readonly IJobAssignmentService _jobAssignmentService;

        /// <summary>
        /// Backing field for Jobs; it is replaced as a whole on each load rather than edited in
        /// place.
        /// </summary>
        private IList<SolroRiaJobEntity> _jobs;

        public BlendJobsViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IModuleManager moduleManager,
            IBlendJobService blendJobService,
            IUserService userService,
            ILocationService locationService,
            IGeoLocationService geoLocationService,
            IRepository<SolroRiaJobEntity> repository,
            ILocationTrackingService locationTrackingService,
            IAnalyticsService analyticsService,
            IJobAssignmentService jobAssignmentService
        ) :
            base(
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
            _blendJobService = blendJobService;
            _locationService = locationService;
            _geoLocationService = geoLocationService;
            _repository = repository;
            _locationTrackingService = locationTrackingService;
            _jobAssignmentService = jobAssignmentService;
            // Commands are created once here. Their handlers are async void, so each one catches
            // its own exceptions, because an exception escaping an async void method is not
            // returned to the command caller.
            JobSelectedCommand = new DelegateCommand<SolroRiaJobEntity>(JobSelectedCommandHandler);
            DeleteJobCommand = new DelegateCommand<SolroRiaJobEntity>(DeleteJobCommandHandler);
            RefreshJobsCommand = new DelegateCommand(RefreshJobsCommandHandler);
            NavigateToLocationCommand = new DelegateCommand<SolroRiaJobEntity>(NavigateToLocationCommandHandler);
            ReassignJobCommand = new DelegateCommand<SolroRiaJobEntity>(ReassignJobCommandHandler);
        }

        private async void ReassignJobCommandHandler(SolroRiaJobEntity blendJob)
        {
            // Does nothing unless the job is flagged reassignable; a null job or a false or null
            // flag all stop here.
            if (IsBusy || blendJob?.IsReassignable != true) { return; }

            try
            {
                // With more than one secondary applicator the user picks one by name from an
                // action sheet. With a count of exactly one, that applicator is taken without a
                // prompt.
                ApplicatorEntity newPrimaryApplicator = blendJob.JobAssignment.Secondary.Count > 1 ? await _displayService.ShowActionSheetAsync(Messages.SelectPrimaryApplicator, ButtonTexts.Cancel, blendJob.JobAssignment.Secondary, (a) => a.Name) : blendJob.JobAssignment.Secondary[0] ;

                // A null choice means the action sheet was dismissed without a pick, so nothing is
                // sent.
                if (newPrimaryApplicator == null)
                {
                    _displayService.ShowToastMessage(Messages.NoPrimaryApplicatorSelected, NotificationType.Warning);
                    return;

                }
                // The user confirms the chosen applicator's name before any busy state starts or
                // any service call is made.
                if (!await _displayService.ShowMessageAsync(Messages.ApplicatorReassignConfirmationTitle, string.Format(Messages.ApplicatorReassignConfirmationMessage, newPrimaryApplicator.Name), ButtonTexts.Ok, ButtonTexts.Cancel))
                {
                    return;
                }
                BeginBusy(Messages.ReassignApplicatorLoadingMessage);

                // The job assignment id and the new primary's id are all the service receives; the
                // local list is only updated by the reload below.
                ServiceResponseEntity<bool> serviceResponseEntity = await _jobAssignmentService.ReassignAsync(blendJob.JobAssignment.JobAssignmentId, newPrimaryApplicator.Id);
                if (!IsServiceResponseValid(serviceResponseEntity)) { return; }
                _displayService.ShowToastMessage(Messages.PrimaryApplicatorReassignedSucessfully, NotificationType.Success);

                // Reloads from the server so the list shows the new assignment. This call runs its
                // own BeginBusy/EndBusy inside this handler's busy scope.
                await LoadBlendJobsAsync();
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        private async void NavigateToLocationCommandHandler(SolroRiaJobEntity blendJob)
        {
            if (IsBusy || blendJob == null) { return; }

            try
            {
                // Picks the destination. With no meeting point it goes straight to the job
                // location. With a meeting point but no job location it goes to the meeting point.
                // Only when both exist is the user asked to choose.
                if (blendJob.JobAssignment?.MeetingPoint == null)
                {
                    await NavigateToJobLocationAsync(blendJob);
                    return;
                }
                else if (blendJob.JobLocation == null)
                {
                    if (blendJob.JobAssignment?.MeetingPoint != null)
                    {
                        await NavigateToMeetingPointAsync(blendJob);
                        return;
                    }
                }

                string selectedOption = await _displayService.ShowActionSheetAsync(
                        Messages.JobLocationNavigationTitle,
                        ButtonTexts.Cancel,
                        new[] { LabelsAndPlaceHolders.MeetingPoint,
                        LabelsAndPlaceHolders.JobLocation });

                // Cancelling the sheet returns its cancel text, which matches neither option, so
                // nothing is opened.
                if (selectedOption == ButtonTexts.Cancel)
                {
                    return;
                }
                if (selectedOption == LabelsAndPlaceHolders.JobLocation)
                {
                    await NavigateToJobLocationAsync(blendJob);
                }
                else if (selectedOption == LabelsAndPlaceHolders.MeetingPoint)
                {
                    await NavigateToMeetingPointAsync(blendJob);
                }

            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception), NotificationType.Error);
            }
        }

        /// <summary>
        /// Uses the job location's own name as the label passed to the map.
        /// </summary>
        private async Task NavigateToJobLocationAsync(IJobBaseEntity blendJob)
        {
            await NavigateAsync(blendJob.JobLocation.Name, blendJob.JobLocation);
        }

        private async Task NavigateToMeetingPointAsync(SolroRiaJobEntity blendJob)
        {
            await NavigateAsync(LabelsAndPlaceHolders.MeetingPoint, blendJob.JobAssignment.MeetingPoint);
        }

        /// <summary>
        /// Hands the name and coordinates to the location service. A false result means the map
        /// could not be opened, and it is reported as a warning rather than an error.
        /// </summary>
        private async Task NavigateAsync(string locationName, PositionEntity position)
        {
            if (!await _locationService.NavigateToAsync(locationName, position.Latitude, position.Longitude))
            {
                _displayService.ShowToastMessage(Messages.UnableToLoadMap, NotificationType.Warning);
            }
        }

        private async void RefreshJobsCommandHandler()
        {
            await LoadBlendJobsAsync();
        }

        /// <summary>
        /// Shared loader used on navigation, on refresh and after delete or reassign.
        /// </summary>
        private async Task LoadBlendJobsAsync()
        {
            try
            {
                BeginBusy(Messages.LoadingJobs);
                // IsRefreshing stays true for the whole load and is cleared in finally, so it
                // resets even on an invalid response or an exception.
                IsRefreshing = true;
                ServiceResponseEntity<IList<SolroRiaJobEntity>> serviceResponseEntity = await _blendJobService.GetAsync();

                if (!IsServiceResponseValid(serviceResponseEntity)) { return; }

                // Jobs must be assigned before DeleteLocalObjectsNotPresent, which compares the
                // local store against this new list.
                Jobs = await GetBlendJobsWithLocationsAsync(serviceResponseEntity.ResponseEntity);

                DeleteLocalObjectsNotPresent();
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception), NotificationType.Error);
            }
            finally
            {
                EndBusy();
                IsRefreshing = false;
            }

        }

        private void DeleteLocalObjectsNotPresent()
        {
            // Skips cleanup when the server list is null or empty, so an empty response never
            // wipes the local store.
            if (!(Jobs?.Count > 0)) { return; }

            IList<SolroRiaJobEntity> localJobs = _repository.Get();

            // A local job is kept only if some server job has both the same TicketNumber and the
            // same UniqueId. Example: local (1, a) and (2, b) against a server list holding only
            // (1, a) deletes the DocumentId of (2, b).
            if (localJobs != null && localJobs.Count > 0)
            {
                //Delete objects that are not sync with cloud repository.
                _repository.Delete(localJobs
                    .Where(x => Jobs?.Any(j => j.TicketNumber == x.TicketNumber && j.UniqueId == x.UniqueId) == false)
                    .Select(x => x.DocumentId)
                    .ToArray());
            }
        }

        /// <summary>
        /// Falls back to the jobs as given whenever enrichment is not possible. A null or empty
        /// list is returned untouched, as is the input on an invalid response or an exception, so
        /// loading still shows jobs without locations.
        /// </summary>
        private async Task<IList<SolroRiaJobEntity>> GetBlendJobsWithLocationsAsync(IList<SolroRiaJobEntity> blendJobs)
        {
            try
            {
                if (!(blendJobs?.Count > 0)) { return blendJobs; }

                ServiceResponseEntity<IList<SolroRiaJobEntity>> serviceResponse = await _geoLocationService.GetJobsWithLocationsAsync(blendJobs);

                return IsServiceResponseValid(serviceResponse) ? serviceResponse?.ResponseEntity : blendJobs;
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception), NotificationType.Error);
            }

            return blendJobs;
        }

        private async void DeleteJobCommandHandler(SolroRiaJobEntity job)
        {
            if (IsBusy) { return; }

            try
            {
                if (job == null) { return; }
                // Blocked deletes get one of two messages: one when this job is the service's
                // in-process job, matched by JobId, and another for any other reason.
                if (!job.IsDeleteAllowed)
                {
                    _displayService.ShowToastMessage(
                        _blendJobService.InProcessJob?.JobId == job.JobId
                            ? Messages.DeleteNotAllowed
                            :  Messages.DeleteNotAllowedForJob,
                        NotificationType.Error);
                    return;
                }
                // Jobs that are reassignable cannot be deleted here, which is checked only after
                // the delete-allowed rule.
                if (job.IsReassignable)
                {
                    _displayService.ShowToastMessage(Messages.JobCannotBeDeletedDueToSecondaryApplicators, NotificationType.Error);
                    return;
                }

                BeginBusy(Messages.DeletingJob);

                // The assignment id is passed as null when the job has no assignment.
                ServiceResponseEntity<bool> serviceResponseEntity = await _blendJobService.DeleteAsync(
                    job.UniqueId, job.JobAssignment?.JobAssignmentId);
                if (!IsServiceResponseValid(serviceResponseEntity)) { return; }

                // A valid response can still carry false, which is reported as a failed delete and
                // does not reload.
                if (serviceResponseEntity.ResponseEntity)
                {
                    _displayService.ShowToastMessage(Messages.DeleteSuccess, NotificationType.Success);

                    await LoadBlendJobsAsync();
                }
                else
                {
                    _displayService.ShowToastMessage(Messages.DeleteFailed, NotificationType.Error);
                }
            }
            catch (JobDeleteNotAllowedException)
            {
                _displayService.ShowToastMessage(Messages.DeleteNotAllowedForJob, NotificationType.Error);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        private async void JobSelectedCommandHandler(SolroRiaJobEntity job)
        {
            if (IsBusy || job == null) { return; }

            try
            {
                BeginBusy(Messages.LoadingBlendJob);

                // Passes the job object itself and a title built from its ticket number to the
                // overview page.
                INavigationParameters parameters = new NavigationParameters
                {
                    { NavigationConstants.JobsToBlendJobOverview.Job,  job },
                    { NavigationConstants.JobsToBlendJobOverview.Title, string.Format(PageTitles.JobOverviewViewBlendTitle,  job.TicketNumber)}
                };

                await _navigationService.SafeNavigateAsync(PageConstants.BlendJobOverviewView, parameters, false, true);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// The setter is private, so only LoadBlendJobsAsync replaces the list. Going through
        /// SetProperty lets bound views pick up the new list.
        /// </summary>
        public IList<SolroRiaJobEntity> Jobs
        {
            get => _jobs;
            private set => SetProperty(ref _jobs, value);
        }

        public DelegateCommand<SolroRiaJobEntity> JobSelectedCommand { get; }
        public DelegateCommand<SolroRiaJobEntity> DeleteJobCommand { get; }

        public DelegateCommand<SolroRiaJobEntity> NavigateToLocationCommand { get; }

        public DelegateCommand<SolroRiaJobEntity> ReassignJobCommand { get; }

        /// <summary>
        /// Jobs are reloaded on every arrival at this page, including returns from the overview
        /// page.
        /// </summary>
        public async override void OnNavigatedTo(INavigationParameters parameters)
        {

            base.OnNavigatedTo(parameters);

            // Location tracking starts only after the first load has finished, and
            // ConfigureAwait(false) lets the code after this await resume off the UI context.
            await LoadBlendJobsAsync().ConfigureAwait(false);

            // Tracking is initialized only when the page is newly navigated to, not when the user
            // comes back to it.
            if (parameters.GetNavigationMode() == NavigationMode.New)
            {
                await _locationTrackingService.InitializeAsync().ConfigureAwait(false);
            }
        }
    }
}
