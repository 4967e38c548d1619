/*
 * Lists vehicles for the current applicator, filters them by search text and saves the chosen one.
 * Initialize fetches the vehicles once into a private master list, which always starts with
 * VehicleEntity.Default, and copies that list into the bound Vehicles collection. The search
 * setter rebuilds Vehicles from the master list on each change. Choosing a vehicle sends its
 * UniqueId to the vehicle service; only on a valid response is it stored on the shared
 * ApplicatorPermission, after which the page navigates back.
 */
using Apply.Base;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Apply.Settings.Services.Interfaces;
using Apply.Settings.ViewModels.Interfaces;
using Prism.Modularity;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Apply.Settings.ViewModels
{
    public class ApplicatorVehicleSelectionViewModel : BaseViewModel, IApplicatorVehicleSelectionViewModel
    {
        private readonly ILoggingService _loggingService;
        private readonly IDisplayService _displayService;
        private readonly IVehicleService _vehicleService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly INavigationService _navigationService;
        private string _vehicleSearchText;
        /// <summary>
        /// Never bound directly. Filters always run against this full list, so deleting characters
        /// from the search brings entries back.
        /// </summary>
        private readonly List<VehicleEntity> _vehicles;

        public string ApplicatorName { get; }
        public string VehicleSearchText
        {
            get => _vehicleSearchText;
            set
            {
                SetProperty(ref _vehicleSearchText, value);
                if (string.IsNullOrWhiteSpace(_vehicleSearchText))
                {
                    // Clearing the search resets the bound list only when it was actually
                    // filtered, which avoids a needless refresh.
                    if (Vehicles.Count != _vehicles.Count)
                        Vehicles.Reset(_vehicles);
                    return;
                }

                // Matching is case-insensitive, and a substring of any one of the three fields is
                // enough. A null field counts as no match through the == true comparison. For
                // example, "tr" keeps a vehicle whose DisplayName is "Truck 2".
                Vehicles.Reset(_vehicles.Where(x =>
                    x.DisplayName?.Contains(_vehicleSearchText, System.StringComparison.InvariantCultureIgnoreCase) == true
                    || x.VehicleId?.Contains(_vehicleSearchText, System.StringComparison.InvariantCultureIgnoreCase) == true
                    || x.Description?.Contains(_vehicleSearchText, System.StringComparison.InvariantCultureIgnoreCase) == true));
            }
        }
        /// <summary>
        /// Matches the applicator's current vehicle by UniqueId and yields null when that vehicle
        /// is not in the currently shown list.
        /// </summary>
        public VehicleEntity SelectedVehicle => Vehicles?.FirstOrDefault(x => x.UniqueId == _applicationContextService.ApplicatorPermission.Vehicle?.UniqueId);
        public ObservableCollectionFast<VehicleEntity> Vehicles { get; } = new ObservableCollectionFast<VehicleEntity>();
        public AsyncRelayCommand<VehicleEntity> SelectedCommand { get; }

        public ApplicatorVehicleSelectionViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IModuleManager moduleManager,
            IVehicleService vehicleService,
            IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _vehicleService = vehicleService;
            ApplicatorName = _applicationContextService.ApplicatorPermission.Name;
            _vehicles = new List<VehicleEntity>();
            SelectedCommand = new AsyncRelayCommand<VehicleEntity>(SelectedCommandHandler);
        }

        private async Task SelectedCommandHandler(VehicleEntity vehicle)
        {
            if (IsBusy || vehicle == null)
                return;

            try
            {
                BeginBusy(Messages.UpdatingVehicle);
                var result = await _vehicleService.UpdateAsync(vehicle.UniqueId);

                // On an invalid response the shared vehicle stays unchanged and the page remains
                // open.
                if (IsServiceResponseValid(result))
                {
                    _applicationContextService.ApplicatorPermission.Vehicle = vehicle;
                    await _navigationService.GoBackAsync();
                }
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

        private async Task FetchVehiclesAsync()
        {
            _vehicles.Clear();
            // Default is added before the fetch, so the list holds at least this entry even when
            // the service response is invalid.
            _vehicles.Add(VehicleEntity.Default);

            var result = await _vehicleService.GetAsync();
            if (IsServiceResponseValid(result))
                _vehicles.AddRange(result.ResponseEntity);
        }

        public override async void Initialize(INavigationParameters parameters)
        {
            // Only a fresh navigation loads data; arriving in any other mode keeps the current
            // list and search as they are.
            if (parameters.GetNavigationMode() != NavigationMode.New)
                return;
            // Because the method is async void, its caller cannot observe an escaping exception,
            // so all of the work sits inside this try.
            try
            {
                BeginBusy(string.Format(Messages.LoadingMessages, LabelsAndPlaceHolders.Vehicles));
                await FetchVehiclesAsync();
                Vehicles.Reset(_vehicles);
                // Raised after Vehicles is filled, since SelectedVehicle searches that collection.
                RaisePropertyChanged(nameof(SelectedVehicle));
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
