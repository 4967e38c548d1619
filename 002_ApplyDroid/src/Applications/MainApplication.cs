/*
 * Configures Firebase push notifications for the whole process: the icon, an accent color on API
 * 23 and above, and initialization without resetting the token. It then starts the
 * current-activity tracker.
 */
using System;
using Android.Runtime;
using Plugin.CurrentActivity;
using Plugin.FirebasePushNotification;
using AndroidApp = Android.App.Application;
using AndroidBuild = Android.OS.Build;

namespace Apply.Droid.Applications
{
    using Android.App;
    using Android.Content;

    [Application(Debuggable = false)]
    public class MainApplication : AndroidApp
    {
        /// <summary>
        /// Android uses this JNI handle constructor to create the managed application instance.
        /// </summary>
        public MainApplication(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            RegisterForPushNotifications(this);

            CrossCurrentActivity.Current.Init(this);
        }

        private static void RegisterForPushNotifications(Context context)
        {
            FirebasePushNotificationManager.IconResource = Resource.Drawable.ic_notification;
            // The GetColor overload that takes a theme exists only from API 23, so older devices
            // keep the default color.
            if ((int)AndroidBuild.VERSION.SdkInt >= 23)
            {
                FirebasePushNotificationManager.Color = context.Resources.GetColor(Resource.Color.notification_color, context.Theme);
            }
            FirebasePushNotificationManager.Initialize(context, ShouldResetToken(), true, true);
        }

        private static bool ShouldResetToken()
        {
            return false;
        }
    }
}
