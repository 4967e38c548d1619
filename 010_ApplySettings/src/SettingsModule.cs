/*
 * Registers the settings feature with the Prism container. The inherited authentication
 * registrations run first, then six pages are mapped to their view models under string navigation
 * keys, and the vehicle wrapper and vehicle service are added as singletons.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Authentication;
using Apply.Settings.ApiWrappers;
using Apply.Settings.ApiWrappers.Interfaces;
using Apply.Settings.Services;
using Apply.Settings.Services.Interfaces;
using Apply.Settings.ViewModels;
using Apply.Settings.Views;
using Apply.Settings.Views.Phone;
using Prism.Ioc;

namespace Apply.Settings
{
    [ExcludeFromCodeCoverage]
    public class SettingsModule : AuthenticationBaseModule
    {
        public override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            base.RegisterTypes(containerRegistry);

            RegisterViews(containerRegistry);

            // As singletons, each interface resolves to one shared instance for the container's
            // lifetime, so any state they hold is shared across pages.
            containerRegistry.RegisterSingleton<IVehicleWrapper, VehicleWrapper>();
            containerRegistry.RegisterSingleton<IVehicleService, VehicleService>();
        }

        private static void RegisterViews(IContainerRegistry containerRegistry)
        {
            // Navigation requests must use these exact key strings, which here match the view
            // class names.
            containerRegistry.RegisterForNavigation<JobDefaultsView, JobDefaultsViewModel>("JobDefaultsView");
            containerRegistry.RegisterForNavigation<ConditionsView, ConditionsViewModel>("ConditionsView");
            // On phone idiom, SettingsPhoneView is shown in place of SettingsView, still bound to
            // SettingsViewModel.
            containerRegistry.RegisterForNavigationOnIdiom<SettingsView, SettingsViewModel>("SettingsView", phoneView: typeof(SettingsPhoneView));
            containerRegistry.RegisterForNavigation<CustomizeConditionsView, CustomizeConditionsViewModel>("CustomizeConditionsView");
            containerRegistry.RegisterForNavigation<ApplicatorDetailsView, ApplicatorDetailsViewModel>("ApplicatorDetailsView");
            containerRegistry.RegisterForNavigation<ApplicatorVehicleSelectionView, ApplicatorVehicleSelectionViewModel>("ApplicatorVehicleSelectionView");
        }
    }
}
