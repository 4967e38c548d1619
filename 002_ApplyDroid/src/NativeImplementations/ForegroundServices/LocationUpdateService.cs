/*
 * Android foreground service that keeps a location-tracking notification up while a user session
 * is valid. OnCreate builds the service's own Unity container, stops the service if the session is
 * invalid, adds applicator-specific registrations, starts location tracking and loads the job in
 * progress. OnStartCommand then puts the service in the foreground on a start action, or stops it
 * when the notification's stop button sends the stop action back to it. Because OnCreate is async
 * void, its awaited steps can finish after OnStartCommand has built the notification; the title
 * then falls back to the default text. OnDestroy cancels the notification and disposes the
 * container.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.OS;
using Apply.Base.ApiWrappers;
using Apply.Base.ApiWrappers.Interfaces;
using Apply.Base.Services;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Droid.Activities;
using Apply.Jobs.ApiWrappers;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services;
using Apply.Jobs.Services.Interfaces;
using AutoMapper;
using MonkeyCache;
using MonkeyCache.LiteDB;
using Plugin.Connectivity;
using Plugin.Geolocator;
using Plugin.Permissions;
using Plugin.Settings;
using Prism.Services;
using System;
using Unity;

namespace Apply.Droid.NativeImplementations.ForegroundServices
{
    [Service]
    public class LocationUpdateService : Service
    {
        /// <summary>
        /// The notification id is shared by StartForeground and OnDestroy's Cancel. The action
        /// strings are matched in OnStartCommand and set on the stop button's intent.
        /// </summary>
        public static class Constants
        {
            public const int ServiceRunningNotificationId = 10000;
            public const string ActionStartService = "START_SERVICE";
            public const string ActionStopService = "STOP_SERVICE";
        }

        /// <summary>
        /// Set on the first start action so repeated start commands do not call StartForeground
        /// again. It is cleared by StopService and OnDestroy.
        /// </summary>
        private bool _isStarted = false;
        /// <summary>
        /// Captured in OnCreate and used only for the notification title.
        /// </summary>
        private BlendJobEntity _jobInProgress;
        /// <summary>
        /// Owned by this service: created in OnCreate and disposed in OnDestroy.
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// Android's call returns at the first await that has not completed, so the rest of this
        /// method can run at the same time as OnStartCommand. Any exception, including a failed
        /// resolve, is tracked and the service keeps running.
        /// </summary>
        public override async void OnCreate()
        {
            base.OnCreate();
            try
            {
                _container = GetContainer();

                var applicationContextService = GetInstance<IApplicationContextService>();
                // Without a container or a valid session the service stops itself, and the
                // applicator registrations and tracking setup are skipped.
                if (applicationContextService == null || !applicationContextService.IsUserSessionValid())
                {
                    StopService();
                    return;
                }
                // The applicator-specific registrations are added before the location and job
                // services below are first resolved.
                Register(_container, applicationContextService.ApplicatorPermission.ApplicatorType);

                var locationTrackingService = GetInstance<ILocationTrackingService>();
                if (locationTrackingService != null)
                {
                    await locationTrackingService.InitializeAsync().ConfigureAwait(false);
                }

                var blendJobService = GetInstance<IBlendJobService>();
                if (blendJobService == null)
                {
                    return;
                }

                // Fetches only when no job is cached, then reads InProcessJob again whether or not
                // the fetch filled it.
                if (blendJobService.InProcessJob == null)
                {
                    await blendJobService.GetAsync().ConfigureAwait(false);
                }
                _jobInProgress = blendJobService.InProcessJob;
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            base.OnStartCommand(intent, flags, startId);
            try
            {
                // A sticky restart can deliver a null intent, which is treated as a start request
                // so the service goes back to the foreground.
                switch (intent?.Action ?? Constants.ActionStartService)
                {
                    case Constants.ActionStartService:
                        if (!_isStarted)
                        {
                            StartForegroundService();
                            _isStarted = true;
                        }
                        break;
                    case Constants.ActionStopService:
                        StopService();
                        break;
                }
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
            // Sticky asks Android to recreate the service after killing it, which can deliver the
            // null intent handled above.
            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// Binding is not supported; the service is only started.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override void OnDestroy()
        {
            // Cancelling by id removes the notification even when StopForeground was never called.
            GetNotificationManager().Cancel(Constants.ServiceRunningNotificationId);
            _container?.Dispose();
            _jobInProgress = null;
            _isStarted = false;
            base.OnDestroy();
        }

        /// <summary>
        /// Also used from OnCreate before the service is in the foreground. StopSelf leads to
        /// OnDestroy, which disposes the container.
        /// </summary>
        private void StopService()
        {
            StopForeground(true);
            StopSelf();
            _isStarted = false;
        }

        /// <summary>
        /// Returns default, null for reference types, when no container exists.
        /// </summary>
        private T GetInstance<T>()
        {
            return _container != null ? _container.Resolve<T>() : default;
        }

        /// <summary>
        /// Every type is registered as a singleton of this container, so its instances are separate
        /// from those of any other container in the process.
        /// </summary>
        private static IUnityContainer GetContainer()
        {
            var unityContainer = new UnityContainer();

            unityContainer.RegisterSingleton<IAnalyticsService, AnalyticsService>();
            unityContainer.RegisterSingleton<IApplicationContextService, ApplicationContextService>();
            unityContainer.RegisterSingleton<IBlendJobContext, BlendJobContext>();
            unityContainer.RegisterSingleton<IDatabaseContext, DatabaseContext>();
            unityContainer.RegisterSingleton<IDateTimeProvider, DateTimeProvider>();
            unityContainer.RegisterSingleton<IDeviceService, DeviceService>();
            unityContainer.RegisterSingleton<IDisplayService, DisplayService>();
            unityContainer.RegisterSingleton<IDownloadService, DownloadService>();
            unityContainer.RegisterSingleton<IHttpService, HttpService>();
            unityContainer.RegisterSingleton<ILauncherService, LauncherService>();
            unityContainer.RegisterSingleton<ILiteDbFactory, LiteDbFactory>();
            unityContainer.RegisterSingleton<IErrorLogger, ErrorLogger>();
            unityContainer.RegisterSingleton<ILoggingService, LoggingService>();
            unityContainer.RegisterSingleton<IPermissionService, PermissionService>();
            // Open generic mapping: each IRepository<T> closes to Repository<T>, with one instance
            // per entity type.
            unityContainer.RegisterSingleton(typeof(IRepository<>), typeof(Repository<>));
            unityContainer.RegisterSingleton<IUserService, UserService>();
            unityContainer.RegisterSingleton<IUserWrapper, UserWrapper>();
            unityContainer.RegisterSingleton<IApplicationLifeCycleEventService, ApplicationLifeCycleEventService>();
            unityContainer.RegisterSingleton<IPageUtilityService, PageUtilityService>();
            unityContainer.RegisterSingleton<ILocationTrackingService, LocationTrackingService>();
            unityContainer.RegisterSingleton<IBlendJobService, BlendJobService>();
            unityContainer.RegisterSingleton<IRealTimeCommunicationService, RealTimeCommunicationService>();
            unityContainer.RegisterSingleton<ICredentialService, CredentialService>();
            unityContainer.RegisterSingleton<ICredentialWrapper, CredentialWrapper>();
            unityContainer.RegisterSingleton<MQTTnet.MqttClientFactory>();
            unityContainer.RegisterSingleton<MQTTnet.Diagnostics.Logger.IMqttNetLogger, MQTTnet.Diagnostics.Logger.MqttNetNullLogger>();
            unityContainer.RegisterSingleton<MQTTnet.Adapter.IMqttClientAdapterFactory, MQTTnet.Implementations.MqttClientAdapterFactory>();

            // AutoMapper scans the assembly containing Base.BaseModule for mapping profiles.
            unityContainer.RegisterInstance<IMapper>(new Mapper(new MapperConfiguration(c => c.AddMaps(typeof(Base.BaseModule)))));
            // The existing plugin singletons are registered as instances, so this container hands
            // out the same objects the rest of the process uses.
            unityContainer.RegisterInstance(CrossSettings.Current);
            unityContainer.RegisterInstance(CrossPermissions.Current);
            unityContainer.RegisterInstance(CrossGeolocator.Current);
            unityContainer.RegisterInstance(UserDialogs.Instance);
            unityContainer.RegisterInstance(CrossConnectivity.Current);

            unityContainer.RegisterSingleton<Base.DependencyServices.IDatabasePlatformService, Apply.Droid.DependencyServiceImplementations.DatabasePlatformService>();
            unityContainer.RegisterSingleton<Base.DependencyServices.IDeviceInfoService, Apply.Droid.DependencyServiceImplementations.DeviceInfoService>();
            unityContainer.RegisterSingleton<Base.DependencyServices.IFirebaseAnalyticsService, Apply.Droid.DependencyServiceImplementations.FirebaseAnalyticsService>();
            unityContainer.RegisterSingleton<Base.DependencyServices.IPlatformDialogService, Apply.Droid.DependencyServiceImplementations.PlatformDialogServiceImplementation>();
            unityContainer.RegisterSingleton<Base.DependencyServices.IResourceService, Apply.Droid.DependencyServiceImplementations.ResourceServiceImplementation>();
            unityContainer.RegisterSingleton<Base.DependencyServices.IAlnozaService, Apply.Droid.DependencyServiceImplementations.AlnozaService>();

            // Barrel's static application id and encryption key are set before Barrel.Current is
            // read and registered. They apply to all Barrel use in the process, not only this
            // container.
            SetupBarrel();
            unityContainer.RegisterInstance<IBarrel>(Barrel.Current);
            // This resolves a repository while the container is being built, so everything it
            // depends on must already be registered above.
            EnsureIndex(unityContainer);

            return unityContainer;
        }

        private static void EnsureIndex(IUnityContainer container)
        {
            var repository = container.Resolve<IRepository<SolroRiaJobEntity>>();
            if (repository != null)
            {
                // Indexes job lookups by ticket number and by unique id.
                repository.EnsureIndex(x => x.TicketNumber);
                repository.EnsureIndex(x => x.UniqueId);
            }
        }

        private static void SetupBarrel()
        {
            Barrel.ApplicationId = "drameniasky_apply";
            Barrel.EncryptionKey = "<encryption-key>";
        }

        private static void Register(IUnityContainer unityContainer, ApplicatorType? applicatorType)
        {
            // Sky also registers ISkyDispatchPriorityWrapper. A null or other applicator type
            // registers nothing, leaving these interfaces unregistered.
            switch (applicatorType)
            {
                case ApplicatorType.Legacy:
                    unityContainer.RegisterSingleton<IBlendJobWrapper, LegacyBlendJobWrapper>();
                    unityContainer.RegisterSingleton<IUserLocationWrapper, LegacyUserLocationWrapper>();
                    unityContainer.RegisterSingleton<IUserLocationService, LegacyUserLocationService>();
                    unityContainer.RegisterSingleton<IDispatchPriorityService, LegacyDispatchPriorityService>();
                    break;
                case ApplicatorType.Sky:
                    unityContainer.RegisterSingleton<IBlendJobWrapper, SolroRiaJobWrapper>();
                    unityContainer.RegisterSingleton<IUserLocationWrapper, SkyUserLocationWrapper>();
                    unityContainer.RegisterSingleton<ISkyDispatchPriorityWrapper, SkyDispatchPriorityWrapper>();
                    unityContainer.RegisterSingleton<IUserLocationService, SkyUserLocationService>();
                    unityContainer.RegisterSingleton<IDispatchPriorityService, SkyDispatchPriorityService>();
                    break;
            }
        }

        private void StartForegroundService()
        {
            // Channels exist only from Android O; below it no channel id is passed to the builder.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // The channel id and name are both the class name, and the builder below must pass
                // the same id.
                var channelId = nameof(LocationUpdateService);
                var chan = new NotificationChannel(channelId, channelId, NotificationImportance.Low);
                GetNotificationManager().CreateNotificationChannel(chan);
            }

            // With no job the title falls back to the default text from GetTitle.
            var contentTitle = GetTitle(_jobInProgress);
            var subText = "Location Tracking";
            var contentText = "Your location is required to send back to Dramenia Dispatch. This information will be used to potentially send you new jobs based on your location.";

            // Only Android O and later take a channel id, and only there are the badge and
            // colorize settings applied.
            var builder = Build.VERSION.SdkInt >= BuildVersionCodes.O
                ? new Notification.Builder(this, nameof(LocationUpdateService))
                    .SetBadgeIconType(NotificationBadgeIconType.Small)
                    .SetColorized(true)
                : new Notification.Builder(this);
            builder
                 .SetContentTitle(contentTitle)
                 .SetContentText(contentText)
                 .SetSubText(subText)
                 .SetSmallIcon(Resource.Drawable.cat_white_logo)
                 .SetContentIntent(BuildIntentToShowMainActivity())
                 .SetOngoing(true)
                 .SetShowWhen(true)
                 .SetWhen(new Java.Util.Date().Time)
                 .AddAction(BuildStopServiceAction());
            Notification notification = builder.Build();

            // Uses the same id that OnDestroy cancels.
            StartForeground(Constants.ServiceRunningNotificationId, notification);
        }

        private static string GetTitle(IJobBaseEntity job)
        {
            // Each resource string is formatted with one value, giving "<ticket label> - <job
            // label>". A null job gives the fixed default title.
            return job != null ? $"{string.Format(Core.Resources.LabelsAndPlaceHolders.BlendTicketNumberLabelText, job.TicketNumber)} - {string.Format(Core.Resources.LabelsAndPlaceHolders.JoborderLabelText, job.JobNumber)}" : "Dramenia Dispatch";
        }
        private NotificationManager GetNotificationManager()
        {
            return (NotificationManager)GetSystemService(Context.NotificationService);
        }
        
        /// <summary>
        /// Tapping the notification opens MainActivity. ClearTop brings an existing instance
        /// forward, and UpdateCurrent refreshes any existing pending intent with request code 0.
        /// </summary>
        private PendingIntent BuildIntentToShowMainActivity()
        {
            var notificationIntent = new Intent(this, typeof(MainActivity));
            notificationIntent.SetAction("MainActivity");
            notificationIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
            return PendingIntent.GetActivity(this, 0, notificationIntent, PendingIntentFlags.UpdateCurrent);
        }

        private Notification.Action BuildStopServiceAction()
        {
            // The button sends the stop action back to this service, where OnStartCommand calls
            // StopService.
            var stopServiceIntent = new Intent(this, typeof(LocationUpdateService));
            stopServiceIntent.SetAction(Constants.ActionStopService);
            var pendingIntent = PendingIntent.GetService(this, 0, stopServiceIntent, 0);
            return new Notification.Action.Builder(global::Android.Resource.Drawable.IcMediaPause, ButtonTexts.Stop, pendingIntent)
                .Build();
        }
    }
}
