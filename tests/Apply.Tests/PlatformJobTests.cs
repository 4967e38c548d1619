// The app's platform jobs in the app the launcher starts, against the fixture's stubs/ApplyServer: push notifications
// opened, real-time messages over the app's MQTT connection, location tracking (page and foreground service), session
// expiry, connectivity, analytics and crash reports, and the Alnoza widget.
using System;
using System.Linq;
using System.Threading.Tasks;
using Alnoza;
using AndroidLauncher;
using Apply.Authentication.ViewModels;
using Apply.Base.Services.Interfaces;
using Apply.Core.Resources;
using Apply.Jobs.ViewModels;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Prism.Ioc;
using Xunit;
using static Apply.Tests.AppTestHelpers;
using Page = Xamarin.Forms.Page;

namespace Apply.Tests
{
    /// <summary>
    /// Checks the app's platform integrations end to end: opened push notifications, MQTT real-time
    /// messages, location tracking in the foreground and in the background, session expiry, loss of
    /// connectivity, analytics and crash reports, and the Alnoza web widget. Each test starts its
    /// own launcher. Launcher.Execute sends commands such as intents, pause and resume, and
    /// WaitForLine waits for a line that the platform stubs write to the log. Most effects are
    /// asynchronous, so steps poll with Until instead of asserting at once. Tests that change the
    /// store, the login or connectivity restore them in finally blocks, because later tests in the
    /// collection run against the same fixture. OpenByPush and the two ids are public so that the
    /// renderer tests can reuse them.
    /// </summary>
    [Collection("ApplyServer")]
    public class PlatformJobTests
    {
        /// <summary>
        /// The signed-in applicator's user id. It also forms the first part of the per-user MQTT
        /// topic.
        /// </summary>
        public const string SkyUserId = "11111111-1111-4111-8111-111111111111";
        public const string Field501 = "f1000000-0000-4000-8000-000000000001";
        private readonly ApplyServerFixture _server;

        public PlatformJobTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public async Task AnOpenedBlendJobNotificationShowsTheJobsOverview()
        {
            using var launcher = await _server.StartSignedInAsync();

            // Opens the overview of ticket 5001 the way a tapped job-assignment notification does.
            var overview = OpenByPush(launcher, 5001, Field501);

            // The title is the blend-overview title resource formatted with the ticket number.
            Assert.Equal(string.Format(PageTitles.JobOverviewViewBlendTitle, 5001), overview.Title);
        }

        [Fact]
        public async Task AnOpenedChatNotificationShowsTheThreadWithItsDispatcher()
        {
            using var launcher = await _server.StartSignedInAsync();
            // Waits until the job list has loaded, so the chat intent arrives at an app that is
            // ready to navigate.
            Until(() => launcher.OnMain(() => ((BlendJobsViewModel)launcher.Screen.Last().BindingContext).Jobs?.Count > 0));

            // The intent extras copy the fields of a chat push payload; fresh Guids are used for
            // the thread and message ids.
            launcher.Execute($"intent TicketNumber=5001 FieldUuid={Field501} source=chatmessage Dispatcher=33333333-3333-4333-8333-333333333333 " +
                $"Applicator={SkyUserId} module=Dispatch MessageThreadId={Guid.NewGuid()} MessageId={Guid.NewGuid()} ApplicationId=apply");

            launcher.WaitFor("MessageThreadView");
        }

