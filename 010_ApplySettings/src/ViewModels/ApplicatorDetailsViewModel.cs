/*
 * Shows the applicator's current vehicle and opens the vehicle selection page so it can be
 * changed. SelectedVehicle is read live from the shared application context's ApplicatorPermission
 * rather than stored here. The view is therefore told to re-read it each time this page is
 * reached, which picks up a vehicle chosen on the selection page once that page navigates back.
 */
using Apply.Base;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Entities;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Apply.Settings.ViewModels.Interfaces;
using Prism.Modularity;
using Prism.Navigation;
using System;
using System.Threading.Tasks;

namespace Apply.Settings.ViewModels
{
    public class ApplicatorDetailsViewModel : BaseViewModel, IApplicatorDetailsViewModel
    {
        private readonly IApplicationContextService _applicationContextService;
        private readonly ILoggingService _loggingService;
        private readonly IDisplayService _displayService;
        private readonly INavigationService _navigationService;
        private readonly IModuleManager _moduleManager;

        /// <summary>
        /// Falls back to VehicleEntity.Default when no vehicle is assigned, so bindings always get
        /// a non-null entity.
        /// </summary>
        public VehicleEntity SelectedVehicle =>
            _applicationContextService.ApplicatorPermission.Vehicle ?? VehicleEntity.Default;
        public AsyncRelayCommand ChangeVehicleCommand { get; }

        public ApplicatorDetailsViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IModuleManager moduleManager,
            IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _moduleManager = moduleManager;
            ChangeVehicleCommand = new AsyncRelayCommand(ChangeVehicleCommandHandler);
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Needed because the property has no backing field whose setter would raise its own
            // change notification.
            RaisePropertyChanged("SelectedVehicle");
        }

        public override void Initialize(INavigationParameters parameters)
        {
        }

        private async Task ChangeVehicleCommandHandler()
        {
            // A second tap while a navigation is under way is ignored.
            if (IsBusy)
                return;

            try
            {
                BeginBusy(string.Format(Messages.LoadingMessages, PageTitles.ApplicatorVehicle));
                // The module is loaded before navigating. A failure in either step lands in the
                // catch, where it is logged and shown as a toast, and the finally always clears
                // the busy state.
                _moduleManager.LoadModule("Apply.Settings");
                await _navigationService.SafeNavigateAsync("ApplicatorVehicleSelectionView");
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage());
            }
            finally
            {
                EndBusy();
            }
        }
    }
}
