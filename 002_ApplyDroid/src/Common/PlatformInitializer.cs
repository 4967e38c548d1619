/*
 * Registers the Android implementations of the shared service interfaces with Prism's container as
 * singletons. Each interface then resolves to one shared instance per container.
 */
using Apply.Base.DependencyServices;
using Apply.Droid.DependencyServiceImplementations;
using Prism;
using Prism.Ioc;

namespace Apply.Droid.Common
{
    public class PlatformInitializer : IPlatformInitializer
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Resolving an interface that has no line here fails, so each new platform service
            // needs its own registration.
            containerRegistry.RegisterSingleton<IDeviceInfoService, DeviceInfoService>();
            containerRegistry.RegisterSingleton<IResourceService, ResourceServiceImplementation>();
            containerRegistry.RegisterSingleton<IPlatformDialogService, PlatformDialogServiceImplementation>();
            containerRegistry.RegisterSingleton<IDatabasePlatformService, DatabasePlatformService>();
            containerRegistry.RegisterSingleton<IFirebaseAnalyticsService, FirebaseAnalyticsService>();
            containerRegistry.RegisterSingleton<IAlnozaService, AlnozaService>();
        }
    }
}