        [Fact]
        public async Task AnAssignmentChangeMakesTheApplicatorPrimaryOnTheOpenOverview()
        {
            // The deep clone taken before any change is put back by Replace in the finally block.
            var assignment = ApplyServer.Store.Find("jobAssignments", "jobAssignmentId", "a5500000-0000-4000-8000-000000000512");
            var kept = assignment.DeepClone();
            using var launcher = await _server.StartSignedInAsync();
            // The overview subscribes to the topic as it opens, once the app's real-time connection is up.
            Until(() => App().Resolve<IRealTimeCommunicationService>().ConnectAsync().Result);
            // The broker's subscribe hook completes this task when the client subscribes to the
            // user's JobAssignment topic. TrySetResult means a repeated subscription does no harm.
            var subscribed = new TaskCompletionSource();
            ApplyServer.Store.Broker.ClientSubscribedTopicAsync += e => Task.FromResult(e.TopicFilter.Topic == $"{SkyUserId}|JobAssignment" && subscribed.TrySetResult());
            var list = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");
            launcher.Tap(list.JobSelectedCommand, Until(() => launcher.OnMain(() => list.Jobs?.FirstOrDefault(j => j.UniqueId == 512))));
            var overview = launcher.ViewModel<BlendJobOverviewViewModel>("BlendJobOverviewView");
            // Publishing before the subscription exists could lose the message, so both conditions
            // are awaited.
            Until(() => launcher.OnMain(() => !overview.IsBusy) && subscribed.Task.IsCompleted);
            Assert.False(overview.IsPrimaryApplicator);
            try
            {
                ClearToasts();
                (assignment["primaryId"], assignment["secondaryIds"]) = (kept["secondaryIds"][0], new JArray(kept["primaryId"]));
                // The message is a list of resource paths. It tells the app which records to fetch
                // again.
                await ApplyServer.Store.Publish($"{SkyUserId}|JobAssignment", new JArray("/jobassignments/a5500000-0000-4000-8000-000000000512", "/blendjobs/512"));

                Until(() => launcher.OnMain(() => overview.IsPrimaryApplicator));
                WaitForToast(Messages.NewPrimaryApplicatorMessage);
                // The job is ready: it can be started, not completed or postponed.
                Assert.Equal((true, false, false), launcher.OnMain(() => (overview.IsStartEnabled, overview.IsCompleteEnabled, overview.IsPostponedEnabled)));
            }
            finally
            {
                assignment.Replace(kept);
            }
        }

        [Fact]
        public async Task TheBlendJobsPageAndTheForegroundServiceSendThePositionsTheServerRecords()
        {
            using var launcher = await _server.StartSignedInAsync();
            // Positions are sent only after the geolocator is listening, so none are dropped.
            Until(() => CrossGeolocator.Current.IsListening);
            SendPosition(44.1);

            // Pausing moves the app to the background. The foreground service then posts
            // notification 10000, a position sent while paused must still reach the store, and
            // resuming cancels the notification.
            launcher.Pause();
            WaitForLine("[Notification 10000]");
            SendPosition(44.2);
            launcher.Resume();
            WaitForLine("[Notification 10000] cancelled");
        }

        [Fact]
        public async Task AnExpiringSessionReturnsToTheLoginViewWhenItsTimerFires()
        {
            using var launcher = await _server.StartSignedInAsync();
            var context = App().Resolve<IApplicationContextService>();
            var login = context.Login;

            // Assigns the changed login back to the context with an expiry two seconds away, so
            // the session timer can fire while the test waits.
            login.ExpirationDateTime = DateTime.Now.AddSeconds(2);
            context.Login = login;
            try
            {
                launcher.WaitFor("LoginView");
            }
            finally
            {
                // The timer keeps ticking: a valid login keeps it from showing the login view to the next tests.
                login.ExpirationDateTime = DateTime.Now.AddHours(1);
            }
        }

        [Fact]
        public async Task LosingTheConnectionWarnsServesTheJobsFromTheCacheAndRestoringItTells()
        {
            using var launcher = await _server.StartSignedInAsync();
            var jobs = (BlendJobsViewModel)launcher.Screen.Last().BindingContext;
            Until(() => launcher.OnMain(() => jobs.Jobs?.Count > 0));
            try
            {
                // Forces the connection off. The refresh must then swap in a new list served from
                // the cache, which still holds job 501.
                CrossConnectivity.SetConnected(false);
                WaitForToast(Messages.InternetConnectivityLost);
                var online = jobs.Jobs;
                launcher.OnMain(() => jobs.RefreshJobsCommand.Execute());
                Until(() => launcher.OnMain(() => jobs.Jobs != online && jobs.Jobs.Any(j => j.UniqueId == 501)));
            }
            finally
            {
                // Passing null undoes the forced state, so the restored toast is expected after
                // the finally block.
                CrossConnectivity.SetConnected(null);
            }
            WaitForToast(Messages.InternetConnectivityRestored);
        }

