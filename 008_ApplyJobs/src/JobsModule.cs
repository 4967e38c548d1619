/*
 * Holds the registrations that every job module here shares. RegisterTypes binds the product,
 * geolocation, external map and location wrappers and services as singletons. OnInitialized does
 * nothing, so the derived modules override both methods and call the base first.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Jobs.ApiWrappers;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services;
using Apply.Jobs.Services.Interfaces;
using Prism.Ioc;
using Prism.Modularity;

namespace Apply.Jobs
{
    [ExcludeFromCodeCoverage]
    public abstract class JobsModule : IModule
    {
        public virtual void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public virtual void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IProductWrapper, ProductWrapper>();
            containerRegistry.RegisterSingleton<IGeoLocationWrapper, GeoLocationWrapper>();
            containerRegistry.RegisterSingleton<IExternalMapService, ExternalMapService>();
            containerRegistry.RegisterSingleton<ILocationService, LocationService>();
            containerRegistry.RegisterSingleton<IGeoLocationService, GeoLocationService>();
        }
    }
}
