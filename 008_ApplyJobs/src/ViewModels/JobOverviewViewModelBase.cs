/*
 * Backs a job overview screen for a blend or delivery ticket. It keeps the ticket's line items in
 * JobDetails and records unsaved edits in UpdatedProducts and AddedProducts. Commands edit a
 * line's quantity through a prompt, change its ship-from location by opening a location list that
 * reports the choice back through a command, center the map on the device, open the full map and
 * toggle the update-inventory default. Subclasses supply Job, the start and complete commands,
 * change detection and saving, and call ResetJobDetails to rebuild the list while reapplying
 * pending edits. ConfirmGoBackAsync uses JobHasChanges to decide whether to offer saving before
 * leaving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Base.CustomRenderer.Models;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Apply.Jobs.Common;
using Apply.Jobs.Services.Interfaces;
using Apply.Jobs.ViewModels.Interfaces;
using Prism.AppModel;
using Prism.Common;
using Prism.Modularity;
using Prism.Navigation;
using Prism.Services;

namespace Apply.Jobs.ViewModels
{
    /// <summary>
    /// Shared base for the blend and delivery overview view models; the JobType passed to the
    /// constructor fixes which ticket kind it serves.
    /// </summary>
    public abstract class JobOverviewViewModelBase : BaseViewModel, IJobOverviewViewModel
    {
        private readonly ICustomerService _customerService;
        private readonly IDeviceService _deviceService;
        private readonly INavigationService _navigationService;
        private readonly IDisplayService _displayService;
        private readonly ILocationService _locationService;
        private readonly ILoggingService _loggingService;
        private readonly IProductService _productService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IModuleManager _moduleManager;
        /// <summary>
        /// Passed as a navigation parameter to the ship-from locations page, which invokes it with
        /// the chosen location; it runs UpdateShipFromLocationCommandHandler on this instance.
        /// </summary>
        private readonly RelayCommand<ShipFromLocationEntity> _updateShipFromLocationCommand;

        private string _comments;
        private string _customerName;
        private string _fieldDescription;
        private List<ContactEntity> _contacts;
        private bool _isCompleteEnabled;
        private bool _isProductDetailsLoaded;
        private bool _isStartEnabled;
        private bool _canUpdateInventory;
        private bool _isUpdateInventoryDefaultOn;
        private string _locationName;
        private PositionEntity _mapCenter;
        private MapRegionEntity _mapRegion;
        private int _position;
        private JobDetailEntity _selectedJobDetail;
        private int _selectedTabIndex;
        private List<DrameniaTabItem> _tabs;
        private string _wkt;
        private string _salesPersonFullName;
        private MapBoundaryEntity _mapBoundary;
        /// <summary>
        /// Set by subclasses; while it is null, ViewMapCommand does nothing and ClusterPins returns
        /// null.
        /// </summary>
        protected JobBaseEntity Job;
        private IReadOnlyCollection<MapPin> _pins;

        /// <summary>
        /// Pending edits to existing lines, holding the same instances found in JobDetails.
        /// RefreshCommandHandler clears it and ResetJobDetails reapplies it after a reload.
        /// </summary>
        protected readonly List<JobDetailEntity> UpdatedProducts = new List<JobDetailEntity>();
        /// <summary>
        /// Lines added but not yet saved. ResetJobDetails appends them again after a reload, and
        /// RefreshCommandHandler clears them.
        /// </summary>
        protected readonly List<JobDetailEntity> AddedProducts = new List<JobDetailEntity>();

        /// <summary>
        /// The lines shown on screen; every lookup in this class finds entries here through
        /// AreSame, not by reference.
        /// </summary>
        public ObservableCollectionFast<JobDetailEntity> JobDetails { get; } = new ObservableCollectionFast<JobDetailEntity>();

        protected JobOverviewViewModelBase(INavigationService navigationService,
                                           IDisplayService displayService,
                                           ILoggingService loggingService,
                                           ILocationService locationService,
                                           ICustomerService customerService,
                                           IApplicationContextService applicationContextService,
                                           IProductService productService,
                                           IDeviceService deviceService,
                                           JobType jobType,
                                           IModuleManager moduleManager,
                                           IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _locationService = locationService;
            _customerService = customerService;
            _applicationContextService = applicationContextService;
            _productService = productService;
            _deviceService = deviceService;
            _moduleManager = moduleManager;

            // Fixed for the object's lifetime; it selects prompt texts, map titles and which
            // fields a ship-from change updates.
            IsBlendTicket = jobType == JobType.Blend;

            ViewMapCommand = new AsyncRelayCommand(ViewMapCommandHandler);
            ShowCurrentLocationCommand = new AsyncRelayCommand(ShowCurrentLocationCommandHandler);
            NavigateToLocationCommand = new AsyncRelayCommand(NavigateToLocationCommandHandler);
            AddProductCommand = new AsyncRelayCommand(AddProductCommandHandler);
            UpdateInventoryCommand = new AsyncRelayCommand(UpdateInventoryCommandHandler);
            EditShipFromLocationCommand = new AsyncRelayCommand(EditShipFromLocationCommandHandler);
            EditQuantityCommand = new AsyncRelayCommand(EditQuantityCommandHandler);
            RefreshCommand = new AsyncRelayCommand(RefreshCommandHandler);
            // Synchronous command, because LoadProductDetails only starts its work in the
            // background and does not wait for it.
            ProductTabSelectedCommand = new RelayCommand(LoadProductDetails);
            _updateShipFromLocationCommand = new RelayCommand<ShipFromLocationEntity>(UpdateShipFromLocationCommandHandler);
        }

        #region Abstract Properties

        /// <summary>
        /// Only gates EditQuantityCommandHandler; the ship-from edit applies its own loaded-ticket
        /// rule instead.
        /// </summary>
        public abstract bool IsEditEnabled { get; }

        public abstract AsyncRelayCommand CompleteJobCommand { get; }

        public abstract RelayCommand<int> TabSelectionChangedCommand { get; }

        public abstract AsyncRelayCommand StartJobCommand { get; }

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Bound to AddProductCommand.
        /// </summary>
        protected abstract Task AddProductCommandHandler();

        /// <summary>
        /// Read by ConfirmGoBackAsync; false lets the user leave without a save prompt.
        /// </summary>
        protected abstract bool JobHasChanges();

        /// <summary>
        /// Within this class it is called only when the user chooses to save edits while leaving.
        /// </summary>
        protected abstract Task SaveJobDetailsAsync();

        /// <summary>
        /// Bound to NavigateToLocationCommand.
        /// </summary>
        protected abstract Task NavigateToLocationCommandHandler();

        #endregion

        public List<ContactEntity> Contacts
        {
            get => _contacts;
            protected set => SetProperty(ref _contacts, value);
        }

        public int Position
        {
            get => _position;
            set => SetProperty(ref _position, value);
        }

        public List<DrameniaTabItem> Tabs
        {
            get => _tabs;
            protected set => SetProperty(ref _tabs, value);
        }

        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set => SetProperty(ref _selectedTabIndex, value);
        }

        public PositionEntity MapCenter
        {
            get => _mapCenter;
            protected set => SetProperty(ref _mapCenter, value);
        }

        public string Wkt
        {
            get => _wkt;
            protected set => SetProperty(ref _wkt, value);
        }

        public string CustomerName
        {
            get => _customerName;
            protected set => SetProperty(ref _customerName, value);
        }

        public string Comments
        {
            get => _comments;
            protected set => SetProperty(ref _comments, value);
        }

        public string LocationName
        {
            get => _locationName;
            protected set => SetProperty(ref _locationName, value);
        }

        public string FieldDescription
        {
            get => _fieldDescription;
            protected set => SetProperty(ref _fieldDescription, value);
        }

        public bool CanUpdateInventory
        {
            get => _canUpdateInventory;
            protected set => SetProperty(ref _canUpdateInventory, value);
        }

        public bool IsUpdateInventoryDefaultOn
        {
            get => _isUpdateInventoryDefaultOn;
            protected set => SetProperty(ref _isUpdateInventoryDefaultOn, value);
        }

        public bool IsBlendTicket { get; }

        public bool IsStartEnabled
        {
            get => _isStartEnabled;
            protected set => SetProperty(ref _isStartEnabled, value);
        }

        public bool IsCompleteEnabled
        {
            get => _isCompleteEnabled;
            protected set => SetProperty(ref _isCompleteEnabled, value);
        }

        public AsyncRelayCommand AddProductCommand { get; }

        public JobDetailEntity SelectedJobDetail
        {
            get => _selectedJobDetail;
            set => SetProperty(ref _selectedJobDetail, value);
        }

        public AsyncRelayCommand EditShipFromLocationCommand { get; }

        public AsyncRelayCommand EditQuantityCommand { get; }

        public MapRegionEntity MapRegion
        {
            get => _mapRegion;
            set => SetProperty(ref _mapRegion, value);
        }

        public AsyncRelayCommand UpdateInventoryCommand { get; }

        public AsyncRelayCommand ShowCurrentLocationCommand { get; }

        public AsyncRelayCommand NavigateToLocationCommand { get; }

        public AsyncRelayCommand ViewMapCommand { get; }

        public string SalesPersonFullName
        {
            get => _salesPersonFullName;
            private set => SetProperty(ref _salesPersonFullName, value);
        }

        public MapBoundaryEntity MapBoundary
        {
            // Reading creates an empty entity the first time, so the getter never returns null;
            // assigning null makes the next read create a fresh one. The lazy creation raises no
            // change notification.
            get => _mapBoundary ?? (_mapBoundary = new MapBoundaryEntity());
            set => SetProperty(ref _mapBoundary, value);
        }

        public AsyncRelayCommand RefreshCommand { get; }

        public RelayCommand ProductTabSelectedCommand { get; }

        /// <summary>
        /// Rebuilt from Job on each read, with no change notification from this class; it is null
        /// while Job is null.
        /// </summary>
        public IReadOnlyCollection<MapPin> ClusterPins => Job?.ToMapPins();

        public IReadOnlyCollection<MapPin> Pins
        {
            get => _pins;
            protected set => SetProperty(ref _pins, value);
        }

        /// <summary>
        /// Hook run after a quantity edit has been stored. The default only logs, so subclasses
        /// override it to recompute the affected line item.
        /// </summary>
        protected virtual async Task UpdateLineItemAsync() => _loggingService.Log("UpdateLineItemAsync invoked.");

        protected void RaiseContactsChangedProperty() => RaisePropertyChanged(nameof(Contacts));

        /// <summary>
        /// Receives the location picked on the ship-from page. It does nothing for a null choice or
        /// when SelectedJobDetail has no match in JobDetails. Otherwise it writes the new location
        /// to the selected detail, its JobDetails entry and its UpdatedProducts entry, which can be
        /// separate objects describing the same line.
        /// </summary>
        private void UpdateShipFromLocationCommandHandler(ShipFromLocationEntity selectedLocation)
        {
            if (selectedLocation == null)
            {
                return;
            }

            var selectedProduct = JobDetails.FirstOrDefault(AreSame(SelectedJobDetail));
            if (selectedProduct == null)
            {
                return;
            }

            // Set before the UpdatedProducts lookup so the JobDetails entry carries the flag even
            // when it is first added as the pending edit.
            selectedProduct.IsShipFromLocationModified = true;

            // Reuses an existing pending entry so one line is not listed twice. A new entry is the
            // JobDetails instance itself, so later edits reach both lists.
            var updatedProduct = UpdatedProducts.FirstOrDefault(AreSame(SelectedJobDetail));
            if (updatedProduct == null)
            {
                updatedProduct = selectedProduct;
                UpdatedProducts.Add(updatedProduct);
            }

            // Chained assignment evaluates right to left, so all three objects receive
            // selectedLocation.Id.
            updatedProduct.ShipFromLocationId = SelectedJobDetail.ShipFromLocationId = selectedProduct.ShipFromLocationId = selectedLocation.Id;
            SelectedJobDetail.IsModified = selectedProduct.IsModified = updatedProduct.IsModified = true;

            // On blend tickets the location lives on the product, so its id and name are copied
            // and the delivery line item is left untouched.
            if (IsBlendTicket)
            {
                updatedProduct.Product.LocationId = SelectedJobDetail.Product.LocationId = selectedProduct.Product.LocationId = selectedLocation.Location.LocationId;
                updatedProduct.Product.LocationName = SelectedJobDetail.Product.LocationName = selectedProduct.Product.LocationName = selectedLocation.Location.Name;
                return;
            }

            // For a delivery ticket whose parent is not a DeliveryLineItemModel, only the
            // detail-level id and flags set above change.
            if (!(selectedProduct.ParentLineItem is DeliveryLineItemModel deliveryLineItem))
            {
                return;
            }

            deliveryLineItem.ShipFromLocationId = selectedLocation.Id;
            deliveryLineItem.ShipFromLocationDescription = selectedLocation.Location.Name;
        }

        /// <summary>
        /// Only Android shows the prompt message; other platforms receive an empty string. For
        /// example, the unit text passes through on Android and becomes "" elsewhere.
        /// </summary>
        protected string GetPromptMessage(string message) => _deviceService.RuntimePlatform != RuntimePlatform.Android ? string.Empty : message;

        /// <summary>
        /// Prompts for a new total quantity and stores it on the selected line. It does nothing
        /// when no line is selected, while busy, or when editing is disabled. Failures are logged
        /// and shown as a toast.
        /// </summary>
        private async Task EditQuantityCommandHandler()
        {
            if (SelectedJobDetail == null || IsBusy || !IsEditEnabled)
            {
                return;
            }

            try
            {
                // The title and unit follow the ticket kind. The current quantity is prefilled and
                // a numeric keyboard is requested.
                var response = await _displayService.PromptAsync(IsBlendTicket ? LabelsAndPlaceHolders.TotalAppliedQuantity : LabelsAndPlaceHolders.TotalInventoryQuantity,
                                                                 GetPromptMessage(IsBlendTicket ? SelectedJobDetail.Product?.BlendingUnit
                                                                                  : SelectedJobDetail.Product?.InventoryUnit),
                                                                 SelectedJobDetail.Quantity.ConvertDoubleToDisplayString(),
                                                                 ButtonTexts.Submit,
                                                                 ButtonTexts.Cancel,
                                                                 InputType.Number);

                // A cancelled, missing or blank answer leaves the quantity unchanged without any
                // message.
                if (response?.IsSuccess != true || string.IsNullOrWhiteSpace(response.Value))
                {
                    return;
                }

                var updatedJob = JobDetails.FirstOrDefault(AreSame(SelectedJobDetail));
                if (updatedJob == null)
                {
                    return;
                }

                // Text that does not convert yields null and the handler ends silently, with no
                // toast.
                var quantity = response.Value.StringToDoubleSafe();
                if (quantity == null)
                {
                    return;
                }

                // Zero passes the check and negative values are rejected with a toast; for example
                // "0" is stored, while "-2" only shows NegativeQuantityMessage.
                if (!quantity.Value.NumberGreaterThanOrEqualToMinimum(0))
                {
                    _displayService.ShowToastMessage(Messages.NegativeQuantityMessage);
                    return;
                }

                // Both the selected object and its JobDetails entry are updated, since they need
                // not be the same instance.
                SelectedJobDetail.Quantity = updatedJob.Quantity = quantity.Value;
                SelectedJobDetail.IsModified = updatedJob.IsModified = true;
                UpdatedProducts.Add(updatedJob);

                // Runs only after the new quantity and flags are stored, so the override sees the
                // edited values.
                await UpdateLineItemAsync();
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage());
            }
        }

        /// <summary>
        /// Opens the ship-from location list for the selected line. The chosen location arrives
        /// later through _updateShipFromLocationCommand, not through the return value of this
        /// navigation.
        /// </summary>
        private async Task EditShipFromLocationCommandHandler()
        {
            if (SelectedJobDetail == null || IsBusy)
            {
                return;
            }

            // A loaded blend job is editable only when the applicator permission allows editing
            // loaded tickets and the line's parent is a BlendLineItemModel with UniqueId of zero
            // or less. For example, with the permission granted, UniqueId 7 shows the warning and
            // UniqueId 0 proceeds. Delivery jobs skip this check entirely.
            if (Job is BlendJobEntity && Job.IsLoaded &&
                (!_applicationContextService.ApplicatorPermission.CanEditLoadedTicket || !(SelectedJobDetail.ParentLineItem is BlendLineItemModel blendLineItem && blendLineItem.UniqueId <= 0)))
            {
                _displayService.ShowToastMessage(Messages.CannotEditLocationOnLoadedTicket, NotificationType.Warning);
                return;
            }

            try
            {
                // The title is formatted with the product name, and the command lets the target
                // page write the selection back here.
                var parameter = new NavigationParameters
                {
                    { "Product", SelectedJobDetail.Product },
                    { "UpdateShipFromLocationCommand", _updateShipFromLocationCommand },
                    { "Title", string.Format(LabelsAndPlaceHolders.AvailableShipFromLocations, SelectedJobDetail.Product.Name) }
                };

                await _navigationService.SafeNavigateAsync("ShipFromLocationsView", parameter, useModalNavigation: false);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage());
            }
        }

        /// <summary>
        /// Both requests start before either is awaited, so they run concurrently.
        /// SalesPersonFullName is assigned first, then Contacts. Exceptions are not caught here and
        /// reach the caller.
        /// </summary>
        protected async Task SetCustomerDetailsAsync(string customerId)
        {
            var salesPersonAsync = GetSalesPersonAsync(customerId);
            var contactsAsync = GetCustomerContactsAsync(customerId);

            SalesPersonFullName = await salesPersonAsync;
            Contacts = await contactsAsync;
        }

        private async Task<string> GetSalesPersonAsync(string customerId)
        {
            var response = await _customerService.GetAsync(customerId);
            // An invalid response gives an empty name rather than null.
            return IsServiceResponseValid(response) ? response.ResponseEntity.SalesPersonFullName : string.Empty;
        }

        private async Task<List<ContactEntity>> GetCustomerContactsAsync(string customerId)
        {
            var response = await _customerService.GetContactsAsync(customerId);
            // An invalid response gives an empty list, so Contacts is not set to null by a failed
            // call.
            return IsServiceResponseValid(response) ? response.ResponseEntity.ToList() : new List<ContactEntity>();
        }

        /// <summary>
        /// Replaces each line's product with the full record fetched from the product service. It
        /// is skipped once a load has succeeded or when there are no lines. The background work is
        /// not awaited here.
        /// </summary>
        protected void LoadProductDetails()
        {
            try
            {
                if (_isProductDetailsLoaded || !(JobDetails?.Count > 0))
                {
                    return;
                }

                BeginBusy(Messages.LoadingProducts);
                TaskHelper.RunInBackground(async () =>
                {
                    var response = await _productService.GetAsync(JobDetails?.Select(x => x?.Product));
                    if (!IsServiceResponseValid(response))
                    {
                        return;
                    }

                    var products = response.ResponseEntity?.ToList();
                    // Returns before setting _isProductDetailsLoaded, so the next tab selection
                    // tries the load again.
                    if (products is null || JobDetails is null)
                    {
                        return;
                    }

                    foreach (var jobDetail in JobDetails)
                    {
                        // A product matches only when both Id and DepartmentId agree; lines
                        // without a match keep their current product.
                        var matchingProduct = products.FirstOrDefault(product => product?.Id == jobDetail.Product?.Id && product?.DepartmentId == jobDetail.Product?.DepartmentId);
                        if (matchingProduct != null)
                        {
                            jobDetail.Product = matchingProduct;
                        }
                    }

                    // Set only after the merge, so an invalid response or a missing result leaves
                    // it false.
                    _isProductDetailsLoaded = true;
                });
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

        /// <summary>
        /// Copies pending edits onto the matching JobDetails entries, typically after the list has
        /// been rebuilt with fresh objects. Edits whose line is no longer listed are skipped. A
        /// null or empty list does nothing.
        /// </summary>
        protected void UpdateJobDetails(IList<JobDetailEntity> updatedProducts)
        {
            if (updatedProducts is null || updatedProducts.Count <= 0)
            {
                return;
            }

            foreach (var updatedProduct in updatedProducts)
            {
                var jobDetail = JobDetails.FirstOrDefault(AreSame(updatedProduct));
                if (jobDetail is null)
                {
                    continue;
                }

                jobDetail.ShipFromLocationId = updatedProduct.ShipFromLocationId;
                jobDetail.Product.LocationId = updatedProduct.Product.LocationId;
                jobDetail.Product.LocationName = updatedProduct.Product.LocationName;
                jobDetail.Product.Product.Location = updatedProduct.Product.Product.Location;
                jobDetail.IsModified = updatedProduct.IsModified;
                jobDetail.Quantity = updatedProduct.Quantity;
                jobDetail.ScaleNumber = updatedProduct.ScaleNumber;
                jobDetail.IsShipFromLocationModified = updatedProduct.IsShipFromLocationModified;
            }
        }

        /// <summary>
        /// Builds a predicate that treats two details as the same line when the parent's LineItem,
        /// ProductId and DepartmentId all match. Two details whose parents are both null therefore
        /// match. Lines with equal LineItem and ProductId but different DepartmentId do not.
        /// </summary>
        protected static Func<JobDetailEntity, bool> AreSame(JobDetailEntity product)
        {
            bool AreExactSame(JobDetailEntity x) => x.ParentLineItem?.LineItem == product.ParentLineItem?.LineItem &&
                                                    x.ParentLineItem?.Product?.ProductId == product.ParentLineItem?.Product?.ProductId &&
                                                    x.ParentLineItem?.Product?.DepartmentId == product.ParentLineItem?.Product?.DepartmentId;

            return AreExactSame;
        }

        /// <summary>
        /// Rebuilds JobDetails in order: replace its contents, reapply updatedProducts, then append
        /// addedProducts that are not already present. Updates come after the reset so they land on
        /// the new instances, and additions come last so the AreSame check runs against the new
        /// list.
        /// </summary>
        protected void ResetJobDetails(IEnumerable<JobDetailEntity> jobDetails, IList<JobDetailEntity> updatedProducts, IList<JobDetailEntity> addedProducts)
        {
            // Passing JobDetails itself skips the reset and keeps the current entries.
            if (JobDetails != jobDetails)
            {
                JobDetails.Reset(jobDetails);
            }

            UpdateJobDetails(updatedProducts);

            if (addedProducts?.Count > 0)
            {
                JobDetails.AddRange(addedProducts.Where(a => !JobDetails.Any(AreSame(a))));
            }
        }

        /// <summary>
        /// Raises change notifications for the three map properties without changing their values,
        /// so the view redraws the map. It does nothing while no map data is set.
        /// </summary>
        protected virtual void LoadLocation()
        {
            if (string.IsNullOrEmpty(Wkt) && MapCenter == null && MapRegion == null)
            {
                return;
            }

            RaisePropertyChanged(nameof(Wkt));
            RaisePropertyChanged(nameof(MapCenter));
            RaisePropertyChanged(nameof(MapRegion));
        }

        /// <summary>
        /// Centers the map and its region on the device's position. A null location shows a warning
        /// instead. The early return inside try still runs EndBusy in finally.
        /// </summary>
        private async Task ShowCurrentLocationCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                BeginBusy(Messages.LoadingCurrentLocation);
                var location = await _locationService.GetCurrentLocationAsync();

                if (location != null)
                {
                    MapCenter = location;
                    MapRegion = new MapRegionEntity { Center = location };

                    return;
                }

                _displayService.ShowToastMessage(Messages.UnableToGetCurrentLocationErrorMessage, NotificationType.Warning);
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

        /// <summary>
        /// Opens the map page for the current job, with the title built from the ticket kind and
        /// ticket number.
        /// </summary>
        private async Task ViewMapCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                if (Job == null)
                {
                    return;
                }

                BeginBusy(Messages.LoadingMaps);
                // The map module is loaded before navigating to its page.
                _moduleManager.LoadModule("Apply.Map");
                var parameters = new NavigationParameters
                {
                    { "Job", Job },
                    { "Title", string.Format(IsBlendTicket ? PageTitles.MapBlendTicket : PageTitles.MapDeliveryTicket, Job.TicketNumber) }
                };

                await _navigationService.SafeNavigateAsync("MapView", parameters, useModalNavigation: false);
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

        /// <summary>
        /// Flips the update-inventory default after the user confirms. The dialog title and button
        /// reflect the current state, while the message text is the same for both directions.
        /// Unlike the other handlers, it does not check IsBusy.
        /// </summary>
        private async Task UpdateInventoryCommandHandler()
        {
            if (!CanUpdateInventory)
            {
                return;
            }

            if (!await _displayService.ShowMessageAsync(IsUpdateInventoryDefaultOn ? Messages.DisableUpdateInventoryConfirmTitle : Messages.EnableUpdateInventoryConfirmTitle,
                                                        Messages.EnableUpdateInventoryConfirmMessage,
                                                        IsUpdateInventoryDefaultOn ? ButtonTexts.Disable : ButtonTexts.Enable,
                                                        ButtonTexts.Cancel))
            {
                return;
            }

            IsUpdateInventoryDefaultOn = !IsUpdateInventoryDefaultOn;
        }

        /// <summary>
        /// Discards unsaved edits and empties the list. Overrides reload the job after or around
        /// this. It has no await, so it completes synchronously.
        /// </summary>
        protected virtual async Task RefreshCommandHandler()
        {
            UpdatedProducts.Clear();
            AddedProducts.Clear();
            JobDetails.Clear();
            SelectedJobDetail = null;
        }

        /// <summary>
        /// With no changes it goes straight back. Otherwise the dialog returns true for Save Edits,
        /// which saves first, and false for exit, which drops the edits. Both paths navigate back.
        /// An exception from SaveJobDetailsAsync skips the navigation and reaches the caller.
        /// </summary>
        public virtual async Task ConfirmGoBackAsync()
        {
            if (!JobHasChanges())
            {
                await _navigationService.GoBackAsync();
                return;
            }

            if (await _displayService.ShowMessageAsync(Messages.NavigateFromJobConfirmMessage, string.Empty, ButtonTexts.SaveEdits, ButtonTexts.ExitWithoutSaving))
            {
                await SaveJobDetailsAsync();
            }

            await _navigationService.GoBackAsync();
        }

        /// <summary>
        /// Called after the view is laid out; it re-raises Contacts and the map properties so
        /// bindings refresh at the new size.
        /// </summary>
        public void OnSizeAllocated()
        {
            RaiseContactsChangedProperty();
            LoadLocation();
        }
    }
}