        [Fact]
        public async Task ScreensEventsAndCrashReportsReachAnalyticsAndAppCenter()
        {
            using var launcher = await _server.StartSignedInAsync();
            var overview = (BlendJobOverviewViewModel)OpenByPush(launcher, 5001, Field501).BindingContext;
            Until(() => launcher.OnMain(() => !overview.IsBusy));

            // The payload is not a JSON array of tags, so deserializing it throws. The test
            // expects that JsonSerializationException to be reported to AppCenter.
            await ApplyServer.Store.Publish($"{SkyUserId}|JobAssignment", "not a list of tags");

            WaitForLine("[AppCenter] tracked Newtonsoft.Json.JsonSerializationException");
            WaitForLine($"[FirebaseAnalytics] screen {string.Format(PageTitles.JobOverviewViewBlendTitle, 5001)} (BlendJobOverviewView)");
            WaitForLine("[FirebaseAnalytics] event ");
            WaitForLine("[AppCenter] event ");
        }

        [Fact]
        public void TheAlnozaWidgetGetsTheSignedInUserAndTheCurrentPage()
        {
            // Starts without a session so the login runs. Logging in leads to the vehicle page
            // before the job list.
            using var launcher = _server.StartApp();
            launcher.LogIn(Sky, SkyPassword);
            var vehicle = launcher.ViewModel<ApplicatorVehicleViewModel>("ApplicatorVehicleView");
            // The widget is the last WebView among the activity's content children.
            var widget = Until(() => launcher.OnMain(() => Enumerable.Range(0, launcher.Activity.Content.ChildCount)
                .Select(launcher.Activity.Content.GetChildAt).OfType<Android.Webkit.WebView>().LastOrDefault()));

            // Loading the ready link tells the widget client that the page is ready, which lets
            // the app push scripts to it.
            launcher.OnMain(() => widget.WebViewClient.ShouldOverrideUrlLoading(widget, AlnozaConfig.LINK_READY));
            launcher.OnMain(() => vehicle.ContinueCommand.Execute(null));
            launcher.WaitFor("BlendJobsView");

            // Scripts evaluated in the widget must carry the user's email and the Apply feature,
            // and then the title of the current page.
            Until(() => widget.EvaluatedScripts.Any(s => s.Contains("sky@applyserver.test") && s.Contains("\"Features\":\"Apply\"")));
            Until(() => widget.EvaluatedScripts.Any(s => s.Contains(PageTitles.BlendJobsView)));
        }

        private static void SendPosition(double latitude)
        {
            // Adds a random offset below 0.01 (44.1 becomes a value between 44.1 and 44.11), so
            // the store match finds this send and not an earlier one.
            latitude += new Random().NextDouble() / 100;
            CrossGeolocator.SetPosition(new Position { Latitude = latitude, Longitude = 29.2, Timestamp = DateTimeOffset.UtcNow });
            // Waits until the server has recorded a location within 1e-9 of the sent latitude.
            Until(() => ReadStore(() => ApplyServer.Store.All("applicatorLocations").Any(l => Math.Abs((double)l["latitude"] - latitude) < 1e-9)));
        }

        // --- shared steps ---

        /// <summary>Taps a job-assignment notification of that field: its overview.</summary>
        public static Page OpenByPush(Launcher launcher, int ticketNumber, string fieldId)
        {
            // The extras use the keys of a job-assignment notification. The returned page is the
            // overview once it is shown.
            launcher.Execute($"intent ticketnumber={ticketNumber} fieldid={fieldId} source=jobassignment");
            return launcher.WaitFor("BlendJobOverviewView");
        }
    }
}
