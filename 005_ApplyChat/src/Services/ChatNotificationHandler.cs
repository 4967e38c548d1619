/*
 * Opens the message thread for a tapped Firebase push notification about a dispatch chat message.
 * The constructor subscribes to the plugin's opened event. The handler runs one notification at a
 * time, checks the session and payload, and parses the job and dispatcher identifiers. It then
 * polls the job context for the job while the notification message is shown, and posts navigation
 * to the main thread once both job and dispatcher are found.
 */
using Apply.Base.Services;
using Apply.Base.Services.Interfaces;
using Apply.Chat.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Resources;
using Plugin.FirebasePushNotification;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Unity;
using static Apply.Base.Helpers.Extensions.NavigationExtensions;

namespace Apply.Chat.Services
{
    public class ChatNotificationHandler : NotificationHandlerServiceBase, IChatNotificationHandler
    {
        #region Private Variables

        /// <summary>
        /// Static with a count of one, so all instances share it and at most one opened
        /// notification is processed at a time.
        /// </summary>
        private static readonly SemaphoreSlim SingletonSemaphore = new SemaphoreSlim(1, 1);
        private readonly IFirebasePushNotification _firebasePushNotification;
        private readonly IApplicationContextService _applicationContextService;
        private readonly INavigationService _navigationService;
        private readonly ILoggingService _loggingService;
        private readonly IDeviceService _deviceService;
        private readonly IBlendJobContext _blendJobContext;
        private readonly IChatThreadService _chatThreadService;

        #endregion

        #region Public Methods

        public ChatNotificationHandler(
            IFirebasePushNotification firebasePushNotification,
            IApplicationContextService applicationContextService,
            [Dependency("PageNavigationService")] INavigationService navigationService,
            ILoggingService loggingService,
            IDeviceService deviceService,
            IDisplayService displayService,
            IBlendJobContext blendJobContext,
            IChatThreadService chatThreadService) : base(displayService, deviceService)
        {
            _firebasePushNotification = firebasePushNotification;
            _applicationContextService = applicationContextService;
            _navigationService = navigationService;
            _loggingService = loggingService;
            _deviceService = deviceService;
            _blendJobContext = blendJobContext;
            _chatThreadService = chatThreadService;

            firebasePushNotification.OnNotificationOpened += FirebasePushNotification_NotificationOpened;
        }

        #endregion

        #region Private Methods

        private async void FirebasePushNotification_NotificationOpened(object source, FirebasePushNotificationResponseEventArgs e)
        {
            // Waits at most 100 ms for the semaphore; if another notification is still being
            // handled after that, this one is dropped rather than queued.
            if (!await SingletonSemaphore.WaitAsync(100).ConfigureAwait(false))
            {
                return;
            }

            // Early returns inside the try still pass through finally, so the semaphore is
            // released on every path once it has been acquired.
            try
            {
                _firebasePushNotification.ClearAllNotifications();

                if (!_applicationContextService.IsUserSessionValid())
                {
                    return;
                }

                if (!IsValid(e?.Data))
                {
                    return;
                }

                var data = e.Data;
                var (ticketNumber, fieldUuid) = GetTicketDetails(data);
                var dispatcherId = GetDispatcherId(data);

                // Started before the message is shown: the lookup's first await is an incomplete
                // Task.Delay, so control returns here at once and job polling overlaps the message
                // display. Awaiting it inside the try keeps its exceptions logged and the
                // semaphore held until it ends.
                var handleNotication = HandleNotificationAsync(ticketNumber, fieldUuid, dispatcherId);

                ShowNotificationMessage(data);

                await handleNotication;
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
            }
            finally
            {
                SingletonSemaphore.Release();
            }
        }
        /// <summary>
        /// Navigates only when both the job and the dispatcher are found; otherwise it returns
        /// having done nothing.
        /// </summary>
        private async Task HandleNotificationAsync(int ticketNumber, Guid fieldUuid, Guid dispatcherId)
        {
            SolroRiaJobEntity job = null;
            UserEntityBase dispatcher = null;

            if (_navigationService != null && _blendJobContext != null)
            {
                // wait for the job to be loaded before proceed
                for (var i = 0; (job == null) && (i < 5);)
                {
                    // The pre-increment lengthens each wait: 100, 200, 300, 400, then 500 ms. That
                    // allows up to five lookups over about 1.5 s, stopping as soon as a job with
                    // matching TicketNumber and FieldUUID appears.
                    await Task.Delay(100 * ++i);
                    job = _blendJobContext.BlendJobs?.FirstOrDefault(x => (x.TicketNumber == ticketNumber) && (x.FieldUUID == fieldUuid));
                }

                if (job != null)
                {
                    var dispatchers = await _chatThreadService.GetDispatchersAsync(job);
                    // The notification's dispatcher must be among the users returned for the job,
                    // matched by Id.
                    dispatcher = dispatchers?.ResponseEntity?.FirstOrDefault(x => x.Id == dispatcherId);

                    if (dispatcher != null)
                    {
                        // Navigation is posted to the main thread and not awaited, so the
                        // semaphore can be released before navigation completes.
                        _deviceService.BeginInvokeOnMainThread(() => Navigate(job, dispatcher));
                    }
                }
            }
        }

