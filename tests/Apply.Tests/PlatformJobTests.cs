// The app's platform jobs in the app the launcher starts, against the fixture's stubs/ApplyServer: push notifications
// opened, real-time messages over the app's MQTT connection, location tracking (page and foreground service), session
// expiry, connectivity, analytics and crash reports, and the Alnoza widget.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alnoza;
using AndroidLauncher;
using Apply.Authentication.Services.Interfaces;
using Apply.Authentication.ViewModels;
using Apply.Base.Services.Interfaces;
using Apply.Core.Resources;
using Apply.Jobs.ViewModels;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Prism;
using Prism.Ioc;
using Xunit;
using Application = Xamarin.Forms.Application;
using Page = Xamarin.Forms.Page;

namespace Apply.Tests
{
    [Collection("ApplyServer")]
    public class PlatformJobTests
    {
        public const string SkyUserId = "11111111-1111-4111-8111-111111111111";
        public const string Field501 = "f1000000-0000-4000-8000-000000000001";
        private readonly ApplyServerFixture _server;

        public PlatformJobTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public async Task AnOpenedBlendJobNotificationShowsTheJobsOverview()
        {
            using var launcher = await StartSkyAsync(_server);

            var overview = OpenByPush(launcher, 5001, Field501);

            Assert.Equal(string.Format(PageTitles.JobOverviewViewBlendTitle, 5001), overview.Title);
        }

        [Fact]
        public async Task AnOpenedChatNotificationShowsTheThreadWithItsDispatcher()
        {
            using var launcher = await StartSkyAsync(_server);
            Until(() => launcher.OnMain(() => ((BlendJobsViewModel)launcher.Screen.Last().BindingContext).Jobs?.Count > 0));

            launcher.Execute($"intent TicketNumber=5001 FieldUuid={Field501} source=chatmessage Dispatcher=33333333-3333-4333-8333-333333333333 " +
                $"Applicator={SkyUserId} module=Dispatch MessageThreadId={Guid.NewGuid()} MessageId={Guid.NewGuid()} ApplicationId=apply");

            WaitFor(launcher, "MessageThreadView");
        }

        [Fact]
        public async Task AnAssignmentChangeMakesTheApplicatorPrimaryOnTheOpenOverview()
        {
            var assignment = ApplyServer.Store.Find("jobAssignments", "jobAssignmentId", "a5500000-0000-4000-8000-000000000512");
            var kept = assignment.DeepClone();
            using var launcher = await StartSkyAsync(_server);
            var overview = (BlendJobOverviewViewModel)OpenByPush(launcher, 5002, "f3000000-0000-4000-8000-000000000003").BindingContext;
            Until(() => launcher.OnMain(() => !overview.IsBusy));
            Assert.False(overview.IsPrimaryApplicator);
            try
            {
                using var log = ConsoleLog.Start();
                (assignment["primaryId"], assignment["secondaryIds"]) = (kept["secondaryIds"][0], new JArray(kept["primaryId"]));
                await ApplyServer.Store.Publish($"{SkyUserId}|JobAssignment", new JArray("/jobassignments/a5500000-0000-4000-8000-000000000512", "/blendjobs/512"));

                Until(() => launcher.OnMain(() => overview.IsPrimaryApplicator));
                Until(() => log.Has($"Toast: {Messages.NewPrimaryApplicatorMessage}"));
            }
            finally
            {
                assignment.Replace(kept);
            }
        }

        [Fact]
        public async Task TheBlendJobsPageAndTheForegroundServiceSendThePositionsTheServerRecords()
        {
            using var log = ConsoleLog.Start();
            using var launcher = await StartSkyAsync(_server);
            Until(() => CrossGeolocator.Current.IsListening);
            SendPosition(44.1);

            launcher.Pause();
            Until(() => log.Has("[Notification 10000]"));
            SendPosition(44.2);
            launcher.Resume();
            Until(() => log.Has("[Notification 10000] cancelled"));
        }

