/*
 * Completes BlendJobModule for the SolroRia back end. After the base registrations, it binds the
 * blend job wrapper and the user location wrapper and service to their SolroRia and Sky types. It
 * also adds a dispatch priority wrapper and service; the legacy variant registers that service but
 * has no matching wrapper.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Jobs.ApiWrappers;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services;
using Apply.Jobs.Services.Interfaces;
using Prism.Ioc;

namespace Apply.Jobs
{
    [ExcludeFromCodeCoverage]
    public class SolroRiaJobModule : BlendJobModule
    {
        public override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            base.RegisterTypes(containerRegistry);

            containerRegistry.RegisterSingleton<IBlendJobWrapper, SolroRiaJobWrapper>();
            containerRegistry.RegisterSingleton<IUserLocationWrapper, SkyUserLocationWrapper>();
            containerRegistry.RegisterSingleton<ISkyDispatchPriorityWrapper, SkyDispatchPriorityWrapper>();

            containerRegistry.RegisterSingleton<IUserLocationService, SkyUserLocationService>();
            containerRegistry.RegisterSingleton<IDispatchPriorityService, SkyDispatchPriorityService>();
        }
    }
}