        /// <summary>
        /// Returns (0, Guid.Empty) if either value fails to parse, and the job search then looks
        /// for that pair.
        /// </summary>
        private static (int ticketNumber, Guid fieldUuid) GetTicketDetails(IDictionary<string, object> data)
        {
            if (!Guid.TryParse(data["FieldUuid"].ToString(), out var fieldUuid)
                || !int.TryParse(data["TicketNumber"]?.ToString(), out var ticketNumber))
            {
                return (0, Guid.Empty);
            }

            return (ticketNumber, fieldUuid);
        }
        /// <summary>
        /// Returns Guid.Empty when the Dispatcher value does not parse as a GUID.
        /// </summary>
        private static Guid GetDispatcherId(IDictionary<string, object> data)
        {
            if (!Guid.TryParse(data["Dispatcher"].ToString(), out var Dispatcher))
            {
                return Guid.Empty;
            }

            return Dispatcher;
        }

        /// <summary>
        /// Requires all nine keys and non-null values for seven of them. It also needs
        /// case-insensitive matches of source to chatmessage, module to Dispatch and ApplicationId
        /// to apply. Any mismatch makes the handler ignore the notification.
        /// </summary>
        private static bool IsValid(IDictionary<string, object> data)
        {
            return data != null
                && data.Count > 0
                && data.ContainsKey("TicketNumber")
                && data.ContainsKey("FieldUuid")
                && data.ContainsKey("source")
                && data.ContainsKey("Dispatcher")
                && data.ContainsKey("Applicator")
                && data.ContainsKey("module")
                && data.ContainsKey("MessageThreadId")
                && data.ContainsKey("MessageId")
                && data.ContainsKey("ApplicationId")
                && data["MessageId"] != null
                && data["TicketNumber"] != null
                && data["FieldUuid"] != null
                && data["Dispatcher"] != null
                && data["Applicator"] != null
                && data["module"] != null
                && data["MessageThreadId"] != null
                && data["source"].ToString().Equals(
                    "chatmessage", StringComparison.CurrentCultureIgnoreCase)
                && data["module"].ToString().Equals(
                    "Dispatch", StringComparison.CurrentCultureIgnoreCase)
                && data["ApplicationId"].ToString().Equals(
                    "apply", StringComparison.CurrentCultureIgnoreCase);
        }

        private async void Navigate(SolroRiaJobEntity job, UserEntityBase dispatcher)
        {
            const string url = "app:///MainMasterDetailView/NavigationPage/BlendJobsView/BlendJobOverviewView/MessageSenderSelectionView/MessageThreadView";

            var parameters = new NavigationParameters();
            parameters.Add("NavigationMode", "New");
            parameters.Add("Job", job);
            parameters.Add("Title", string.Format(PageTitles.JobOverviewViewBlendTitle, job.TicketNumber));
            // Only the three identifying fields are copied into a separate base entity for the
            // thread page.
            parameters.Add("MessageThread.Job", new BlendJobBaseEntity
            {
                FieldUUID = job.FieldUUID,
                UniqueId = job.UniqueId,
                TicketNumber = job.TicketNumber
            });
            parameters.Add("Dispatcher", dispatcher);

            await _navigationService.SafeNavigateAsync(url, parameters, animated: false, normalizeUri: true);
        }
        #endregion
    }
}
