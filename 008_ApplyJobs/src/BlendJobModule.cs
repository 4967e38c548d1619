/*
 * Sets up the blend job feature as a Prism module. RegisterTypes first adds the shared
 * registrations from JobsModule, then the blend views, and then the wrappers and services as
 * singletons. OnInitialized runs later: it resolves the notification handler and adds indexes to
 * the job store. The class is abstract and binds no job wrapper, user location or dispatch
 * priority types; the subclasses shown supply those after calling this RegisterTypes.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Base.Services.Interfaces;
using Apply.Chat.Base.ApiWrappers;
using Apply.Chat.Base.ApiWrappers.Interfaces;
using Apply.Chat.Base.Services;
using Apply.Chat.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Jobs.ApiWrappers;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services;
using Apply.Jobs.Services.Interfaces;
using Apply.Jobs.ViewModels;
using Apply.Jobs.Views;
using Prism.Ioc;

namespace Apply.Jobs
{
    [ExcludeFromCodeCoverage]
    public abstract class BlendJobModule : JobsModule
    {
        /// <summary>
        /// Prism calls this after RegisterTypes, so the singletons registered below can already be
        /// resolved here.
        /// </summary>
        public override void OnInitialized(IContainerProvider containerProvider)
        {
            base.OnInitialized(containerProvider);

            // The result is discarded on purpose: resolving the singleton creates it now, at
            // module start, instead of on its first use elsewhere.
            containerProvider.Resolve<IBlendJobNotificationHandlerService>();
            // Indexes go on the SolroRiaJobEntity store in both legacy and newer blend variants,
            // since this runs for every subclass.
            EnsureIndex(containerProvider.Resolve<IRepository<SolroRiaJobEntity>>());
        }

        /// <summary>
        /// Adds two indexes to the store resolved in OnInitialized, one for TicketNumber and then
        /// one for UniqueId.
        /// </summary>
        private static void EnsureIndex(IRepository<SolroRiaJobEntity> repository)
        {
            repository.EnsureIndex(x => x.TicketNumber);
            repository.EnsureIndex(x => x.UniqueId);
        }

        /// <summary>
        /// The shared base bindings come first, then the views, then these singletons; subclasses
        /// add their back-end bindings after this returns.
        /// </summary>
        public override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            base.RegisterTypes(containerRegistry);
            RegisterViews(containerRegistry);

            // Wrappers are registered before services, and nothing between them depends on that
            // order.
            containerRegistry.RegisterSingleton<IJobAssignmentWrapper, JobAssignmentWrapper>();
            containerRegistry.RegisterSingleton<IWeatherWrapper, WeatherWrapper>();
            containerRegistry.RegisterSingleton<ICustomerWrapper, CustomerWrapper>();
            containerRegistry.RegisterSingleton<IChatThreadBaseWrapper, ChatThreadBaseWrapper>();

            containerRegistry.RegisterSingleton<IBlendJobNotificationHandlerService, BlendJobNotificationHandlerService>();
            containerRegistry.RegisterSingleton<IJobAssignmentService, JobAssignmentService>();
            containerRegistry.RegisterSingleton<IBlendJobService, BlendJobService>();
            containerRegistry.RegisterSingleton<IConditionsService, ConditionsService>();
            containerRegistry.RegisterSingleton<ICustomerService, CustomerService>();
            containerRegistry.RegisterSingleton<IProductService, ProductService>();
            containerRegistry.RegisterSingleton<IWeatherService, WeatherService>();
            containerRegistry.RegisterSingleton<IChatThreadBaseService, ChatThreadBaseService>();
            containerRegistry.RegisterSingleton<ILocationTrackingService, LocationTrackingService>();
        }

        private static void RegisterViews(IContainerRegistry containerRegistry)
        {
            // The list screen uses an idiom-aware registration with no phone view passed, and only
            // ProductSearchView supplies a separate phone view; the other screens are registered
            // once, under their type names.
            containerRegistry.RegisterForNavigationOnIdiom<BlendJobsView, BlendJobsViewModel>("BlendJobsView");

            containerRegistry.RegisterForNavigation<BlendJobOverviewView, BlendJobOverviewViewModel>(nameof(BlendJobOverviewView));
            containerRegistry.RegisterForNavigationOnIdiom<ProductSearchView, ProductSearchViewModel>("ProductSearchView", phoneView: typeof(Views.Phone.ProductSearchPhoneView));
            containerRegistry.RegisterForNavigation<ProductSearchSelectedView, ProductSearchSelectedViewModel>(nameof(ProductSearchSelectedView));
            containerRegistry.RegisterForNavigation<ReviewConditionsView, ReviewConditionsViewModel>(nameof(ReviewConditionsView));
            containerRegistry.RegisterForNavigation<ShipFromLocationsView, ShipFromLocationsViewModel>(nameof(ShipFromLocationsView));
            containerRegistry.RegisterForNavigation<SignatureCaptureView, SignatureCaptureViewModel>(nameof(SignatureCaptureView));
        }
    }
}
