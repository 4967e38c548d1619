/*
 * Screen model for configuring one selected product before it is added to a blend or delivery job.
 * Navigation parameters feed the typed Initialize, which stores the caller's product list and its
 * return and back commands, and seeds the ship-from location from the job's parent ticket. The
 * quantity and rate prompts validate input. For blend jobs they rebuild a single
 * BlendLineItemModel that the blend job service recalculates; delivery jobs only need a quantity
 * above zero. AddCommand hands a tuple of job detail, line item and calculation mode to the
 * caller's return command, then navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Resources;
using Apply.Jobs.Services.Interfaces;
using JetBrains.Annotations;
using Prism.Events;
using Prism.Navigation;
using Apply.Jobs.ViewModels.Interfaces;
using Apply.Core.Utils;
using Prism.Modularity;
using Prism.Services;
using Xamarin.Forms;

namespace Apply.Jobs.ViewModels
{
    [UsedImplicitly]
    public class ProductSearchSelectedViewModel : BaseViewModel, IProductSearchSelectedViewModel
    {
        #region Private Fields

        private readonly INavigationService     _navigationService;
        private readonly IDisplayService        _displayService;
        private readonly ILoggingService        _loggingService;
        private readonly IBlendJobService       _blendJobService;
        private readonly IDeviceService         _deviceService;

        /// <summary>
        /// Supplied by the caller in Initialize. AddCommandHandler executes it with the finished
        /// line, so storing the product is left to the caller.
        /// </summary>
        private AsyncRelayCommand<(JobDetailEntity, LineItemBaseModel, LineItemCalculatedBy)> _returnProductCommand;
        /// <summary>
        /// Caller-supplied back action, executed after the return command on both the tablet and
        /// the non-tablet path.
        /// </summary>
        private AsyncRelayCommand _goBackCommand;

        private ProductGroupEntity      _selectedProduct;
        private double                  _ratePerQuantityUnit;
        private double                  _quantity;
        private bool                    _addProductButtonEnabled;
        private readonly RelayCommand<ShipFromLocationEntity> _locationSelectedCommand;
        private double                  _jobAcres;
        /// <summary>
        /// Built by the quantity or rate prompt for blend jobs, then replaced by the line the
        /// service calculates. It is null until one of those prompts runs. Add stays disabled until
        /// a recalculation succeeds, so AddCommandHandler only reaches it after it has been set.
        /// </summary>
        private BlendLineItemModel      _blendLineItem;
        /// <summary>
        /// Copied from the job in Initialize and stamped on every rebuilt blend line.
        /// </summary>
        private int _ticketNumber;
        private ShipFromLocationEntity  _selectedLocation;
        /// <summary>
        /// Records which field the user last entered for a blend recalculation and is returned to
        /// the caller with the line. It is assigned only on the blend path.
        /// </summary>
        private LineItemCalculatedBy    _calculatedBy;
        private bool                    _isBlendJob;

        #endregion

        #region Constructors

        public ProductSearchSelectedViewModel(INavigationService navigationService,
                                              IDisplayService displayService,
                                              ILoggingService loggingService,
                                              IApplicationContextService applicationContextService,
                                              IModuleManager moduleManager,
                                              IBlendJobService blendJobService,
                                              IDeviceService deviceService,
                                              IAnalyticsService analyticsService) : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _navigationService       = navigationService;
            _displayService          = displayService;
            _loggingService          = loggingService;
            _blendJobService         = blendJobService;
            _deviceService           = deviceService;

            AddCommand                  = new AsyncRelayCommand(AddCommandHandler);
            CancelCommand               = new AsyncRelayCommand(CancelCommandHandler);
            ShipFromLocationCommand     = new AsyncRelayCommand(ShipFromLocationCommandHandler);
            SetRatePerQuantityCommand   = new AsyncRelayCommand(SetRatePerQuantityCommandHandler);
            SetQuantityCommand          = new AsyncRelayCommand(SetQuantityCommandHandler);
            _locationSelectedCommand    = new RelayCommand<ShipFromLocationEntity>(LocationReturnHandler);
        }

        #endregion

        #region Public Properties

        public double JobAcres
        {
            get => _jobAcres;
            set => SetProperty(ref _jobAcres, value);
        }

        public bool AddProductButtonEnabled
        {
            get => _addProductButtonEnabled;
            set => SetProperty(ref _addProductButtonEnabled, value);
        }

        public double Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }


        public double RatePerQuantityUnit
        {
            get => _ratePerQuantityUnit;
            set => SetProperty(ref _ratePerQuantityUnit, value);
        }

        public ShipFromLocationEntity SelectedLocation
        {
            get => _selectedLocation;
            set => SetProperty(ref _selectedLocation, value);
        }

        public ProductGroupEntity SelectedProduct
        {
            get => _selectedProduct;
            set
            {
                _selectedProduct = value;
                // Writes DepartmentId onto the passed entity's Product, taken from the _products
                // entry whose LocationId matches SelectedLocation and whose Product.ProductId
                // matches. With no match it becomes null. PropertyChanged is raised on every
                // assignment, even of the same value, so reassigning reruns this lookup.
                if (_selectedProduct != null)
                {
                    _selectedProduct.Product.DepartmentId = _products?.FirstOrDefault(p => p.LocationId == SelectedLocation?.Id && p.Product.ProductId == _selectedProduct.Product.Id)?.DepartmentId;
                }
                RaisePropertyChanged(nameof(SelectedProduct));
            }
        }

        public bool IsBlendJob
        {
            get => _isBlendJob;
            private set => SetProperty(ref _isBlendJob, value);
        }

        #endregion

        #region Commands

        public AsyncRelayCommand AddCommand { get; }
        public AsyncRelayCommand CancelCommand { get; }
        public AsyncRelayCommand ShipFromLocationCommand { get; }
        public AsyncRelayCommand SetRatePerQuantityCommand { get; }
        public AsyncRelayCommand SetQuantityCommand { get; }

        private async Task ShipFromLocationCommandHandler()
        {
            // Ignored while busy or with no product, since both the product parameter and the
            // title read SelectedProduct.Product.
            if (IsBusy || SelectedProduct == null)
            {
                return;
            }

            try
            {
                // The location picker receives _locationSelectedCommand, and executing it sets
                // SelectedLocation through LocationReturnHandler. Neither step recalculates the
                // line or re-resolves DepartmentId.
                var parameters = new NavigationParameters
                {
                    { "Product", SelectedProduct.Product },
                    { "LocationSelectedCommand", _locationSelectedCommand },
                    { "Title", string.Format( PageTitles.AvailableSellFromLocation, SelectedProduct.Product.Name) }
                };

                await _navigationService.SafeNavigateAsync("ShipFromLocationsView", parameters);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex));
            }
        }

        private async Task SetQuantityCommandHandler()
        {
                // The unit shown follows the job type: the blending unit for blend jobs, the
                // inventory unit otherwise. A cancelled or empty reply leaves Quantity unchanged.
                var response = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.Quanity,
                string.Empty,
                IsBlendJob ? SelectedProduct?.Product.BlendingUnit : SelectedProduct?.Product.InventoryUnit,
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText,
                InputType.Number);
                if (response?.IsSuccess != true || string.IsNullOrEmpty(response.Value))
                {
                    return;
                }

                // A null parse result ends the handler silently. Negative values get a warning
                // toast, while zero is accepted.
                var newValue = response.Value.StringToDoubleSafe();
                if (newValue == null)
                {
                    return;
                }

                if (!newValue.Value.NumberGreaterThanOrEqualToMinimum(0))
                {
                    _displayService.ShowToastMessage(Messages.NegativeQuantityMessage, NotificationType.Warning);
                    return;
                }

                Quantity = newValue.Value;

                var productDetails = GetSelectedProductDetails();
                // For blend jobs the line is rebuilt with only BlendedAmount set, dropping any
                // earlier rate, and is recalculated by Total so the service derives the rate. For
                // example, entering 50 sends a line with BlendedAmount 50 and mode Total; the
                // returned BlendedAmount and RatePerQuantityUnit then overwrite both fields.
                if (IsBlendJob && productDetails != null)
                {
                    _blendLineItem = new BlendLineItemModel
                    {
                        Product              = productDetails.Product,
                        BlendedAmount        = Quantity,
                        TicketNumber = _ticketNumber
                    };
                }

                await RecalculateLineItemsAsync(LineItemCalculatedBy.Total);
        }

        private async Task SetRatePerQuantityCommandHandler()
        {
            var response = await _displayService.PromptAsync(
                LabelsAndPlaceHolders.RatePerQuantityUnit,
                string.Empty,
                SelectedProduct?.Product.RatingUnit + $@"/{LabelsAndPlaceHolders.AcreText}",
                LabelsAndPlaceHolders.SubmitText,
                LabelsAndPlaceHolders.CancelText,
                InputType.Number);
            // Unlike the quantity prompt, all work here sits inside the success check, so a
            // cancelled or empty reply simply falls through with no change.
            if (response?.IsSuccess == true && !string.IsNullOrEmpty(response.Value))
            {
                var newValue = response.Value.StringToDoubleSafe();
                if (newValue == null)
                {
                    return;
                }

                if (!newValue.Value.NumberGreaterThanOrEqualToMinimum(0))
                {
                    _displayService.ShowToastMessage(string.Format(Messages.NegativeNumberFormat, LabelsAndPlaceHolders.RatePerAcre), NotificationType.Warning);
                    return;
                }

                RatePerQuantityUnit = newValue.Value;

                var productDetails = GetSelectedProductDetails();
                // Mirrors the quantity path: the rebuilt blend line carries only the rate, and
                // recalculating by RatePerQuantityUnit lets the service fill in the blended
                // amount.
                if (IsBlendJob && productDetails != null)
                {
                    _blendLineItem = new BlendLineItemModel
                    {
                        Product              = productDetails.Product,
                        RatePerQuantityUnit  = RatePerQuantityUnit,
                        TicketNumber = _ticketNumber
                    };
                }

                await RecalculateLineItemsAsync(LineItemCalculatedBy.RatePerQuantityUnit);
            }
        }

        private async Task AddCommandHandler()
        {
            // The enabled flag is checked again here, so executing the command while it is false
            // or while busy does nothing.
            if(IsBusy || !AddProductButtonEnabled)
            {
                return;
            }

            try
            { 
                // GetSelectedProductDetails clears SelectedLocation when the product has no entry
                // at the current location, and the null check below then catches that case.
                var productDetails = GetSelectedProductDetails();
                if (productDetails == null)
                {
                    return;
                }

                // With no location, the user gets an error toast and is sent to the location
                // picker instead of adding.
                if (SelectedLocation == null)
				{
                    _displayService.ShowToastMessage(Messages.ProductNotAvailableAtLocation, NotificationType.Error);
                    await ShipFromLocationCommandHandler();
                    return;
				}

                BeginBusy(Messages.AddingProduct);
                // Product and ship-from location are stamped again onto the calculated blend line,
                // because the service's copy replaced the one the prompts built.
                if (IsBlendJob)
                {
                    _blendLineItem.Product = productDetails.Product;
                    _blendLineItem.ShipFromLocationId = _selectedLocation.Id;
                }
                await _returnProductCommand.ExecuteAsync(GetReturnValue(productDetails));
                
                // On tablets only the caller's back command runs. On other idioms this page is
                // popped first, then the caller's back command runs.
                if (_deviceService.Idiom == TargetIdiom.Tablet)
                {
                    await _goBackCommand.ExecuteAsync(null);
                    return;
                }

                await PrismExtensions.GoBackAsync(_navigationService, null, null, false);
                await _goBackCommand.ExecuteAsync(null);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex));
            }
            finally
            {
                EndBusy();
            }
        }

        private async Task CancelCommandHandler()
        {
            await _navigationService.GoBackAsync();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Delivery lines need no server work: Add is enabled only for a quantity above zero, so
        /// entering 0 keeps it disabled. Blend lines keep Add disabled while the service
        /// recalculates.
        /// </summary>
        private async Task RecalculateLineItemsAsync(LineItemCalculatedBy calculatedBy)
        {
            try
            {
                if (!IsBlendJob)
                {
                    AddProductButtonEnabled = Quantity > 0;
                    return;
                }

                BeginBusy(Messages.RecalculatingProducts);

                // Stored before the call, so the return tuple reports the mode of the latest
                // attempt even when that call fails.
                _calculatedBy = calculatedBy;
                AddProductButtonEnabled = false;
                var response = await _blendJobService.GetCalculatedLineItemsAsync(new List<BlendLineItemModel> { _blendLineItem }, JobAcres, calculatedBy);

                if (IsServiceResponseValid(response))
                {
                    // An empty or invalid response leaves Quantity and Rate as typed and Add
                    // disabled, so the user cannot add an uncalculated blend line.
                    if (response.ResponseEntity?.Count > 0)
                    {
                        _blendLineItem = response.ResponseEntity[0];
                        Quantity = _blendLineItem.BlendedAmount;
                        RatePerQuantityUnit = _blendLineItem.RatePerQuantityUnit;
                        AddProductButtonEnabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex));
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Blend returns carry the rate and the service-calculated blend line. Delivery returns
        /// carry no rate and a new DeliveryLineItemModel with the location and product names. Both
        /// read SelectedLocation.Id, which AddCommandHandler has checked is set.
        /// </summary>
        private (JobDetailEntity, LineItemBaseModel, LineItemCalculatedBy) GetReturnValue(ProductEntity productDetails)
        {
            if (IsBlendJob)
            {
                return (new JobDetailEntity
                {
                    Product = productDetails,
                    Quantity = Quantity,
                    RatePerQuantityUnit = RatePerQuantityUnit,
                    ShipFromLocationId = SelectedLocation.Id,
                    JobAcres = JobAcres,
                    JobType = JobType.Blend,
                    IsModified = true
                }, _blendLineItem, _calculatedBy);
            }
            else
            {
                return (new JobDetailEntity
                {
                    Product = productDetails,
                    Quantity = Quantity,
                    ShipFromLocationId = SelectedLocation.Id,
                    JobAcres = JobAcres,
                    JobType = JobType.Delivery,
                    IsModified = true
                }, new DeliveryLineItemModel
                {
                    Product                    = productDetails.Product,
                    Quantity                   = Quantity,
                    ShipFromLocationId         = SelectedLocation.Id,
                    ShipFromLocationDescription = SelectedLocation.Name,
                    ProductDescription          = productDetails.Name
                }, _calculatedBy);
            }
        }

        private ProductEntity GetSelectedProductDetails()
        {
            // Keeps every _products entry whose Id equals the selected product's Id, then lets
            // GetProductDetails choose the one at SelectedLocation.
            var selectedProduct = _products.Where( product => product.Id == SelectedProduct?.Product.Id).ToList();
            return GetProductDetails(selectedProduct);
        }

        private ProductEntity GetProductDetails(IReadOnlyList<ProductEntity> products)
        {
            // When no entry matches SelectedLocation, the location is cleared and the first entry
            // is returned as a fallback. Null is returned only for a null or empty list. For
            // example, entries at locations 3 and 7 with SelectedLocation 5 clear the location and
            // return the location-3 entry.
            var productDetails = products?.FirstOrDefault(x => x.LocationId == SelectedLocation?.Id);
            if (productDetails == null)
            {
                SelectedLocation = null;
            }    

            if (productDetails == null)
            {
                if (products == null || products.Count == 0)
                {
                    return null;
                }
                
                productDetails = products[0];
            }

            return productDetails;
        }

        private void LocationReturnHandler(ShipFromLocationEntity shipFromLocation)
        {
            // Target of _locationSelectedCommand; it only sets SelectedLocation.
            SelectedLocation = shipFromLocation;
        }

        public void Initialize(IJobBaseEntity job, JobType jobType, AsyncRelayCommand<(JobDetailEntity, LineItemBaseModel, LineItemCalculatedBy)> returnProductCommand, ProductGroupEntity selectedProduct, IEnumerable<ProductEntity> products, AsyncRelayCommand goBackCommand)
        {
            // Quantity, rate and the Add flag are reset for each call, so values from a previous
            // product do not carry over. Any failure, including a job whose runtime type does not
            // match jobType or an unknown jobType, is caught here, logged and shown as a toast
            // rather than thrown.
            try
            {
                BeginBusy(Messages.LoadingLocations);
                _products = products;

                SelectedProduct     = selectedProduct;
                RatePerQuantityUnit = 0;
                Quantity            = 0;

                AddProductButtonEnabled = false;

                Title            = SelectedProduct?.Product?.Name;
                _goBackCommand = goBackCommand;

                _returnProductCommand = returnProductCommand;
                // Set before the switch, so the job type is fixed even if the cast below fails.
                IsBlendJob = jobType == JobType.Blend;
                switch (jobType)
                {
                    case JobType.Blend:
                    {
                        // The cast throws if job is not a BlendJobEntity. The location is seeded
                        // from the parent blend ticket, and only blend jobs set JobAcres.
                        var blendJob = (BlendJobEntity) job;
                        SelectedLocation = new ShipFromLocationEntity
                        {
                            Id   = blendJob.ParentBlendTicket.LocationId,
                            Name = blendJob.TicketLocation
                        };
                        JobAcres = blendJob.AcresApplied;
                        _ticketNumber = blendJob.TicketNumber;
                        break;
                    }
                    case JobType.Delivery:
                    {
                        // Delivery jobs seed the location from the parent ticket and leave
                        // JobAcres at whatever value it already held.
                        var deliveryJob = (DeliveryJobEntity) job;
                        SelectedLocation = new ShipFromLocationEntity
                        {
                            Id   = deliveryJob.ParentTicket.LocationId,
                            Name = deliveryJob.TicketLocation
                        };
                        _ticketNumber = deliveryJob.TicketNumber;
                        break;
                    }
                    default:
                        throw new ArgumentOutOfRangeException(nameof(jobType), jobType, "job type is not a valid value");
                }
                // Assigned again now that SelectedLocation is known, so DepartmentId resolves.
                SelectedProduct = selectedProduct;
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex));
            }
            finally
            {
                EndBusy();
            }
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Every product entry the caller passed, read by the SelectedProduct setter and
        /// GetSelectedProductDetails. It is set at the start of the typed Initialize, before
        /// SelectedProduct is assigned.
        /// </summary>
        IEnumerable<ProductEntity> _products;

        public override void Initialize(INavigationParameters parameters)
        {   
            // Only a fresh navigation initializes; navigating back to this page keeps the entered
            // quantity, rate and location.
            if (parameters.GetNavigationMode() != NavigationMode.New)
            {
                return;
            }
            // Each required parameter must be present and convertible to the expected type,
            // otherwise a NotImplementedException naming the key is thrown. These throws happen
            // outside the typed Initialize and its catch block.
            if (!parameters.ContainsKey(nameof(JobType)) || !parameters.TryGetValue(nameof(JobType), out JobType jobType))
            {
                throw new NotImplementedException(nameof(JobType));
            }
            if (!parameters.ContainsKey("ReturnProductCommand") || !parameters.TryGetValue("ReturnProductCommand", out AsyncRelayCommand<(JobDetailEntity, LineItemBaseModel, LineItemCalculatedBy)> returnProductCommand))
            {
                throw new NotImplementedException("ReturnProductCommand");
            }
            if (!parameters.ContainsKey("SelectedProduct") || !parameters.TryGetValue("SelectedProduct", out ProductGroupEntity selectedProduct))
            {
                throw new NotImplementedException("SelectedProduct");
            }
            if (!parameters.ContainsKey("AllProducts") || !parameters.TryGetValue("AllProducts", out IEnumerable<ProductEntity> products))
            {
                throw new NotImplementedException("AllProducts");
            }
            if (!parameters.ContainsKey("Job") || !parameters.TryGetValue("Job", out IJobBaseEntity job))
            {
                throw new NotImplementedException("Job");
            }
            if (!parameters.ContainsKey("GoBackCommand") || !parameters.TryGetValue("GoBackCommand", out AsyncRelayCommand goBackCommand))
            {
                throw new NotImplementedException("GoBackCommand");
            }

            Initialize(job, jobType, returnProductCommand, selectedProduct, products, goBackCommand);
        }

        #endregion
    }
}
