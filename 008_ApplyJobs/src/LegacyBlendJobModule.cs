using System.Diagnostics.CodeAnalysis;
using Apply.Jobs.ApiWrappers;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services;
using Apply.Jobs.Services.Interfaces;
using Prism.Ioc;

namespace Apply.Jobs
{
    /// <summary>
    /// Blend module for the legacy back end; it differs from SolroRiaJobModule only in the wrappers
    /// and services bound below.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class LegacyBlendJobModule : BlendJobModule
    {
        public override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            base.RegisterTypes(containerRegistry);

            // The legacy wrapper is bound to IBlendJobWrapper; only one blend module should load,
            // otherwise the last registration wins.
            containerRegistry.RegisterSingleton<IBlendJobWrapper, LegacyBlendJobWrapper>();
            containerRegistry.RegisterSingleton<IUserLocationWrapper, LegacyUserLocationWrapper>();

            containerRegistry.RegisterSingleton<IUserLocationService, LegacyUserLocationService>();
            containerRegistry.RegisterSingleton<IDispatchPriorityService, LegacyDispatchPriorityService>();
        }
    }
}
