// The app's start as Android starts it (stubs/AndroidLauncher runs 002's MainApplication and MainActivity in this process),
// as ./build.sh app runs it, against the fixture's stubs/ApplyServer, whose addresses are in the app's settings store.
using System;
using System.Linq;
using System.Threading.Tasks;
using Apply.Authentication.ViewModels;
using Apply.Base.Services.Interfaces;
using Apply.Base.Views;
using Prism.Ioc;
using Prism.Modularity;
using Xunit;
using static Apply.Tests.AppTestHelpers;

namespace Apply.Tests
{
    /// <summary>
    /// Shares the ApplyServer fixture, so these tests run one at a time against the same server and
    /// the same settings store as the other classes in the collection.
    /// </summary>
    [Collection("ApplyServer")]
    public class AppStartTests
    {
        private readonly ApplyServerFixture _server;

        public AppStartTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public void WithoutASessionTheFirstPageIsTheLoginView()
        {
            // With no session in the settings store, the first page to appear must be the login
            // view.
            using var launcher = _server.StartApp();

            launcher.WaitFor("LoginView");
        }

        [Fact]
        public async Task WithAStoredSessionTheFirstPageIsTheHomePageWithTheBlendJobs()
        {
            using var launcher = await _server.StartSignedInAsync();

            // A start that is already signed in must skip the login view, putting the
            // master-detail home page first.
            Assert.IsType<MainMasterDetailView>(launcher.Screen[0]);
        }

        [Fact]
        public async Task TheSkyApplicatorContinuesFromItsVehicleToTheHomePageWithChatAndTheRealTimeConnection()
        {
            using var launcher = _server.StartApp();
            launcher.WaitFor("LoginView");
            // Subscribing only after the login view shows means the queue collects just the
            // modules that signing in loads; a concurrent queue holds them because the event is
            // raised from the app's side.
            var loaded = new System.Collections.Concurrent.ConcurrentQueue<string>();
            App().Resolve<IModuleManager>().LoadModuleCompleted += (sender, e) => loaded.Enqueue(e.ModuleInfo.ModuleName);
            // Snapshots the broker's client ids before logging in, so the app's new MQTT
            // connection can be told apart from clients already connected.
            var clients = (await ApplyServer.Store.Broker.GetClientsAsync()).Select(c => c.Id).ToList();

            launcher.LogIn(Sky, SkyPassword);
            // The Sky applicator is taken to the vehicle page first, and its ContinueCommand leads
            // on to the blend jobs.
            launcher.Tap(launcher.ViewModel<ApplicatorVehicleViewModel>("ApplicatorVehicleView").ContinueCommand);

            launcher.WaitFor("BlendJobsView");
            Assert.Contains("Apply.Chat", loaded);
            // Polls every 100 ms for a broker client whose id begins with that id plus a hyphen
            // and was not in the snapshot, failing after 30 s.
            for (var started = DateTime.Now; !(await ApplyServer.Store.Broker.GetClientsAsync())
                     .Any(c => c.Id.StartsWith("11111111-1111-4111-8111-111111111111-") && !clients.Contains(c.Id)); await Task.Delay(100))
            {
                Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(30), "the app's MQTT client did not connect");
            }
        }

        [Fact]
        public async Task OnResumeWithAnExpiredSessionShowsTheLoginView()
        {
            using var launcher = await _server.StartSignedInAsync();

            // Moves the stored login's expiry one second into the past; the pause and resume that
            // follow make the app check the session again and fall back to the login view.
            App().Resolve<IApplicationContextService>().Login.ExpirationDateTime = DateTime.Now.AddSeconds(-1);
            launcher.Pause();
            launcher.Resume();

            launcher.WaitFor("LoginView");
        }
    }
}
