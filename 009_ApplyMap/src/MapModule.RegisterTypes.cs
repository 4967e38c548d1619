/*
 * Registers the map module with the Prism container. Each page is paired with its view model under
 * a navigation key equal to its class name. Each API wrapper and service interface is bound to one
 * shared instance.
 */
using Apply.Map.ApiWrappers;
using Apply.Map.ApiWrappers.Interfaces;
using Apply.Map.Services;
using Apply.Map.Services.Interfaces;
using Apply.Map.ViewModels;
using Apply.Map.Views;
using Prism.Ioc;

namespace Apply.Map
{
    public partial class MapModule
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // The key comes from nameof, so navigating to "MapView" builds MapView with
            // MapViewModel. Renaming a view class changes its key.
            containerRegistry.RegisterForNavigation<MapView, MapViewModel>(nameof(MapView));
            containerRegistry.RegisterForNavigation<RouteOverviewView, RouteOverviewViewModel>(nameof(RouteOverviewView));
            containerRegistry.RegisterForNavigation<JobDetailView, JobDetailViewModel>(nameof(JobDetailView));
            containerRegistry.RegisterForNavigation<JobsSelectionView, JobsSelectionViewModel>(nameof(JobsSelectionView));
            containerRegistry.RegisterForNavigation<DriftWatchInfoView, DriftWatchInfoViewModel>(nameof(DriftWatchInfoView));

            // Singletons: one instance per container for the app's lifetime, shared by every
            // resolver.
            containerRegistry.RegisterSingleton<IApplicatorLocationWrapper, ApplicatorLocationWrapper>();
            containerRegistry.RegisterSingleton<IApplicatorWrapper, ApplicatorWrapper>();
            containerRegistry.RegisterSingleton<ICropChemistryLocationWrapper, CropChemistryLocationWrapper>();
            containerRegistry.RegisterSingleton<ICropChemistryWrapper, CropChemistryWrapper>();
            containerRegistry.RegisterSingleton<IDriftWatchWrapper, DriftWatchWrapper>();

            // Services are shared as well, so any state they keep is seen by every view model that
            // resolves them.
            containerRegistry.RegisterSingleton<IApplicatorLocationService, ApplicatorLocationService>();
            containerRegistry.RegisterSingleton<IApplicatorService, ApplicatorService>();
            containerRegistry.RegisterSingleton<ICropChemistryLocationService, CropChemistryLocationService>();
            containerRegistry.RegisterSingleton<ICropChemistryService, CropChemistryService>();
            containerRegistry.RegisterSingleton<IDriftWatchService, DriftWatchService>();
        }
    }
}
