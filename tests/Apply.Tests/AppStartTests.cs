// The app's start as Android starts it (stubs/AndroidLauncher runs 002's MainApplication and MainActivity in this process),
// as ./build.sh app runs it, against the fixture's stubs/ApplyServer, whose addresses are in the app's settings store.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AndroidLauncher;
using Apply.Authentication.Services.Interfaces;
using Apply.Authentication.ViewModels;
using Apply.Base.Services.Interfaces;
using Apply.Base.Views;
using Prism;
using Prism.Ioc;
using Prism.Modularity;
using Xamarin.Forms;
using Xunit;

namespace Apply.Tests
{
    [Collection("ApplyServer")]
    public class AppStartTests
    {
        private readonly ApplyServerFixture _server;

        public AppStartTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public void WithoutASessionTheFirstPageIsTheLoginView()
        {
            _server.Resolve<IApplicationContextService>().Login = null;
            using var launcher = Launcher.Start(output: TextWriter.Null);

            WaitFor(launcher, "LoginView");
        }

        [Fact]
        public async Task WithAStoredSessionTheFirstPageIsTheHomePageWithTheBlendJobs()
        {
            await StoreSkySessionAsync();
            using var launcher = Launcher.Start(output: TextWriter.Null);

            WaitFor(launcher, "BlendJobsView");
            Assert.IsType<MainMasterDetailView>(launcher.Screen[0]);
        }

        [Fact]
        public async Task TheSkyApplicatorContinuesFromItsVehicleToTheHomePageWithChatAndTheRealTimeConnection()
        {
            _server.Resolve<IApplicationContextService>().Login = null;
            using var launcher = Launcher.Start(output: TextWriter.Null);
            var login = (LoginViewModel)WaitFor(launcher, "LoginView").BindingContext;
            var loaded = new System.Collections.Concurrent.ConcurrentQueue<string>();
            App().Resolve<IModuleManager>().LoadModuleCompleted += (sender, e) => loaded.Enqueue(e.ModuleInfo.ModuleName);
            var clients = (await ApplyServer.Store.Broker.GetClientsAsync()).Select(c => c.Id).ToList();

            launcher.OnMain(() =>
            {
                login.UserName = "sky@applyserver.test";
                login.Password = "sky-pass";
                login.LoginCommand.Execute(null);
            });
            var vehicle = (ApplicatorVehicleViewModel)WaitFor(launcher, "ApplicatorVehicleView").BindingContext;
            launcher.OnMain(() => vehicle.ContinueCommand.Execute(null));

            WaitFor(launcher, "BlendJobsView");
            Assert.Contains("Apply.Chat", loaded);
            for (var started = DateTime.Now; !(await ApplyServer.Store.Broker.GetClientsAsync())
                     .Any(c => c.Id.StartsWith("11111111-1111-4111-8111-111111111111-") && !clients.Contains(c.Id)); await Task.Delay(100))
            {
                Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(30), "the app's MQTT client did not connect");
            }
        }

        [Fact]
        public async Task OnResumeWithAnExpiredSessionShowsTheLoginView()
        {
            await StoreSkySessionAsync();
            using var launcher = Launcher.Start(output: TextWriter.Null);
            WaitFor(launcher, "BlendJobsView");

            App().Resolve<IApplicationContextService>().Login.ExpirationDateTime = DateTime.Now.AddSeconds(-1);
            launcher.Pause();
            launcher.Resume();

            WaitFor(launcher, "LoginView");
        }

        private async Task StoreSkySessionAsync()
        {
            await _server.LoginAsync("sky@applyserver.test", "sky-pass");
            _server.Resolve<IApplicationContextService>().ApplicatorPermission = await _server.Resolve<IApplicatorPermissionService>().GetAsync();
        }

        private static IContainerProvider App() => ((PrismApplicationBase)Application.Current).Container;

        /// <summary>The page of that type on top of the screen, waited for.</summary>
        private static Page WaitFor(Launcher launcher, string view)
        {
            for (var started = DateTime.Now; ; Thread.Sleep(100))
            {
                var top = launcher.Screen.LastOrDefault();
                if (top?.GetType().Name == view)
                {
                    return top;
                }
                Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(30), $"{view} was not shown; on top: {top?.GetType().Name}");
            }
        }
    }
}
