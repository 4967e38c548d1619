/*
 * Opens the matching blend job's overview page when the user taps a Firebase push notification.
 * The constructor subscribes to the plugin's opened event. The handler clears notifications,
 * checks the user session and the payload, and parses a ticket number and field UUID. It then
 * looks for the job in the shared blend job context and falls back to the blend job and job
 * assignment services. Only payloads whose source is a job assignment lead anywhere, and the found
 * job is shown through an absolute navigation run on the main thread.
 */
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Resources;
using Apply.Jobs.Services.Interfaces;
using Plugin.FirebasePushNotification;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Unity;

namespace Apply.Jobs.Services
{
    public class BlendJobNotificationHandlerService : NotificationHandlerServiceBase
        , IBlendJobNotificationHandlerService
    {
        private readonly INavigationService _navigationService;
        private readonly IBlendJobContext _blendJobContext;
        private readonly IBlendJobService _blendJobService;
        private readonly IJobAssignmentService _jobAssignmentService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IDeviceService _deviceService;
        private readonly ILoggingService _loggingService;
        private readonly IFirebasePushNotification _firebasePushNotification;

        public BlendJobNotificationHandlerService(
            IApplicationContextService applicationContextService,
            [Dependency("PageNavigationService")] INavigationService navigationService,
            IBlendJobContext blendJobContext,
            IBlendJobService blendJobService,
            IDisplayService displayService,
            IJobAssignmentService jobAssignmentService,
            IFirebasePushNotification firebasePushNotification,
            IDeviceService deviceService,
            ILoggingService loggingService)
            : base(displayService, deviceService)
        {
            _applicationContextService = applicationContextService;
            _navigationService = navigationService;
            _blendJobContext = blendJobContext;
            _blendJobService = blendJobService;
            _jobAssignmentService = jobAssignmentService;
            _deviceService = deviceService;
            _loggingService = loggingService;

            _firebasePushNotification = firebasePushNotification;
            firebasePushNotification.OnNotificationOpened += FirebasePushNotification_NotificationOpened;
        }

        private async void FirebasePushNotification_NotificationOpened(
            object source,
            FirebasePushNotificationResponseEventArgs e)
        {
            try
            {
                // Notifications are cleared before any check, so they are dismissed even when the
                // session is invalid or the payload is ignored.
                _firebasePushNotification.ClearAllNotifications();
                if (!_applicationContextService.IsUserSessionValid())
                {
                    return;
                }

                if (!IsValid(e?.Data))
                {
                    return;
                }

                // The lookup starts before the message is shown, so fetching the job overlaps with
                // showing the notification. It is awaited afterwards so that its exceptions reach
                // the catch below.
                var task = HandleNotificationActionAsync(GetTicketNumberFieldUuid(e.Data));
                ShowNotificationMessage(e?.Data);
                await task;
            }
            catch (Exception exception)
            {
                // The handler is async void, so an exception escaping it could not be observed by
                // the event raiser; it is logged here instead.
                _loggingService.Log(exception);
            }
        }

        private async Task HandleNotificationActionAsync((int ticketNumber, Guid fieldUuid) ticketNumberFieldUuid)
        {
            var (ticketNumber, fieldUuid) = ticketNumberFieldUuid;

            // (0, Guid.Empty) is what the parser returns for unparsable input, so there is nothing
            // to open. A real ticket number of 0 is skipped the same way.
            if (ticketNumber == 0 || fieldUuid == Guid.Empty)
            {
                return;
            }

            // Jobs already held in the context are preferred, and both ticket number and field
            // UUID must match. A null list or no match falls through to a service fetch.
            var blendJob = _blendJobContext.BlendJobs?.FirstOrDefault(x => x.TicketNumber == ticketNumber
                                                                           && x.FieldUUID == fieldUuid) ??
                           await GetBlendJobAsync(ticketNumber, fieldUuid);

            NavigateToJob(blendJob);
        }

        /// <summary>
        /// Either value failing to parse gives (0, Guid.Empty). For example, fieldid "abc" with
        /// ticketnumber "1234" gives (0, Guid.Empty), while a GUID string with "1234" gives (1234,
        /// that GUID). Indexing relies on IsValid having confirmed both keys exist with non-null
        /// values.
        /// </summary>
        private static (int ticketNumber, Guid fieldUuid) GetTicketNumberFieldUuid(
            IDictionary<string, object> data)
            => !Guid.TryParse(data["fieldid"].ToString(), out Guid fieldUuid)
               || !int.TryParse(data["ticketnumber"]?.ToString(), out int ticketNumber)
                ? (0, Guid.Empty)
                : (ticketNumber, fieldUuid);

        /// <summary>
        /// The checks short-circuit in order, so each key is known to exist before it is indexed.
        /// The source must equal "jobassignment", ignoring case under the current culture.
        /// </summary>
        private static bool IsValid(IDictionary<string, object> data)
            => data != null
               && data.Count > 0
               && data.ContainsKey("ticketnumber")
               && data.ContainsKey("fieldid")
               && data.ContainsKey("source")
               && data["ticketnumber"] != null
               && data["fieldid"] != null
               && data["source"].ToString().Equals("jobassignment",
                   StringComparison.CurrentCultureIgnoreCase);

        private async Task<BlendJobEntity> GetBlendJobAsync(int ticketNumber, Guid fieldUuid)
        {
            // Both requests start before either is awaited, so they run concurrently. The
            // assignment result is used only when the blend job arrives without one.
            var getBlendJobTask = _blendJobService.GetAsync(ticketNumber, fieldUuid);
            var getJobAssignmentTask = _jobAssignmentService.GetAsync(ticketNumber, fieldUuid);
            var blendJobResponse = await getBlendJobTask;
            // A missing API response, an unsuccessful status or a null entity all yield null,
            // which NavigateToJob ignores.
            if (blendJobResponse?.ApiResponseEntity?.IsSuccessStatusCode != true
                || blendJobResponse.ResponseEntity == null)
            {
                return null;
            }

            if (blendJobResponse.ResponseEntity.JobAssignment != null)
            {
                return blendJobResponse.ResponseEntity;
            }

            var blendJob = blendJobResponse.ResponseEntity;
            var jobAssignmentResponse = await getJobAssignmentTask;
            // A null assignment response leaves the job with no assignment attached.
            blendJob.JobAssignment = jobAssignmentResponse?.ResponseEntity;

            return blendJobResponse.ResponseEntity;
        }

        private void NavigateToJob(IJobBaseEntity blendJob)
        {
            if (blendJob == null)
            {
                return;
            }

            var navParam = new NavigationParameters
            {
                {"NavigationMode", "New"},
                {"Job", blendJob},
                {"Title", string.Format(PageTitles.JobOverviewViewBlendTitle, blendJob.TicketNumber)},
            };
            _deviceService.BeginInvokeOnMainThread(async () =>
            {
                await _navigationService.SafeNavigateAsync(
                    "app:///MainMasterDetailView/NavigationPage/BlendJobsView/BlendJobOverviewView",
                    navParam,
                    animated: false);
            });
        }
    }
}
