/*
 * Lets the user search products by text, shows the matches as groups, and passes a chosen group on
 * to a detail screen together with the job and a callback command. A new navigation must supply
 * "ReturnProductCommand" and "Job". Initialize(INavigationParameters) reads these two values and
 * forwards them to the public Initialize, which stores the job and the command and records whether
 * the job is a blend. SearchCommand fills both the raw result list and the bound Products
 * collection. ProductSelectedCommand later sends the selected group and the raw list onward.
 */
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Apply.Jobs.Services.Interfaces;
using Apply.Jobs.ViewModels.Interfaces;
using Prism.Modularity;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Apply.Jobs.ViewModels
{
    public class ProductSearchViewModel : BaseViewModel, IProductSearchViewModel
    {
        #region --- Private Members ---
        private readonly INavigationService _navigationService;
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly IProductService _productService;

        private readonly AsyncRelayCommand _goBackCommand;
        /// <summary>
        /// Not readonly because Initialize assigns it after construction, so it stays null until
        /// Initialize runs.
        /// </summary>
        private AsyncRelayCommand<(JobDetailEntity jobDetail, LineItemBaseModel product, LineItemCalculatedBy option)> _returnProductCommand;

        private ProductGroupEntity _selectedProduct;
        /// <summary>
        /// Raw service result from the last search that returned rows, kept next to the mapped
        /// Products so the detail view receives the full product list as well as the groups.
        /// </summary>
        private IEnumerable<ProductEntity> _products;
        #endregion

        public ObservableCollectionFast<ProductGroupEntity> Products { get; } = new ObservableCollectionFast<ProductGroupEntity>();
        public bool IsPresentedAfterNavigation { get; } = true;

        #region --- Constructor ---
        public ProductSearchViewModel(INavigationService navigationService,
                                      IDisplayService displayService,
                                      ILoggingService loggingService,
                                      IProductService productService,
                                      IApplicationContextService applicationContextService,
                                      IModuleManager moduleManager,
                                      IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _productService = productService;

            // Not exposed as a property; it reaches the detail view only through the
            // "GoBackCommand" navigation parameter.
            _goBackCommand = new AsyncRelayCommand(GoBackCommandHandler);
            SearchCommand = new AsyncRelayCommand(SearchCommandHandler);
            ProductSelectedCommand =new AsyncRelayCommand(ProductSelectedCommandHandler);
        }
        #endregion


        private async Task GoBackCommandHandler()
        {
            try
            {
                await _navigationService.SafeGoBackAsync();
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Warning);
            }
        }

        /// <summary>
        /// Builds the parameters for ProductSearchSelectedView from the current state. The keys are
        /// string literals, so renaming one here changes what the receiving view finds under that
        /// key.
        /// </summary>
        private async Task ProductSelectedCommandHandler()
        {
            try
            {
                var navigationParameters = new NavigationParameters
                {
                    { "JobType", IsBlendJob ? JobType.Blend : JobType.Delivery },
                    { "ReturnProductCommand", _returnProductCommand },
                    { "SelectedProduct", SelectedProduct },
                    { "AllProducts", _products },
                    { "Job", _job },
                    {"GoBackCommand", _goBackCommand }
                };
                await _navigationService.SafeNavigateAsync("ProductSearchSelectedView", navigationParameters);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Warning);
            }
        }

        #region --- Search Command - Properties & Methods ---
        private async Task SearchCommandHandler()
        {
            // Ignores the command while a search is running and for blank text, so "  " returns
            // without touching Products or SelectedProduct.
            if (IsBusy || string.IsNullOrWhiteSpace(SearchText))
                return;

            try
            {
                BeginBusy(Messages.SearchingProducts);
                // Clears the selection before the list changes, so a group from an earlier search
                // is not left selected.
                SelectedProduct = null;
                var serviceResponse = await _productService.GetAsync(SearchText);
                // A missing response or a missing ApiResponseEntity shows a generic warning and
                // leaves the current list as it is.
                if (serviceResponse?.ApiResponseEntity is null)
                {
                    _displayService.ShowToastMessage(Messages.NullServiceResponseErrorMessage, NotificationType.Warning);
                    return;
                }

                // Reached on a failure status or on a null or empty payload.
                if (!serviceResponse.ApiResponseEntity.IsSuccessStatusCode || serviceResponse.ResponseEntity is null || !serviceResponse.ResponseEntity.Any())
                {
                    // NotFound, OK or NoContent with no rows all mean the search found nothing, so
                    // the user gets an information toast and the list is emptied. For example, a
                    // 200 reply with an empty array lands here. Any other status, such as 500,
                    // shows the error text built from the response and keeps the previous list.
                    if (serviceResponse.ApiResponseEntity.ResponseCode == HttpStatusCode.NotFound ||
                        serviceResponse.ApiResponseEntity.ResponseCode == HttpStatusCode.OK ||
                        serviceResponse.ApiResponseEntity.ResponseCode == HttpStatusCode.NoContent)
                    {
                        _displayService.ShowToastMessage(Messages.NoSearchResult, NotificationType.Information);
                        Products?.Clear();
                        return;
                    }

                    _displayService.ShowToastMessage(ErrorMessageHelper.ConvertApiResponseEntityToErrorText(serviceResponse.ApiResponseEntity), NotificationType.Warning);
                    return;
                }

                // The raw list is stored first and then mapped into groups. Reset swaps the whole
                // contents of the bound collection in one call.
                _products = serviceResponse.ResponseEntity;
                Products?.Reset(ProductMappingHelper.Convert(_products));
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Warning);
            }
            finally
            {
                // Runs on every exit path, including the early returns and exceptions, so it
                // always pairs with the BeginBusy call above.
                EndBusy();
            }
        }

        public AsyncRelayCommand SearchCommand { get; }

        private string _searchText;
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }
        #endregion


        #region --- ListView.ItemTapped - Properties & Methods ---

        public ProductGroupEntity SelectedProduct
        {
            get => _selectedProduct;
            set => SetProperty(ref _selectedProduct, value);
        }

        public AsyncRelayCommand ProductSelectedCommand { get; }


        /// <summary>
        /// Shared entry point, also called by the navigation override. IsBlendJob is derived only
        /// from jobType, not from the job object's type.
        /// </summary>
        public void Initialize(IJobBaseEntity job, JobType jobType, AsyncRelayCommand<(JobDetailEntity jobDetail, LineItemBaseModel productModel, LineItemCalculatedBy calculatedBy)> returnProductCommand)
        {
            _job = job;
            _returnProductCommand = returnProductCommand;
            IsBlendJob = jobType == JobType.Blend;
        }

        #endregion

        private bool _isBlendJob;
        public bool IsBlendJob { get => _isBlendJob; private set => SetProperty(ref _isBlendJob, value); }

        private IJobBaseEntity _job;
        #region --- Overrides ---
        /// <summary>
        /// Only a New navigation initializes the page. Coming back to it, for example from the
        /// detail view, keeps the existing search results and settings.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            var navigationMode = parameters.GetNavigationMode();
            if (navigationMode != NavigationMode.New)
            {
                return;
            }
            // The typed TryGetValue also fails when the value has a different tuple command type,
            // so a missing value and a wrongly typed value both throw.
            if (!parameters.ContainsKey("ReturnProductCommand") || !parameters.TryGetValue("ReturnProductCommand", out AsyncRelayCommand<(JobDetailEntity jobDetail, LineItemBaseModel product, LineItemCalculatedBy option)> returnProductCommand))
            {
                throw new ArgumentException("ReturnProductCommand parameter is missing.", nameof(parameters));
            }
            // The runtime type of "Job" chooses the job kind. A BlendJobEntity makes this a blend.
            // Otherwise the value must be a DeliveryJobEntity, and any other type or a missing key
            // throws.
            if (parameters.ContainsKey("Job") && parameters.TryGetValue("Job", out BlendJobEntity blendJob))
            {
                Initialize(blendJob, JobType.Blend, returnProductCommand);
                return;
            }
            if (!parameters.ContainsKey("Job") || !parameters.TryGetValue("Job", out DeliveryJobEntity deliveryJob))
            {
                throw new ArgumentException("Job parameter is missing.", nameof(parameters));
            }
            Initialize(deliveryJob, JobType.Delivery, returnProductCommand);

        }
        #endregion
    }
}
