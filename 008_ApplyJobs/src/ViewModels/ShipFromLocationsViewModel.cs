/*
 * Lets the user pick a ship-from location for a product and hands the choice back to the page that
 * opened it. Navigation parameters supply the product and a command owned by the caller.
 * InitializeAsync stores the command, fetches the product's locations, keeps those in the
 * product's department category and loads them grouped for display. Selecting a location runs the
 * stored command with it and navigates back.
 */
using System;
using System.Threading.Tasks;
using Prism.Modularity;
using Prism.Navigation;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Helpers;
using Apply.Core.Entities;
using Apply.Core.CustomTypes;
using Apply.Core.Utils;
using Apply.Core.Resources;
using Apply.Jobs.Services.Interfaces;
using Apply.Jobs.ViewModels.Interfaces;
using Apply.Core.Enumerations;
using System.Linq;

namespace Apply.Jobs.ViewModels
{
    public class ShipFromLocationsViewModel : BaseViewModel, IShipFromLocationsViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly IProductService _productService;
        /// <summary>
        /// This command is supplied by the navigating page and is how the selected location reaches
        /// the caller, so a selection depends on InitializeAsync having run first.
        /// </summary>
        private RelayCommand<ShipFromLocationEntity> _locationSelectedReturnCommand;

        public ObservableCollectionFast<Grouping<string, ShipFromLocationEntity>> ShipFromLocationsGrouped { get; } =
            new ObservableCollectionFast<Grouping<string, ShipFromLocationEntity>>();

        public ShipFromLocationsViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            IProductService productService,
            IApplicationContextService applicationContextService,
            IModuleManager moduleManager,
            IAnalyticsService analyticsService)
            : base(
                  navigationService,
                  displayService,
                  loggingService,
                  applicationContextService,
                  moduleManager,
                  analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _productService = productService;
            LocationSelectedCommand = new AsyncRelayCommand<ShipFromLocationEntity>(LocationSelectedCommandHandler);
        }

        public AsyncRelayCommand<ShipFromLocationEntity> LocationSelectedCommand { get; }

        private async Task LocationSelectedCommandHandler(ShipFromLocationEntity selectedLocation)
        {
            // Taps made while busy are dropped, including while the location list is still
            // loading.
            if (IsBusy)
            {
                return;
            }

            try
            {
                // Busy is entered before the null check, so the EndBusy in the finally block
                // always pairs with it, even when no location was passed.
                BeginBusy(Messages.SelectingLocation);

                if (selectedLocation == null)
                {
                    return;
                }

                // The caller's command runs before navigating back, so the selection is delivered
                // even if the navigation then throws and is logged.
                _locationSelectedReturnCommand.Execute(selectedLocation);
                await _navigationService.GoBackAsync();
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(
                    ErrorMessageHelper.ConvertToUserFriendlyMessage(exception),
                    NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        public async Task InitializeAsync(ProductEntityBase product, RelayCommand<ShipFromLocationEntity> locationReturnCommand)
        {
            try
            {
                BeginBusy(Messages.LoadingLocations);

                _locationSelectedReturnCommand = locationReturnCommand;

                // Locations are requested by product id and filtered locally. For a product in
                // department category X, locations in any other category are dropped before
                // ConvertTo builds the groupings.
                var response = await _productService.GetAllAsync(product.Id);
                // An invalid response leaves the current grouped list as it was.
                if (IsServiceResponseValid(response))
                {
                    ShipFromLocationsGrouped.Reset(
                        response.ResponseEntity.Where(x => x.DepartmentCategory == product.DepartmentCategory)
                            .ConvertTo());
                }
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(
                    ErrorMessageHelper.ConvertToUserFriendlyMessage(exception),
                    NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// This method is async void because it overrides a synchronous Initialize. InitializeAsync
        /// catches its own exceptions, so awaiting it here does not let them escape.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            // Only a fresh navigation loads the list; coming back to this page keeps what is
            // already shown.
            if (parameters.GetNavigationMode() != NavigationMode.New)
            {
                return;
            }


            // Callers use one of two command keys, LocationSelectedCommand or
            // UpdateShipFromLocationCommand, together with Product. Both lead to the same load,
            // and the LocationSelectedCommand pair is checked first.
            if (parameters.ContainsKey("Product")
                && parameters.TryGetValue("Product", out ProductEntity product)
                && parameters.ContainsKey("LocationSelectedCommand")
                && parameters.TryGetValue("LocationSelectedCommand", out RelayCommand<ShipFromLocationEntity> locationSelectedCommand))
            {
                await InitializeAsync(product, locationSelectedCommand);

                return;
            }

            if (parameters.ContainsKey("Product")
                && parameters.TryGetValue("Product", out product)
                && parameters.ContainsKey("UpdateShipFromLocationCommand")
                && parameters.TryGetValue("UpdateShipFromLocationCommand", out RelayCommand<ShipFromLocationEntity> updateShipFromLocationCommand))
            {
                await InitializeAsync(product, updateShipFromLocationCommand);
            }
        }
    }
}
