// The flyout menu's (004) and the settings screen's (010) jobs from the app's start through the launcher, signed in as
// the Sky applicator of the fixture's stubs/ApplyServer.
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Enumerations;
using Apply.Settings.ViewModels;
using Prism.Ioc;
using Xunit;
using static Apply.Tests.AppTestHelpers;

namespace Apply.Tests
{
    /// <summary>
    /// Tests reach the settings screen through OpenSettingsAsync and the other screens through the
    /// flyout menu's option command.
    /// </summary>
    [Collection("ApplyServer")]
    public class MenuAndSettingsJobTests
    {
        private readonly ApplyServerFixture _server;

        public MenuAndSettingsJobTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public async Task TheFlyoutMenuOpensEachScreenAndTheLastJobListOpensAtTheNextStart()
        {
            // This app is disposed before the second start, so the second app reads only the
            // preference this one saved.
            using (var launcher = await _server.StartSignedInAsync())
            {
                launcher.WaitFor("BlendJobsView");
                var menu = (MainMasterDetailViewModel)launcher.Screen[0].BindingContext;
                // The list ends on DeliveryJobs, so that is the preference saved for the next
                // start.
                foreach (var (option, view) in new[] { (MasterOption.DeliveryJobs, "DeliveryJobsView"), (MasterOption.RouteOverview, "RouteOverviewView"),
                             (MasterOption.Settings, "SettingsPhoneView"), (MasterOption.BlendJobs, "BlendJobsView"), (MasterOption.DeliveryJobs, "DeliveryJobsView") })
                {
                    launcher.Tap(menu.OptionSelectedCommand, option);
                    launcher.WaitFor(view);
                    // Route overview and settings do not change the saved option: after
                    // DeliveryJobs is chosen, both leave it at DeliveryJobs.
                    Assert.Equal(option is MasterOption.RouteOverview or MasterOption.Settings ? MasterOption.DeliveryJobs : option,
                        App().Resolve<IApplicationContextService>().UserPreference.MasterOption);
                }
            }

            using var again = Start();
            again.WaitFor("DeliveryJobsView");
        }

        [Fact]
        public async Task SettingsSaveTheJobDefaultsTheConditionsLocationAndTheCustomizedConditionsOnBack()
        {
            using var launcher = await OpenSettingsAsync();
            var settings = launcher.ViewModel<SettingsViewModel>("SettingsPhoneView");
            var context = App().Resolve<IApplicationContextService>();

            launcher.Tap(settings.OptionSelectedCommand, SettingsOptions.Job);
            var defaults = launcher.ViewModel<JobDefaultsViewModel>("JobDefaultsView");
            var signature = context.UserSetting.IsCaptureSignatureRequired;
            // Tapped twice: the first tap flips the setting for the check, the second puts it
            // back.
            launcher.Tap(defaults.CaptureSignatureCommand);
            Assert.Equal(!signature, context.UserSetting.IsCaptureSignatureRequired);
            launcher.Tap(defaults.CaptureSignatureCommand);

            launcher.Tap(settings.OptionSelectedCommand, SettingsOptions.Condition);
            var conditions = launcher.ViewModel<ConditionsViewModel>("ConditionsView");
            launcher.Tap(conditions.ChangeLocationCommand);
            // Picks the entry at position 1 of the location list dialog, which turns field
            // location on; it is switched off again right after the check.
            launcher.OnMain(() => ((AlertDialog)Dialog.Showing.Last()).ListView.PerformItemClick(null, 1, 1));
            Assert.True(context.UserSetting.UseFieldLocation);
            launcher.OnMain(() => conditions.UseFieldLocation = false);

            launcher.Tap(conditions.ViewCustomizeConditionsCommand);
            var customize = launcher.ViewModel<CustomizeConditionsViewModel>("CustomizeConditionsView");
            var boomHeight = context.UserConditions.IsBoomHeightVisible;
            launcher.Tap(customize.BoomHeightCommand);
            // Customized conditions are saved on going back, so the flipped value is checked only
            // after the conditions view is showing again.
            launcher.Execute("back");
            launcher.WaitFor("ConditionsView");
            Assert.Equal(!boomHeight, context.UserConditions.IsBoomHeightVisible);
        }

        [Fact]
        public async Task SettingsShowTheVersionAndTheApplicatorsVehicleAndSignOut()
        {
            using var launcher = await OpenSettingsAsync();
            var settings = launcher.ViewModel<SettingsViewModel>("SettingsPhoneView");
            Assert.Equal(("Sam Sprayer", true), (settings.UserName, settings.IsSkyApplicator));
            Assert.False(string.IsNullOrEmpty(settings.AppVersion));

            launcher.Tap(settings.OptionSelectedCommand, SettingsOptions.Applicator);
            var details = launcher.ViewModel<ApplicatorDetailsViewModel>("ApplicatorDetailsView");
            // Vehicle 101 is the seeded vehicle, the one the login vehicle test restores.
            Assert.Equal(101, details.SelectedVehicle.UniqueId);
            launcher.Tap(details.ChangeVehicleCommand);
            launcher.WaitFor("ApplicatorVehicleSelectionView");
            launcher.WaitUntil(() => !settings.IsBusy, "the vehicles are loaded");

            // Read before sign-out, because signing out clears the login.
            var token = App().Resolve<IApplicationContextService>().Login.Token;
            launcher.Tap(settings.SignOutCommand);
            launcher.WaitFor("LoginView");
            // Signing out must remove the token from the server's store as well.
            Assert.False(ApplyServer.Store.Tokens.ContainsKey(token));
        }

        /// <summary>
        /// Returns a launcher already on the settings view; the caller owns and disposes it.
        /// </summary>
        private async Task<AndroidLauncher.Launcher> OpenSettingsAsync()
        {
            var launcher = await _server.StartSignedInAsync();
            launcher.WaitFor("BlendJobsView");
            launcher.Tap(((MainMasterDetailViewModel)launcher.Screen[0].BindingContext).OptionSelectedCommand, MasterOption.Settings);
            launcher.WaitFor("SettingsPhoneView");
            return launcher;
        }
    }
}
