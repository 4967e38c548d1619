/*
 * Shows the signed-in applicator's name and current vehicle, and lets the user either pick another
 * vehicle or continue to the blend jobs screen. Both commands share the base class busy state.
 * Each one returns early while busy, calls BeginBusy before any work and calls EndBusy in finally,
 * so a double tap cannot start two navigations. The vehicle is read live from the application
 * context service rather than stored, and its change notice is raised again each time the page is
 * navigated to, so a choice made on the modal selection view shows up here.
 */
using System;
using System.Threading.Tasks;
using Apply.Authentication.ViewModels.Interfaces;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Entities;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Prism.Modularity;
using Prism.Navigation;

namespace Apply.Authentication.ViewModels
{
    public class ApplicatorVehicleViewModel : BaseViewModel, IApplicatorVehicleViewModel
    {
        private readonly IApplicationContextService _applicationContextService;
        private readonly ILoggingService _loggingService;
        private readonly IDisplayService _displayService;
        private readonly INavigationService _navigationService;
        private readonly IModuleManager _moduleManager;


        public ApplicatorVehicleViewModel(INavigationService navigationService, IDisplayService displayService, ILoggingService loggingService,
                           IApplicationContextService applicationContextService, IModuleManager moduleManager, IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService,moduleManager,analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _moduleManager = moduleManager;

            // Read once at construction and never refreshed, unlike SelectedVehicle, so
            // ApplicatorPermission must already be set by the login flow before this view model is
            // built.
            ApplicatorName = _applicationContextService.ApplicatorPermission.Name;
            
            ContinueCommand = new AsyncRelayCommand(ContinueCommandHandler);
            ChangeVehicleCommand = new AsyncRelayCommand(ChangeVehicleCommandHandler);
        }

        private async Task ChangeVehicleCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                BeginBusy(string.Format(Messages.LoadingMessages, PageTitles.ApplicatorVehicle));
                // The settings module is loaded before the selection view is navigated to by name.
                // An exception from either step is logged and shown as a toast, and EndBusy still
                // runs.
                _moduleManager.LoadModule("Apply.Settings");
                
                await _navigationService.SafeNavigateAsync(@"ApplicatorVehicleSelectionView", useModalNavigation:true , animated:true);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Loads the job modules and replaces the navigation stack with the blend jobs page; the
        /// legacy login path does the same without passing through this page.
        /// </summary>
        private async Task ContinueCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                BeginBusy(Messages.LoadingBlendJob);

                // to get around Prism's limitations: Force load the modules form Login page flow
                PrismHelper.ForceLoadModule(@"Apply.DeliveryJob");
                
                PrismHelper.ForceLoadModule(@"Apply.SolroRiaJob");
                
                // The chat module goes through the module manager here, while the two job modules
                // are forced through PrismHelper.
                _moduleManager.LoadModule("Apply.Chat");

                var navigationParameters = new NavigationParameters
                {
                    {@"NavigationMode", @"New"}
                };

                await _navigationService.SafeNavigateAsync(@"app:///MainMasterDetailView/NavigationPage/BlendJobsView", navigationParameters);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
            finally
            {
                EndBusy();
            }
        }

        public string ApplicatorName { get; }

        /// <summary>
        /// Falls back to VehicleEntity.Default when no vehicle is set, so bindings never receive
        /// null.
        /// </summary>
        public VehicleEntity SelectedVehicle => _applicationContextService.ApplicatorPermission.Vehicle ?? VehicleEntity.Default;

        
        #region Command Properties

        public AsyncRelayCommand ContinueCommand { get; }

        public AsyncRelayCommand ChangeVehicleCommand { get; }

        #endregion

        #region INavigation Methods

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Prism calls this again when the modal selection view closes, so raising the change
            // here refreshes the vehicle shown.
            RaisePropertyChanged(nameof(SelectedVehicle));
        }

        /// <summary>
        /// Empty: no incoming parameter is read, and ApplicatorName is already set in the
        /// constructor.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
        }

        #endregion

    }
}
