// Stand-in for Plugin.FirebasePushNotification (not served here): CrossFirebasePushNotification.Current and the
// FirebasePushNotificationManager members the app's callers use. A plain stand-in: no push service is reached;
// the host program delivers a notification's data (OpenNotification) and the app hears OnNotificationOpened.
namespace Plugin.FirebasePushNotification
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class FirebasePushNotificationTokenEventArgs : EventArgs
    {
        public FirebasePushNotificationTokenEventArgs(string token)
        {
            Token = token;
        }

        public string Token { get; }
    }

    public class FirebasePushNotificationResponseEventArgs : EventArgs
    {
        public FirebasePushNotificationResponseEventArgs(IDictionary<string, object> data)
        {
            Data = data;
        }

        public IDictionary<string, object> Data { get; }
    }

    public interface IFirebasePushNotification
    {
        event EventHandler<FirebasePushNotificationTokenEventArgs> OnTokenRefresh;

        event EventHandler<FirebasePushNotificationResponseEventArgs> OnNotificationOpened;

        string Token { get; }

        void RegisterForPushNotifications();

        void ClearAllNotifications();
    }

    public static class CrossFirebasePushNotification
    {
        private static readonly HostPushNotification Instance = new HostPushNotification();

        public static IFirebasePushNotification Current => Instance;

        /// <summary>Called by the host program: the user opened a notification carrying this data.</summary>
        public static void OpenNotification(IDictionary<string, object> data)
        {
            Instance.Open(data);
        }
    }

    /// <summary>The Android set-up calls, on the Android stand-in.</summary>
    public static class FirebasePushNotificationManager
    {
        public static int IconResource { get; set; }

        public static Android.Graphics.Color? Color { get; set; }

        public static void Initialize(Android.Content.Context context, bool resetToken, bool createDefaultNotificationChannel = true, bool autoRegistration = true)
        {
            // A new process of the app: the handlers of an earlier one that this host ran are gone with it.
            ((HostPushNotification)CrossFirebasePushNotification.Current).Detach();
            if (autoRegistration)
            {
                CrossFirebasePushNotification.Current.RegisterForPushNotifications();
            }
        }

        /// <summary>An intent from a tapped notification carries its data as extras: the app hears it opened.</summary>
        public static void ProcessIntent(Android.App.Activity activity, Android.Content.Intent intent)
        {
            var extras = intent?.Extras;
            if (extras != null && extras.KeySet().Count > 0)
            {
                CrossFirebasePushNotification.OpenNotification(extras.KeySet().ToDictionary(k => k, k => (object)extras.GetString(k)));
            }
        }
    }

    internal class HostPushNotification : IFirebasePushNotification
    {
        public event EventHandler<FirebasePushNotificationTokenEventArgs> OnTokenRefresh;

        public event EventHandler<FirebasePushNotificationResponseEventArgs> OnNotificationOpened;

        public string Token { get; private set; }

        /// <summary>Gives this device a token once, as the push service would, and tells of it.</summary>
        public void RegisterForPushNotifications()
        {
            if (Token == null)
            {
                Token = Guid.NewGuid().ToString("N");
                Console.WriteLine($"[Push] registered, token {Token}");
                OnTokenRefresh?.Invoke(this, new FirebasePushNotificationTokenEventArgs(Token));
            }
        }

        public void Detach() => (OnTokenRefresh, OnNotificationOpened) = (null, null);

        public void ClearAllNotifications()
        {
            Console.WriteLine("[Push] notifications cleared");
        }

        public void Open(IDictionary<string, object> data)
        {
            Console.WriteLine($"[Push] notification opened: {string.Join(", ", data)}");
            OnNotificationOpened?.Invoke(this, new FirebasePushNotificationResponseEventArgs(data));
        }
    }
}
