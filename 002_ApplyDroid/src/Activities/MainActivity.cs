/*
 * Boots the Xamarin.Forms app inside Android and bridges Android lifecycle events to it. OnCreate
 * applies a theme, initializes the popup, Essentials, Material, Forms, dialog and image libraries,
 * loads the App, and then hands the launching intent to the push notification manager. Later
 * intents reach the same instance through OnNewIntent. Pausing starts a location foreground
 * service and resuming stops it. Orientation changes go out as MessagingCenter messages, and back
 * presses pass through the popup library first.
 */
using Android.Runtime;
using Android.Views;
using Plugin.FirebasePushNotification;
using Prism;
using Rg.Plugins.Popup;
using System;
using Acr.UserDialogs;
using Apply.Core.Enumerations;
using Apply.Droid.Common;
using Apply.Droid.NativeImplementations;
using Apply.Droid.NativeImplementations.ForegroundServices;
using FFImageLoading.Svg.Forms;
using Java.Lang;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;
using Exception = System.Exception;

namespace Apply.Droid.Activities
{
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Xamarin.Forms.Platform.Android;

    [Activity(Label = "Apply",
            Icon = "@drawable/icon",
            Theme = "@style/Splash.Theme",
            MainLauncher = true,
            ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
            LaunchMode = LaunchMode.SingleTop)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Set only as the last step of OnCreate. OnPause starts the location service only when
        /// this is true.
        /// </summary>
        private bool _isCreated;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            // Window.RequestFeature must run before any content is set, so the theme is applied
            // ahead of base.OnCreate.
            SetTheme();

            base.OnCreate(savedInstanceState);

            Popup.Init(this);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            FormsMaterial.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);

            // Copies each Forms view's non-blank AutomationId into the native ContentDescription.
            Forms.ViewInitialized += Forms_ViewInitialized;

            UserDialogs.Init(this);

            InitializeExternalLibraries();

            SetStyles();

            // Runs after every library Init above, so the App starts with those libraries already
            // initialized.
            LoadApplication(new App(new PlatformInitializer()));

            // Handles a notification that launched the activity. Because of SingleTop, later taps
            // arrive through OnNewIntent instead.
            ProcessNotification(Intent);

            _isCreated = true;
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            ProcessNotification(intent);

            // Clears all displayed notifications once the new intent has been processed.
            CrossFirebasePushNotification.Current?.ClearAllNotifications();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // An IllegalStateException from starting the service is dropped silently. Any other
            // exception is reported to App Center.
            try
            {
                if (_isCreated)
                {
                    ForegroundServiceHelper.StartForegroundService<LocationUpdateService>(this, "START_SERVICE", null);
                }
            }
            catch (IllegalStateException)
            {
                // Ignored
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            try
            {
                ForegroundServiceHelper.StopForegroundService<LocationUpdateService>(this, "STOP_SERVICE", null);
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
            }
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            // A null newConfig produces a null orientation, which falls to the default arm:
            // Portrait. Undefined maps to Unknown.
            var orientation = newConfig?.Orientation switch
            {
                Android.Content.Res.Orientation.Landscape => DeviceOrientation.Landscape,
                Android.Content.Res.Orientation.Portrait => DeviceOrientation.Portrait,
                Android.Content.Res.Orientation.Undefined => DeviceOrientation.Unknown,
                _ => DeviceOrientation.Portrait
            };

            MessagingCenter.Send<object, DeviceOrientation>(this, "OrientationChangeMessage", orientation);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Essentials receives the result first, so its pending permission requests complete
            // before base handling.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            // The base back behavior is passed to the popup library as a callback instead of being
            // called directly.
            Popup.SendBackPressed(() => base.OnBackPressed());
        }

        private static void Forms_ViewInitialized(object sender, ViewInitializedEventArgs eventArgs)
        {
            if (!string.IsNullOrWhiteSpace(eventArgs.View.AutomationId))
            {
                eventArgs.NativeView.ContentDescription = eventArgs.View.AutomationId;
            }
        }

        private void ProcessNotification(Intent intent)
        {
            FirebasePushNotificationManager.ProcessIntent(this, intent);
        }

        private void SetTheme()
        {
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetTheme(Resource.Style.Evvano_SplashTheme);
        }

        private static void SetStyles()
        {
            AlertConfig.DefaultAndroidStyleId = Resource.Style.Theme_UserDialog;
            ConfirmConfig.DefaultAndroidStyleId = Resource.Style.Theme_UserDialog;
            PromptConfig.DefaultAndroidStyleId = Resource.Style.Theme_UserDialog;
            ActionSheetConfig.DefaultAndroidStyleId = Resource.Style.Theme_UserDialog;
        }

        private static void InitializeExternalLibraries()
        {
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(true);
            SvgCachedImage.Init();
        }
    }
}
