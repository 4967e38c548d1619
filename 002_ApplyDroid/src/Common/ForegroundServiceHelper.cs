/*
 * Builds an explicit intent for service type T and passes it to StartService or StopService, so
 * starting and stopping share the same intent shape.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace Apply.Droid.Common
{
    public static class ForegroundServiceHelper
    {
        private static Intent GetIntent<T>(Context context, string action, Bundle args) where T : Service
        {
            var intent = new Intent(context, typeof(T));
            // A blank or whitespace action is left unset, and null args add no extras, so the
            // intent then targets the service by class alone.
            if (!string.IsNullOrWhiteSpace(action))
                intent.SetAction(action);
            if (args != null)
                intent.PutExtras(args);
            return intent;
        }

        public static void StartForegroundService<T>(this Context context, string action = null, Bundle args = null) where T : Service
        {
            context.StartService(GetIntent<T>(context, action, args));
        }

        public static void StopForegroundService<T>(this Context context, string action = null, Bundle args = null) where T : Service
        {
            context.StopService(GetIntent<T>(context, action, args));
        }
    }
}