        [Fact]
        public async Task AnExpiringSessionReturnsToTheLoginViewWhenItsTimerFires()
        {
            using var launcher = await StartSkyAsync(_server);
            var context = App().Resolve<IApplicationContextService>();
            var login = context.Login;

            login.ExpirationDateTime = DateTime.Now.AddSeconds(2);
            context.Login = login;
            try
            {
                WaitFor(launcher, "LoginView");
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
            using var log = ConsoleLog.Start();
            using var launcher = await StartSkyAsync(_server);
            var jobs = (BlendJobsViewModel)launcher.Screen.Last().BindingContext;
            Until(() => launcher.OnMain(() => jobs.Jobs?.Count > 0));
            try
            {
                CrossConnectivity.SetConnected(false);
                Until(() => log.Has($"Toast: {Messages.InternetConnectivityLost}"));
                var online = jobs.Jobs;
                launcher.OnMain(() => jobs.RefreshJobsCommand.Execute());
                Until(() => launcher.OnMain(() => jobs.Jobs != online && jobs.Jobs.Any(j => j.UniqueId == 501)));
            }
            finally
            {
                CrossConnectivity.SetConnected(null);
            }
            Until(() => log.Has($"Toast: {Messages.InternetConnectivityRestored}"));
        }

        [Fact]
        public async Task ScreensEventsAndCrashReportsReachAnalyticsAndAppCenter()
        {
            using var log = ConsoleLog.Start();
            using var launcher = await StartSkyAsync(_server);
            var overview = (BlendJobOverviewViewModel)OpenByPush(launcher, 5001, Field501).BindingContext;
            Until(() => launcher.OnMain(() => !overview.IsBusy));

            await ApplyServer.Store.Publish($"{SkyUserId}|JobAssignment", "not a list of tags");

            Until(() => log.Has("[AppCenter] tracked Newtonsoft.Json.JsonSerializationException"));
            Assert.True(log.Has("[AppCenter] started: Analytics, Crashes"));
            Assert.True(log.Has($"[FirebaseAnalytics] screen {string.Format(PageTitles.JobOverviewViewBlendTitle, 5001)} (BlendJobOverviewView)"));
            Assert.True(log.Has("[FirebaseAnalytics] event ") && log.Has("[AppCenter] event "));
        }

        [Fact]
        public void TheAlnozaWidgetGetsTheSignedInUserAndTheCurrentPage()
        {
            _server.Resolve<IApplicationContextService>().Login = null;
            using var launcher = Launcher.Start(output: TextWriter.Null);
            var login = (LoginViewModel)WaitFor(launcher, "LoginView").BindingContext;
            launcher.OnMain(() =>
            {
                login.UserName = "sky@applyserver.test";
                login.Password = "sky-pass";
                login.LoginCommand.Execute(null);
            });
            var vehicle = (ApplicatorVehicleViewModel)WaitFor(launcher, "ApplicatorVehicleView").BindingContext;
            var widget = Until(() => launcher.OnMain(() => Enumerable.Range(0, launcher.Activity.Content.ChildCount)
                .Select(launcher.Activity.Content.GetChildAt).OfType<Android.Webkit.WebView>().LastOrDefault()));

            launcher.OnMain(() => widget.WebViewClient.ShouldOverrideUrlLoading(widget, AlnozaConfig.LINK_READY));
            launcher.OnMain(() => vehicle.ContinueCommand.Execute(null));
            WaitFor(launcher, "BlendJobsView");

            Until(() => widget.EvaluatedScripts.Any(s => s.Contains("sky@applyserver.test")));
            Until(() => widget.EvaluatedScripts.Any(s => s.Contains(PageTitles.BlendJobsView)));
        }

        private static void SendPosition(double latitude)
        {
            latitude += new Random().NextDouble() / 100;
            CrossGeolocator.SetPosition(new Position { Latitude = latitude, Longitude = 29.2, Timestamp = DateTimeOffset.UtcNow });
            Until(() =>
            {
                ApplyServer.Store.Gate.Wait();
                try
                {
                    return ApplyServer.Store.All("applicatorLocations").Any(l => Math.Abs((double)l["latitude"] - latitude) < 1e-9);
                }
                finally
                {
                    ApplyServer.Store.Gate.Release();
                }
            });
        }

        // --- shared steps ---

        /// <summary>Stores the Sky applicator's session (as a login does) and starts the app: it opens on the blend jobs.</summary>
        public static async Task<Launcher> StartSkyAsync(ApplyServerFixture server)
        {
            await server.LoginAsync("sky@applyserver.test", "sky-pass");
            server.Resolve<IApplicationContextService>().ApplicatorPermission = await server.Resolve<IApplicatorPermissionService>().GetAsync();
            var launcher = Launcher.Start(output: TextWriter.Null);
            WaitFor(launcher, "BlendJobsView");
            return launcher;
        }

        /// <summary>Taps a job-assignment notification of that field: its overview.</summary>
        public static Page OpenByPush(Launcher launcher, int ticketNumber, string fieldId)
        {
            launcher.Execute($"intent ticketnumber={ticketNumber} fieldid={fieldId} source=jobassignment");
            return WaitFor(launcher, "BlendJobOverviewView");
        }

        public static IContainerProvider App() => ((PrismApplicationBase)Application.Current).Container;

        public static Page WaitFor(Launcher launcher, string view) => Until(() => launcher.Screen.LastOrDefault() is { } top && top.GetType().Name == view ? top : null);

        public static T Until<T>(Func<T> value)
        {
            for (var started = DateTime.Now; ; Thread.Sleep(100))
            {
                var result = value();
                if (result is not null && !Equals(result, false))
                {
                    return result;
                }
                Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(30), "timed out");
            }
        }
    }

    /// <summary>What the stand-ins write to the console (their device log) while started (the console writes nothing else meanwhile).</summary>
    public sealed class ConsoleLog : TextWriter
    {
        private static readonly object Gate = new object();
        private static readonly List<StringBuilder> Listeners = new List<StringBuilder>();
        private static TextWriter _original;
        private readonly StringBuilder _text = new StringBuilder();

        public override Encoding Encoding => Encoding.UTF8;

        public static ConsoleLog Start()
        {
            lock (Gate)
            {
                if (Listeners.Count == 0)
                {
                    _original = Console.Out;
                    Console.SetOut(new ConsoleLog());
                }
                var log = new ConsoleLog();
                Listeners.Add(log._text);
                return log;
            }
        }

        public bool Has(string text)
        {
            lock (Gate)
            {
                return _text.ToString().Contains(text);
            }
        }

        public override void Write(char value) => Write(value.ToString());

        public override void Write(char[] buffer, int index, int count) => Write(new string(buffer, index, count));

        public override void Write(string value)
        {
            lock (Gate)
            {
                Listeners.ForEach(l => l.Append(value));
            }
        }

        protected override void Dispose(bool disposing)
        {
            lock (Gate)
            {
                if (Listeners.Remove(_text) && Listeners.Count == 0)
                {
                    Console.SetOut(_original);
                }
            }
        }
    }
}
