/*
 * Sets up the module's dependency registrations in the Prism container. Wrappers and services are
 * registered as singletons, two navigation page types are registered for navigation, and the
 * plugin objects are registered as fixed instances. The static Barrel settings are applied just
 * before Barrel.Current is registered, so that instance is created with the application id and key
 * already in place.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using Apply.Base.ApiWrappers;
using Apply.Base.ApiWrappers.Interfaces;
using Apply.Base.CustomRenderer;
using Apply.Base.Services;
using Apply.Base.Services.Interfaces;
using Acr.UserDialogs;
using MonkeyCache;
using Plugin.Connectivity.Abstractions;
using Plugin.ExternalMaps;
using Plugin.ExternalMaps.Abstractions;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.Settings.Abstractions;
using Prism.Ioc;
using Prism.Modularity;
using Xamarin.Forms;
using Plugin.Settings;
using Plugin.FirebasePushNotification;

using MonkeyCache.LiteDB;
using Plugin.Connectivity;
using MQTTnet.Diagnostics.Logger;
using MQTTnet;
using MQTTnet.Implementations;
using MQTTnet.Adapter;

namespace Apply.Base
{
    [ExcludeFromCodeCoverage]
    public partial class BaseModule : IModule
    {
        /// <summary>
        /// Left empty. Prism calls this after the module's types are registered, so no extra setup
        /// runs at that point.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {

        }

        /// <summary>
        /// Assigns static settings on MonkeyCache's Barrel, so every caller in the process sees
        /// them. They must be set before Barrel.Current is first read, because the LiteDB-backed
        /// barrel is created from them.
        /// </summary>
        private static void SetupBarrel()
        {
            Barrel.ApplicationId = "cybetia_apply";
            Barrel.EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
        }
        /// <summary>
        /// Registered as singletons, so every resolve returns the same wrapper instance for the
        /// life of the container.
        /// </summary>
        private static void RegisterWrappers(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<ICredentialWrapper, CredentialWrapper>();
            containerRegistry.RegisterSingleton<IUserWrapper, UserWrapper>();
        }

        /// <summary>
        /// Every service here is a singleton, so any state a service holds is shared by all the
        /// code that resolves it.
        /// </summary>
        private static void RegisterServices(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IAnalyticsService, AnalyticsService>();
            containerRegistry.RegisterSingleton<IApplicationContextService, ApplicationContextService>();
            containerRegistry.RegisterSingleton<IApplicationLifeCycleEventService, ApplicationLifeCycleEventService>();
            containerRegistry.RegisterSingleton<IBlendJobContext, BlendJobContext>();
            containerRegistry.RegisterSingleton<ICredentialService, CredentialService>();
            containerRegistry.RegisterSingleton<IDatabaseContext, DatabaseContext>();
            containerRegistry.RegisterSingleton<IDateTimeProvider, DateTimeProvider>();
            containerRegistry.RegisterSingleton<IDisplayService, DisplayService>();
            containerRegistry.RegisterSingleton<IDownloadService, DownloadService>();
            containerRegistry.RegisterSingleton<IErrorLogger, ErrorLogger>();
            containerRegistry.RegisterSingleton<IFileService, FileService>();
            containerRegistry.RegisterSingleton<IHttpService, HttpService>();
            containerRegistry.RegisterSingleton<ILauncherService, LauncherService>();
            containerRegistry.RegisterSingleton<ILiteDbFactory, LiteDbFactory>();
            containerRegistry.RegisterSingleton<ILoggingService, LoggingService>();
            // Registered under its concrete type, so consumers must request the MqttClientFactory
            // class itself rather than an interface.
            containerRegistry.RegisterSingleton<MqttClientFactory, MqttClientFactory>();
            // The null logger discards MQTTnet's internal diagnostic output.
            containerRegistry.RegisterSingleton<IMqttNetLogger, MqttNetNullLogger>();
            // The adapter factory opens a WebSocket channel for clients whose options name a
            // WebSocket server, as the real-time client's do, rather than a plain TCP one.
            containerRegistry.RegisterSingleton<IMqttClientAdapterFactory, MqttClientAdapterFactory>();
            containerRegistry.RegisterSingleton<IPageUtilityService, PageUtilityService>();
            containerRegistry.RegisterSingleton<IPermissionService, PermissionService>();
            containerRegistry.RegisterSingleton<IRealTimeCommunicationService, RealTimeCommunicationService>();
            // An open-generic mapping. Any closed IRepository<T> resolves to Repository<T>, with a
            // separate singleton for each T (IRepository<A> and IRepository<B> get different
            // instances).
            containerRegistry.RegisterSingleton(typeof(IRepository<>), typeof(Repository<>));
            containerRegistry.RegisterSingleton<IUserService, UserService>();
        }

        private static void RegisterViews(IContainerRegistry containerRegistry)
        {
            // Registered under the key "CustomNavigationPage", so navigation paths must use that
            // key rather than the class name.
            containerRegistry.RegisterForNavigation<DrameniaNavigationPage>("CustomNavigationPage");
            // With no key given, this page is reachable by its own type name.
            containerRegistry.RegisterForNavigation<NavigationPage>();
        }

        /// <summary>
        /// RegisterInstance hands the container objects that already exist, so it returns those
        /// exact objects and never constructs its own.
        /// </summary>
        private static void RegisterPlugins(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance<ISettings>(CrossSettings.Current);
            containerRegistry.RegisterInstance<IPermissions>(CrossPermissions.Current);
            containerRegistry.RegisterInstance<IExternalMaps>(CrossExternalMaps.Current);
            containerRegistry.RegisterInstance<IGeolocator>(CrossGeolocator.Current);
            containerRegistry.RegisterInstance<IUserDialogs>(UserDialogs.Instance);
            containerRegistry.RegisterInstance<IConnectivity>(CrossConnectivity.Current);
            containerRegistry.RegisterInstance<IFirebasePushNotification>(CrossFirebasePushNotification.Current);

            // Must run before Barrel.Current on the next line is read, so the instance picks up
            // the application id and encryption key.
            SetupBarrel();
            containerRegistry.RegisterInstance<IBarrel>(Barrel.Current);
        }
    }
}
