/*
 * Keeps the Alnoza support widget tied to the signed-in user and the page they are on.
 * SetUserDetails tears down any existing instance, initializes a new one and waits for its ready
 * event, then pushes custom parameters built from the user. SetCurrentPage pushes the page name
 * once the instance is ready. Before that it only remembers the latest name, which SetUserDetails
 * replays after initialization.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using Plugin.CurrentActivity;
using Alnoza;
using Alnoza.Droid;
using Xamarin.Forms.Internals;
using Apply.Base.DependencyServices;
using Apply.Base.Helpers;
using Apply.Core.Entities;
using Apply.Droid.Activities;

namespace Apply.Droid.DependencyServiceImplementations
{
    public class AlnozaService : IAlnozaService
    {
        private string _currentPageName;
        private AlnozaCustomParam _alnozaCustomParam;

        private static AlnozaOptions GetAlnozaOptions(UserEntityBase user, LoginEntity login)
        {
            return new AlnozaOptions(new AlnozaUser(login.Email, user.Name), user.Id.ToString(), false,
                AlnozaWidgetPosition.BOTTOM_RIGHT, 0, 0);
        }

        private static Task InitializeAsync(UserEntityBase user, LoginEntity login)
        {
            var taskCompletionSource = new TaskCompletionSource<bool>();
            // The returned task completes when the SDK raises OnReady; TrySetResult keeps a
            // repeated ready event from throwing.
            AlnozaInstance.OnReady += (sender, args) => { taskCompletionSource.TrySetResult(true); };
            AlnozaPlatform.Init("YOUR_ALNOZA_APP_KEY", GetAlnozaOptions(user, login),
                CrossCurrentActivity.Current.Activity as MainActivity);

            return taskCompletionSource.Task;
        }

        private static void UpdateParams(AlnozaCustomParam alnozaCustomParam)
        {
            AlnozaInstance.UpdateParams(JsonConvert.SerializeObject(alnozaCustomParam));
        }

        private static void DeInitialize()
        {
            AlnozaInstance._instance = null;
        }

        public async void SetUserDetails(UserEntity user, LoginEntity login)
        {
            if (AlnozaInstance.IsInitialized)
            {
                DeInitialize();
            }

            await InitializeAsync(user, login);

            // If the SDK still reports not initialized after the ready signal, nothing is sent and
            // any pending page name stays stored.
            if (!AlnozaInstance.IsInitialized)
            {
                return;
            }

            _alnozaCustomParam = AlnozaHelper.GetCustomParam(user, login);
            UpdateParams(_alnozaCustomParam);
            SetCurrentPage(_currentPageName);
        }

        public void SetCurrentPage(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            if (!AlnozaInstance.IsInitialized)
            {
                // Only the most recent name survives; names from earlier calls made before
                // initialization are overwritten.
                _currentPageName = name;
                return;
            }

            _currentPageName = null;
            var customParam = AlnozaHelper.AddOrUpdatePage(_alnozaCustomParam, name);
            UpdateParams(customParam);
        }
    }
}
