/*
 * Drives the blend job services and view models directly against the shared test server, signed in
 * as the Sky applicator, with no app launched. The constructor adds the jobs module's types and
 * small test doubles to the fixture's container once per process. Each test signs in first through
 * SignInAsSkyAsync, then resolves services or view models from that container and checks the
 * outcome by reading back from the server or its store. The navigation recorder is one static
 * instance shared by every test, so a test that reads its paths clears them first. Tests that
 * change seeded data put it back before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Authentication.Services.Interfaces;
using Apply.Base.DependencyServices;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Jobs;
using Apply.Jobs.Services.Interfaces;
using Apply.Jobs.ViewModels;
using Plugin.FirebasePushNotification;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Navigation;
using Unity;
using Xunit;

namespace Apply.Tests
{
    /// <summary>
    /// The rules of the blend jobs (008) against stubs/ApplyServer, as the Sky applicator of its seed
    /// (applicator ...0001: job 501 Ready with a secondary applicator, 511 In Process, 512 Ready as secondary).
    /// </summary>
    [Collection("ApplyServer")]
    public class JobsTests
    {
        private const string SkyApplicatorId = "aaaaaaaa-0000-4000-8000-000000000001";
        /// <summary>
        /// Static so that every test instance and the container share one recorder: xUnit builds a
        /// new JobsTests for each test, but the container registration below happens only once.
        /// </summary>
        private static readonly TestNavigation Navigation = new TestNavigation();
        /// <summary>
        /// Process-wide flag: the fixture's container outlives each test instance, and registering
        /// the module and doubles again on every construction is avoided by checking it.
        /// </summary>
        private static bool _registered;
        private readonly ApplyServerFixture _server;

        public JobsTests(ApplyServerFixture server)
        {
            _server = server;
            if (!_registered)
            {
                _registered = true;
                // Module types go in first and the doubles after, so each double is the
                // registration that is resolved for its interface.
                new SolroRiaJobModule().RegisterTypes(server.Container);
                server.Container.RegisterInstance<INavigationService>(Navigation);
                server.Container.RegisterInstance<IResourceService>(new TestResources());
                server.Container.RegisterInstance<IPlatformDialogService>(new TestPlatformDialogs());
                server.Container.RegisterInstance<IDeviceInfoService>(new TestDeviceInfo());
                server.Container.RegisterInstance<IModuleManager>(new ModuleManager(new ModuleCatalog(), server.Container));
                // Registers the same recorder a second time, under the name
                // "PageNavigationService", directly on the underlying Unity container, so a lookup
                // by that name also lands in Paths.
                server.Container.Instance.RegisterInstance<INavigationService>("PageNavigationService", Navigation);
            }
        }

        /// <summary>
        /// Logs in, copies the server's permissions for that login into the application context,
        /// then returns the blend job list as the server sends it for this applicator.
        /// </summary>
        private async Task<IList<SolroRiaJobEntity>> SignInAsSkyAsync()
        {
            await _server.LoginAsync("sky@applyserver.test", "sky-pass");
            // Set before the job list is fetched, so any code that reads the context afterwards
            // sees the signed-in applicator's permissions.
            _server.Resolve<IApplicationContextService>().ApplicatorPermission = await _server.Resolve<IApplicatorPermissionService>().GetAsync();
            return (await _server.Resolve<IBlendJobService>().GetAsync()).ResponseEntity;
        }

        /// <summary>
        /// Fetches the whole list again on each call, so the status reflects the server's current
        /// state; gives null when no job has that id.
        /// </summary>
        private async Task<string> StatusAsync(int uniqueId) =>
            (await _server.Resolve<IBlendJobService>().GetAsync()).ResponseEntity.FirstOrDefault(x => x.UniqueId == uniqueId)?.Status;

        [Fact]
        public async Task StartingAJobIsRefusedWhileAnotherIsInProcess()
        {
            var jobs = await SignInAsSkyAsync();
            var viewModel = _server.Resolve<BlendJobOverviewViewModel>();
            await viewModel.InitializeAsync(jobs.Single(x => x.UniqueId == 501));
            // Precondition: job 501 starts out Ready, so the start button is enabled until the
            // command runs.
            Assert.True(viewModel.IsStartEnabled);

            await viewModel.StartJobCommand.ExecuteAsync(null);

            // The job the service holds as in process keeps its status and 501 stays Ready: the
            // start is refused because 511 is already In Process.
            Assert.Equal("In Process", _server.Resolve<IBlendJobService>().InProcessJob?.Status);
            Assert.Equal("Ready", await StatusAsync(501));
        }

        [Fact]
        public async Task DeletingAJobThatHasSecondaryApplicatorsIsRefused()
        {
            var job = (await SignInAsSkyAsync()).Single(x => x.UniqueId == 501);
            // Precondition: IsReassignable is true for 501, the seeded job with a secondary
            // applicator.
            Assert.True(job.IsReassignable);

            // Execute is not awaited, so the assignment is read right away: the primary still
            // being the Sky applicator shows the delete did not reassign or remove it.
            _server.Resolve<BlendJobsViewModel>().DeleteJobCommand.Execute(job);

            var assignment = (await _server.Resolve<IJobAssignmentService>().GetAsync(job.JobAssignment.JobAssignmentId)).ResponseEntity;
            Assert.Equal(Guid.Parse(SkyApplicatorId), assignment.Primary.Id);
        }

        [Fact]
        public async Task LineItemsAreRecalculatedByAcresAndRateOrByQuantity()
        {
            await SignInAsSkyAsync();
            var service = _server.Resolve<IBlendJobService>();

            // By acres the quantity comes from rate times acres: 2.5 per unit over 40 acres gives
            // 2.5 × 40 = 100.
            var byAcres = await service.GetCalculatedLineItemsAsync(new[] { new BlendLineItemModel { LineItem = 1, RatePerQuantityUnit = 2.5 } }, 40, LineItemCalculatedBy.Acres);
            // By total the rate comes from quantity over acres: 30 over 40 acres gives 30 / 40 =
            // 0.75.
            var byQuantity = await service.GetCalculatedLineItemsAsync(new[] { new BlendLineItemModel { LineItem = 1, Quantity = 30 } }, 40, LineItemCalculatedBy.Total);

            Assert.Equal(100, byAcres.ResponseEntity.Single().Quantity);
            Assert.Equal(0.75, byQuantity.ResponseEntity.Single().RatePerQuantityUnit);
        }

        [Fact]
        public async Task AnUpdateAnswered202WithoutTheRealTimeConnectionFinishesByPolling()
        {
            await SignInAsSkyAsync();
            var service = _server.Resolve<IBlendJobService>();
            var realTime = _server.Resolve<IRealTimeCommunicationService>();

            // Completes job 512 (ticket 5002), then sets it back to Ready so later tests still
            // find the seed unchanged; returns the result of the completing update.
            async Task<bool> CompleteAsync()
            {
                var job = (await service.GetAsync(5002, 512)).ResponseEntity;
                var done = await service.UpdateAsync(service.GetCompletedJob(job, null));
                await service.UpdateAsync(512, new BlendJobUpdateRequestModel { JobStatus = JobStatus.Ready });
                return done.ResponseEntity;
            }

            // With the real-time connection down, the update answered 202 cannot be finished over
            // it and has to wait for polling.
            await realTime.DisconnectAsync();
            var started = DateTime.Now;
            Assert.True(await CompleteAsync());
            // The polling path is expected to take at least twenty seconds, which is how this
            // proves the result did not come over the real-time channel.
            Assert.True(DateTime.Now - started >= TimeSpan.FromSeconds(20));
            // Reconnecting here also restores the connection for the tests that run after this
            // one.
            Assert.True(await realTime.ConnectAsync());
        }

        [Fact]
        public async Task LocationTrackingSendsOnlySignificantChanges()
        {
            await SignInAsSkyAsync();
            var tracking = _server.Resolve<ILocationTrackingService>();
            await tracking.InitializeAsync();

            // The latitudes the server got on this test's meridian (each running app's tracking sends by the same rule).
            double[] Sent() => AppTestHelpers.ReadStore(() => ApplyServer.Store.All("applicatorLocations").Where(l => (double)l["longitude"] == 31.7)
                .Select(l => (double)l["latitude"]).Distinct().OrderBy(l => l).ToArray());

            var start = DateTimeOffset.UtcNow;
            // Three positions ten seconds apart: 39.1 to 39.1001 is a 0.0001 step, which is
            // expected to be dropped; 39.1001 to 39.101 is a 0.0009 step, and 39.101 is expected
            // to be sent.
            CrossGeolocator.SetPosition(new Position { Latitude = 39.1, Longitude = 31.7, Timestamp = start });
            CrossGeolocator.SetPosition(new Position { Latitude = 39.1001, Longitude = 31.7, Timestamp = start.AddSeconds(10) });
            CrossGeolocator.SetPosition(new Position { Latitude = 39.101, Longitude = 31.7, Timestamp = start.AddSeconds(20) });
            // Waits up to 50 × 100 ms = 5 s for the two expected latitudes.
            for (var i = 0; i < 50 && Sent().Length < 2; i++)
            {
                await Task.Delay(100);
            }

            // The extra 300 ms gives a wrongly sent 39.1001 time to arrive, so the exact-match
            // assertion below can catch it.
            await Task.Delay(300);
            Assert.Equal(new[] { 39.1, 39.101 }, Sent());
        }

        [Fact]
        public async Task BlendJobPushIsRefusedWithoutItsSource()
        {
            await SignInAsSkyAsync();
            _server.Resolve<IBlendJobNotificationHandlerService>();
            var data = new Dictionary<string, object> { ["ticketnumber"] = "5001", ["fieldid"] = "f1000000-0000-4000-8000-000000000001" };
            // The recorder is shared by all tests, so paths left over from earlier navigation are
            // cleared before this one counts.
            Navigation.Paths.Clear();

            // The first open has no source key and must not navigate; the second adds source
            // "jobassignment" and is expected to navigate exactly once.
            CrossFirebasePushNotification.OpenNotification(data);
            data["source"] = "jobassignment";
            CrossFirebasePushNotification.OpenNotification(data);
            // Polls up to 5 s for the first navigation, then checks that only one path, the job
            // overview, was recorded.
            for (var i = 0; i < 50 && Navigation.Paths.Count == 0; i++)
            {
                await Task.Delay(100);
            }

            Assert.Equal(new[] { "app:///MainMasterDetailView/NavigationPage/BlendJobsView/BlendJobOverviewView" }, Navigation.Paths);
        }
    }

    public class TestResources : IResourceService
    {
        public int AndroidDialogThemeId => 0;
    }

    /// <summary>The Android dialogs: a queued text answers a prompt (none: cancelled) or a three-button confirm (none: its first button).</summary>
    public class TestPlatformDialogs : IPlatformDialogService
    {
        /// <summary>
        /// Takes the next queued answer only when it is a string: a non-string answer stays queued
        /// and, like an empty queue, makes the dialog return the positive button's text.
        /// </summary>
        public Task<string> ConfirmAsync(string title, string message, string positiveButtonText, string neutralButtonText, string cancelButtonText) =>
            Task.FromResult(Acr.UserDialogs.UserDialogs.Answers.TryPeek(out var answer) && answer is string text && Acr.UserDialogs.UserDialogs.Answers.TryDequeue(out _)
                ? text
                : positiveButtonText);

        /// <summary>
        /// A queued string fills both Text and Value of a successful result; with no usable answer
        /// the default result stands for a cancelled prompt.
        /// </summary>
        public Task<PromptResultEntity> PromptAsync(string title, string cancelText, bool isCancellable, string message, string okText, string placeholder, InputType inputType) =>
            Task.FromResult(Acr.UserDialogs.UserDialogs.Answers.TryPeek(out var answer) && answer is string text && Acr.UserDialogs.UserDialogs.Answers.TryDequeue(out _)
                ? new PromptResultEntity { IsSuccess = true, Text = text, Value = text }
                : new PromptResultEntity());

        public Task<LoginResultEntity> LoginPromptAsync(string title, string message, string loginPlaceholder, string passwordPlaceholder, string okText, string cancelText) =>
            throw new NotSupportedException();

        public Task<T> DisplayMenuAsync<T>(List<T> popMenuItems, string title, T selectedItem = default, System.Threading.CancellationTokenSource cancellationTokenSource = null) =>
            throw new NotSupportedException();
    }

    public class TestDeviceInfo : IDeviceInfoService
    {
        /// <summary>
        /// Fixed formats and the invariant culture keep date and time text the same on any machine
        /// the tests run on.
        /// </summary>
        public string ConvertToDeviceShortDateFormat(DateTime inputDateTime) => inputDateTime.ToShortDateString();

        public string ConvertToDeviceTimeFormat(DateTime inputDateTime) => inputDateTime.ToShortTimeString();

        public System.Globalization.CultureInfo GetCurrentCultureInfo() => System.Globalization.CultureInfo.InvariantCulture;

        public DeviceOrientation GetOrientation() => DeviceOrientation.Portrait;

        public string GetAppVersion() => "1.0";

        /// <summary>
        /// Downloads complete at once and write nothing.
        /// </summary>
        public Task DownloadFileAsync(string url, string fileName) => Task.CompletedTask;

        public Task DownloadFileAsync(IEnumerable<(string fileName, string url)> downloadFiles) => Task.CompletedTask;
    }

    public class TestNavigation : INavigationService
    {
        /// <summary>
        /// Every path passed to NavigateAsync, in call order; going back is not recorded.
        /// </summary>
        public readonly List<string> Paths = new List<string>();

        public Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
        {
            Paths.Add(name);
            return Task.FromResult<INavigationResult>(new NavigationResult { Success = true });
        }

        public Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true) =>
            NavigateAsync(uri.OriginalString, parameters, useModalNavigation, animated);

        public Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true) =>
            Task.FromResult<INavigationResult>(new NavigationResult { Success = true });
    }
}
