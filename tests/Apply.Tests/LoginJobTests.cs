// The login screens' jobs (003) from the app's start through the launcher, against the fixture's stubs/ApplyServer.
using System;
using System.Linq;
using Android.App;
using Apply.Authentication.ViewModels;
using Apply.Base.Services.Interfaces;
using Apply.Core.Resources;
using Apply.Settings.ViewModels;
using Google.Android.Material.TextField;
using Prism.Ioc;
using Xunit;
using static Apply.Tests.AppTestHelpers;

namespace Apply.Tests
{
    /// <summary>
    /// Each test starts its own app with StartApp and disposes it at the end of its using scope, so
    /// no screen state carries over between tests.
    /// </summary>
    [Collection("ApplyServer")]
    public class LoginJobTests
    {
        private readonly ApplyServerFixture _server;

        public LoginJobTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public void TheLegacyApplicatorGoesStraightToTheHomePage()
        {
            using var launcher = _server.StartApp();

            launcher.LogIn(Legacy, LegacyPassword);

            launcher.WaitFor("BlendJobsView");
            // The master-detail page sits at the root of the screen stack once the legacy login
            // reaches the jobs list, with no vehicle page in between.
            Assert.Equal("MainMasterDetailView", launcher.Screen[0].GetType().Name);
        }

        [Fact]
        public void AnEmptyUserNameAndAWrongPasswordGiveTheirToastsOnTheLoginPage()
        {
            using var launcher = _server.StartApp();

            // The empty user name is checked first and gives its own toast; the wrong password
            // then gives the unauthorized toast, and both leave the app on the login view.
            launcher.LogIn("", SkyPassword);
            WaitForToast(Messages.UsernameEmptyErrorMessage);
            launcher.LogIn(Sky, "wrong-pass");
            WaitForToast(Messages.LoginUnauthorized);

            launcher.WaitFor("LoginView");
        }

        [Fact]
        public void ForgotPasswordOpensTheIdentityServersPageInTheBrowser()
        {
            using var launcher = _server.StartApp();

            launcher.Tap(launcher.ViewModel<LoginViewModel>("LoginView").ForgotPasswordCommand);

            // Only the prefix is compared, because the query string that follows can vary from run
            // to run.
            Assert.StartsWith("[Launcher] open https://identity.example/forgotPassword?", WaitForLine("[Launcher] open"));
        }

        [Fact]
        public void TheSecretDoorSavesBothServerAddressesAndRestoreIsKeptOnlyUntilCancel()
        {
            using var launcher = _server.StartApp();
            var context = App().Resolve<IApplicationContextService>();
            // Kept so the end of the test can compare against them and put the authentication
            // address back.
            var (api, authentication) = (context.ApiBaseUrl, context.AuthenticationBaseUrl);

            var door = OpenSecretDoor(launcher);
            // Restore only fills the door's fields; Cancel must leave the context's API address as
            // it was.
            launcher.Tap(door.RestoreCommand);
            Assert.Equal(("https://api.example/", "https://identity-api.example/"), (door.ApiBaseUrl, door.AuthenticationBaseUrl));
            launcher.Tap(door.CancelCommand);
            launcher.WaitFor("LoginView");
            Assert.Equal(api, context.ApiBaseUrl);

            door = OpenSecretDoor(launcher);
            launcher.OnMain(() =>
            {
                // The update adds a trailing slash: the trimmed API address is saved back equal to
                // the original, and the typed authentication address is saved with "/" appended.
                door.ApiBaseUrl = api.TrimEnd('/');
                door.AuthenticationBaseUrl = "http://localhost:1";
                door.UpdateCommand.Execute(null);
            });
            launcher.WaitFor("LoginView");
            Assert.Equal((api, "http://localhost:1/"), (context.ApiBaseUrl, context.AuthenticationBaseUrl));
            // Puts the real authentication address back so later logins in this process reach the
            // identity server again.
            context.AuthenticationBaseUrl = authentication;
        }

        [Fact]
        public void TheSkyApplicatorChangesItsVehicleOnTheServerFromTheVehiclePage()
        {
            using var launcher = _server.StartApp();
            launcher.LogIn(Sky, SkyPassword);
            var vehicle = launcher.ViewModel<ApplicatorVehicleViewModel>("ApplicatorVehicleView");

            launcher.Tap(vehicle.ChangeVehicleCommand);
            var selection = launcher.ViewModel<ApplicatorVehicleSelectionViewModel>("ApplicatorVehicleSelectionView");
            // Waits until all four vehicles are loaded before one is picked from the list.
            launcher.WaitUntil(() => selection.Vehicles.Count == 4, "the vehicles are loaded");
            launcher.Tap(selection.SelectedCommand, selection.Vehicles.Single(v => v.UniqueId == 103));

            launcher.WaitFor("ApplicatorVehicleView");
            var applicator = ApplyServer.Store.Find("applicators", "userId", "11111111-1111-4111-8111-111111111111");
            Assert.Equal(103, (int)applicator["vehicleId"]);
            // Resets the store to vehicle 101, the value the settings test expects for this
            // applicator.
            applicator["vehicleId"] = 101;
        }

        private static SecretDoorViewModel OpenSecretDoor(AndroidLauncher.Launcher launcher)
        {
            var login = launcher.ViewModel<LoginViewModel>("LoginView");
            // Five taps on the hidden command bring up the credentials prompt.
            for (var tap = 0; tap < 5; tap++)
            {
                launcher.Tap(login.SecretDoorCommand);
            }
            launcher.OnMain(() =>
            {
                // The prompt is the most recently shown dialog; its fields are filled and its
                // positive button clicked on the main thread.
                var prompt = (AlertDialog)Dialog.Showing.Last();
                prompt.View.FindViewById<TextInputEditText>(Apply.Droid.Resource.Id.txtUsername).Text = "admin@company.example";
                prompt.View.FindViewById<TextInputEditText>(Apply.Droid.Resource.Id.txtPassword).Text = "<secret-door-password>";
                prompt.GetButton((int)DialogButtonType.Positive).PerformClick();
            });
            return launcher.ViewModel<SecretDoorViewModel>("SecretDoorView");
        }
    }
}
