/*
 * Sets up the delivery job feature as a Prism module built on JobsModule. RegisterTypes adds the
 * shared registrations, then the delivery views and the delivery wrapper and services as
 * singletons. OnInitialized later adds an Id index to the delivery job store. Unlike the blend
 * modules, this class is concrete and registers no notification handler, weather, chat, location
 * tracking or review conditions screen.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Apply.Base.Services.Interfaces;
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
    public class DeliveryJobModule : JobsModule
    {
        /// <summary>
        /// Prism runs this after every RegisterTypes call, and the base version is empty.
        /// </summary>
        public override void OnInitialized(IContainerProvider containerProvider)
        {
            base.OnInitialized(containerProvider);

            EnsureIndex(containerProvider.Resolve<IRepository<DeliveryJobEntity>>());
        }

        /// <summary>
        /// Adds a single index on Id, whereas the blend job store gets two.
        /// </summary>
        private static void EnsureIndex(IRepository<DeliveryJobEntity> repository)
        {
            repository.EnsureIndex(x => x.Id);
        }

        /// <summary>
        /// Calling the base first puts the shared product, geolocation, map and location bindings
        /// in place before the delivery ones.
        /// </summary>
        public override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            base.RegisterTypes(containerRegistry);
            RegisterViews(containerRegistry);

            containerRegistry.RegisterSingleton<IDeliveryJobWrapper, DeliveryJobWrapper>();
            containerRegistry.RegisterSingleton<ICustomerWrapper, CustomerWrapper>();

            containerRegistry.RegisterSingleton<IDeliveryJobService, DeliveryJobService>();
            containerRegistry.RegisterSingleton<IConditionsService, ConditionsService>();
            containerRegistry.RegisterSingleton<ICustomerService, CustomerService>();
            containerRegistry.RegisterSingleton<IProductService, ProductService>();
        }

        private static void RegisterViews(IContainerRegistry containerRegistry)
        {
            // The key string is the same as the type name that nameof produces for the other
            // screens.
            containerRegistry.RegisterForNavigationOnIdiom<DeliveryJobsView, DeliveryJobsViewModel>("DeliveryJobsView");

            containerRegistry.RegisterForNavigation<DeliveryJobOverviewView, DeliveryJobOverviewViewModel>(nameof(DeliveryJobOverviewView));
            // This is the same product search registration the blend module makes, with its own
            // phone view.
            containerRegistry.RegisterForNavigationOnIdiom<ProductSearchView, ProductSearchViewModel>("ProductSearchView", phoneView: typeof(Views.Phone.ProductSearchPhoneView));
            containerRegistry.RegisterForNavigation<ProductSearchSelectedView, ProductSearchSelectedViewModel>(nameof(ProductSearchSelectedView));
            containerRegistry.RegisterForNavigation<ShipFromLocationsView, ShipFromLocationsViewModel>(nameof(ShipFromLocationsView));
            containerRegistry.RegisterForNavigation<SignatureCaptureView, SignatureCaptureViewModel>(nameof(SignatureCaptureView));
        }
    }
}
