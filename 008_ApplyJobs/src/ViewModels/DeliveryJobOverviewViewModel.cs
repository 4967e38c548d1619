/*
 * Drives a delivery job screen: it loads one delivery job, fills the map, customer and product
 * state held by the base class, and runs the start, complete, add-product, refresh and save
 * actions. Initialize and RefreshCommandHandler both call InitializeAsync, which calls
 * LoadDeliveryJobAsync and then GetDeliveryJobAsync. GetDeliveryJobAsync picks, in order, the job
 * already held, the copy in the local repository, or a fresh copy from the delivery job service
 * with location added. The loaded entity sits in _deliveryJob and is read by the start, complete,
 * save and add-product paths. Product edits collect in the base's UpdatedProducts and
 * AddedProducts lists, and GetUpdatedJob folds them into the entity before it is saved, completed
 * or passed to signature capture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Base.CustomRenderer.Models;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Utils;
using Apply.Jobs.Common;
using Apply.Jobs.Services.Interfaces;
using Apply.Jobs.ViewModels.Interfaces;
using AutoMapper;
using Prism.AppModel;
using Prism.Common;
using Prism.Modularity;
using Prism.Navigation;
using Prism.Services;
using Apply.Core.Resources;

namespace Apply.Jobs.ViewModels
{
    /// <summary>
    /// Pairs the shared job overview behaviour of the base class with delivery-specific loading,
    /// status changes and product returns, passing JobType.Delivery to the base.
    /// </summary>
    public sealed class DeliveryJobOverviewViewModel : JobOverviewViewModelBase, IDeliveryJobOverviewViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IDeliveryJobService _deliveryJobService;
        private readonly ILoggingService _loggingService;
        private readonly IDisplayService _displayService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IDeviceService _deviceService;
        private readonly IRepository<DeliveryJobEntity> _repository;
        private readonly IMapper _mapper;
        private readonly IGeoLocationService _geoLocationService;
        private readonly ILocationService _locationService;
        /// <summary>
        /// Passed to the product search view as "ReturnProductCommand". The chosen product comes
        /// back through it as a tuple; the third element is not used.
        /// </summary>
        private readonly AsyncRelayCommand<(JobDetailEntity, LineItemBaseModel, LineItemCalculatedBy)> _returnProductCommand;
        /// <summary>
        /// Null until a job is loaded. GetDeliveryJobAsync returns this instance unchanged while it
        /// is set, so a refresh must clear it to force a reload.
        /// </summary>
        private DeliveryJobEntity _deliveryJob;

        public DeliveryJobOverviewViewModel(INavigationService navigationService,
            IDisplayService displayService,
            ILoggingService loggingService,
            ILocationService locationService,
            ICustomerService customerService,
            IDeliveryJobService deliveryJobService,
            IApplicationContextService applicationContextService,
            IProductService productService,
            IDeviceService deviceService,
            IModuleManager moduleManager,
            IRepository<DeliveryJobEntity> repository,
            IGeoLocationService geoLocationService,
            IMapper mapper,
            IAnalyticsService analyticsService)
            : base(navigationService,
                displayService,
                loggingService,
                locationService,
                customerService,
                applicationContextService,
                productService,
                deviceService,
                JobType.Delivery,
                moduleManager,
                analyticsService)
        {
            _navigationService = navigationService;
            _repository = repository;
            _mapper = mapper;
            _geoLocationService = geoLocationService;
            _deliveryJobService = deliveryJobService;
            _loggingService = loggingService;
            _locationService = locationService;
            _displayService = displayService;
            _applicationContextService = applicationContextService;
            _deviceService = deviceService;

            // The tabs are built once here. TabSelectionChangedCommandHandler later finds a tab by
            // its Text, not by a stored reference.
            Tabs = GetTabItems();
            _returnProductCommand = new AsyncRelayCommand<(JobDetailEntity, LineItemBaseModel, LineItemCalculatedBy)>(ReturnProductCommandHandler);
            StartJobCommand = new AsyncRelayCommand(StartJobCommandHandler);
            CompleteJobCommand = new AsyncRelayCommand(CompleteJobCommandHandler);
            TabSelectionChangedCommand = new RelayCommand<int>(TabSelectionChangedCommandHandler);
        }

        private void TabSelectionChangedCommandHandler(int selectedIndex)
        {
            // The index indexes Tabs directly, so an index outside the three tabs throws. The
            // location is reloaded only when the Overview tab is picked on iOS.
            if (Tabs[selectedIndex].Text == LabelsAndPlaceHolders.OverviewTabText && _deviceService.RuntimePlatform == RuntimePlatform.iOS)
            {
                LoadLocation();
            }
        }

        /// <summary>
        /// The property pattern yields false when _deliveryJob or its ParentTicket is null. The
        /// permission is read only when the ticket is neither loaded nor locked.
        /// </summary>
        public override bool IsEditEnabled => _deliveryJob is { ParentTicket: { IsLoaded: false, IsLocked: false } } && _applicationContextService.ApplicatorPermission.CanEditTicket;

        public override AsyncRelayCommand StartJobCommand { get; }

        public override AsyncRelayCommand CompleteJobCommand { get; }

        public override RelayCommand<int> TabSelectionChangedCommand { get; }

        /// <summary>
        /// With no job loaded, there are no changes. Otherwise a single updated or added product is
        /// enough to count as a change.
        /// </summary>
        protected override bool JobHasChanges() => _deliveryJob != null && (UpdatedProducts.Count > 0 || AddedProducts.Count > 0);

        /// <summary>
        /// Only the Products tab has a command attached. Selecting the Overview tab is handled
        /// through TabSelectionChangedCommand instead.
        /// </summary>
        private List<DrameniaTabItem> GetTabItems() => new List<DrameniaTabItem>
        {
            new DrameniaTabItem
            {
                Text = LabelsAndPlaceHolders.OverviewTabText
            },
            new DrameniaTabItem
            {
                Text = LabelsAndPlaceHolders.ProductsTabText,
                Command = new RelayCommand(LoadProductDetails)
            },
            new DrameniaTabItem
            {
                Text = LabelsAndPlaceHolders.MessagesTabText,
            }
        };

        protected override async Task SaveJobDetailsAsync()
        {
            // A null result from InsertOrUpdate counts as a failed save. A success also navigates
            // back, leaving the screen.
            var result = _repository.InsertOrUpdate(GetUpdatedJob(_deliveryJob));
            if (result != null)
            {
                _displayService.ShowToastMessage(Messages.JobUpdateSuccess, NotificationType.Success);
                await _navigationService.GoBackAsync();
            }
            else
            {
                _displayService.ShowToastMessage(Messages.JobUpdateFailed, NotificationType.Error);
            }
        }

        private void SetMapBoundary()
        {
            // If MapBoundary and Wkt are both null, the comparison is null == null, so no boundary
            // is created.
            if (MapBoundary?.BoundaryWkt == Wkt)
                return;


            MapBoundary = new MapBoundaryEntity
            {
                ApplicationZoneWkt = string.Empty,
                BoundaryWkt = Wkt
            };
        }

        private async Task CompleteJobCommandHandler()
        {
            try
            {
                // These guards run before the confirmation dialog, so a click made while disabled
                // or busy shows nothing.
                if (!IsCompleteEnabled || IsBusy)
                    return;

                if (_deliveryJob == null)
                    return;

                var response = await _displayService.ShowMessageAsync(Messages.CompleteJobConfirmTitle, Messages.CompleteDeliveryJobConfirmMessage, ButtonTexts.Complete, ButtonTexts.Cancel);
                if (!response)
                    return;

                // The finally block runs EndBusy on every exit taken after this point, including
                // the return after signature navigation.
                BeginBusy(Messages.CompletingJob);
                // When a signature is required, completion is handed to the signature view with
                // the updated job, and CompleteJobAsync is not called here.
                if (_applicationContextService.UserSetting.IsCaptureSignatureRequired)
                {
                    await NavigateToFinalizeConditionSignatureViewAsync();
                    return;
                }

                if (await CompleteJobAsync())
                {
                    await _navigationService.GoBackAsync();
                }
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        private async Task<bool> CompleteJobAsync()
        {
            // The updated job goes through GetCompletedJob before UpdateAsync. GetUpdatedJob also
            // writes the product edits into _deliveryJob itself.
            var jobResponse = await _deliveryJobService.UpdateAsync(_deliveryJobService.GetCompletedJob(GetUpdatedJob(_deliveryJob), null), false);

            // An invalid response returns false without either toast below. The user only sees
            // whatever IsServiceResponseValid reports.
            if (!IsServiceResponseValid(jobResponse))
                return false;
            if (jobResponse.ResponseEntity)
            {
                _displayService.ShowToastMessage(Messages.JobUpdateSuccess, NotificationType.Success);
                return true;
            }

            _displayService.ShowToastMessage(Messages.JobUpdateFailed, NotificationType.Error);
            return false;
        }

        private async Task NavigateToFinalizeConditionSignatureViewAsync()
        {
            try
            {
                var navigationParams = new NavigationParameters
                {
                    { "Job", GetUpdatedJob(_deliveryJob) }
                };
                await _navigationService.SafeNavigateAsync("SignatureCaptureView", navigationParams);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Error);
            }
        }

        private DeliveryJobEntity GetUpdatedJob(DeliveryJobEntity deliveryJob)
        {
            if (deliveryJob == null)
                return null;

            // Pending product updates are applied to the base's JobDetails before that collection
            // is assigned to the entity. The same entity instance is changed and returned.
            UpdateJobDetails(UpdatedProducts);
            // IsLoaded stays true once set. Otherwise it is true only when inventory can be
            // updated and the update-inventory default is on.
            deliveryJob.IsLoaded = deliveryJob.IsLoaded || (CanUpdateInventory && IsUpdateInventoryDefaultOn);
            deliveryJob.JobDetails = JobDetails;
            return deliveryJob;
        }

        private async Task StartJobCommandHandler()
        {
            try
            {
                if (!IsStartEnabled || IsBusy)
                    return;

                var response = await _displayService.ShowMessageAsync(Messages.StartJobConfirmTitle, Messages.StartDeliveryJobConfirmMessage, ButtonTexts.Start, ButtonTexts.Cancel);
                if (!response)
                    return;

                BeginBusy(Messages.StartingJob);
                // The job is locked before its status is changed. If the lock fails, the status
                // stays as it was and the buttons keep their state.
                var lockResponse = await _deliveryJobService.LockAsync(_deliveryJob.Id);

                if (!IsServiceResponseValid(lockResponse))
                    return;

                if (!lockResponse.ResponseEntity)
                {
                    _displayService.ShowToastMessage(Messages.LockStatusChangeFailed, NotificationType.Error);
                    return;
                }

                // The buttons switch only after both the lock and the status update succeed.
                if (await SetJobInProgressAsync())
                {
                    IsStartEnabled = false;
                    IsCompleteEnabled = true;
                }
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        private async Task<bool> SetJobInProgressAsync()
        {
            // This literal must match the one LoadDeliveryJobAsync tests, so that a reload
            // re-enables Complete.
            var response = await _deliveryJobService.UpdateJobStatusAsync(_deliveryJob.Id, "In Process");
            if (IsServiceResponseValid(response) && response.ResponseEntity)
            {
                // The local status changes only after the service confirms the update. On failure
                // it keeps its old value.
                _deliveryJob.Status = "In Process";
                return true;
            }

            _displayService.ShowToastMessage(Messages.UpdateJobFailed, NotificationType.Error);
            return false;
        }

        private async Task ReturnProductCommandHandler((JobDetailEntity ReturnProductDetail, LineItemBaseModel ReturnProductLineItem,
            LineItemCalculatedBy CalculatedBy) tuple)
        {
            var (jobDetailEntity, lineItemBase, _) = tuple;
            // Only a DeliveryLineItemModel is accepted. Any other line item type, or a null
            // detail, is ignored silently.
            if (jobDetailEntity == null || lineItemBase is not DeliveryLineItemModel lineItem || _deliveryJob == null)
                return;

            // The new line is numbered one past the current detail count. For example, 3 details
            // gives line item 4.
            lineItem.LineItem = JobDetails.Count + 1;
            lineItem.DeliveryTicketGuid = _deliveryJob.Id;
            jobDetailEntity.ParentLineItem = lineItem;
            // If no matching entry exists, this also adds the entity to UpdatedProducts. A
            // returned product can therefore sit in both UpdatedProducts and AddedProducts.
            UpdateJobDetailProperties(jobDetailEntity, lineItem);
            AddedProducts.Add(jobDetailEntity);

            // The line item is added to the parent ticket only when that list already has items. A
            // null or empty list is left as it is.
            if (_deliveryJob.ParentTicket.DeliveryLineItems?.Count > 0)
            {
                _deliveryJob.ParentTicket.DeliveryLineItems.Add(lineItem);
            }

            // JobDetails is rebuilt from the current detail list and both change lists, so the new
            // product shows at once.
            ResetJobDetails(JobDetails, UpdatedProducts, AddedProducts);
        }

        private void UpdateJobDetailProperties(JobDetailEntity jobDetailEntity, DeliveryLineItemModel lineItem)
        {
            if (lineItem == null || jobDetailEntity == null)
                return;

            // If a matching entry already exists, that entry is updated. Otherwise the incoming
            // entity itself becomes the tracked entry.
            var updatedProduct = UpdatedProducts.FirstOrDefault(AreSame(jobDetailEntity));
            if (updatedProduct == null)
            {
                updatedProduct = jobDetailEntity;
                UpdatedProducts.Add(updatedProduct);
            }

            // The chained assignments write the same values to both objects. When the entity was
            // just added above, both names refer to the same instance.
            updatedProduct.ParentLineItem = jobDetailEntity.ParentLineItem = lineItem;
            updatedProduct.Quantity = jobDetailEntity.Quantity = lineItem.Quantity;
            updatedProduct.ShipFromLocationId = jobDetailEntity.ShipFromLocationId = lineItem.ShipFromLocationId;
        }

        private async Task LoadDeliveryJobAsync(DeliveryJobEntity deliveryJob)
        {
            var (isSaved, deliveryJobEntity) = await GetDeliveryJobAsync(deliveryJob);

            // GetDeliveryJobAsync returns (true, default) for a null argument, so that case throws
            // here. InitializeAsync catches it, logs it and shows a toast.
            _deliveryJob = deliveryJobEntity ?? throw new ArgumentNullException(nameof(deliveryJobEntity), "The value cannot be null");
            // A SalesRep gets their CanUpdateInventory permission, while other applicator types
            // follow CanEditTicket. With no permission object, the current value is kept.
            CanUpdateInventory = _applicationContextService.ApplicatorPermission != null
                ? _applicationContextService.ApplicatorPermission.ApplicatorType == ApplicatorType.SalesRep
                    ? _applicationContextService.ApplicatorPermission.CanUpdateInventory
                    : _applicationContextService.ApplicatorPermission.CanEditTicket
                : CanUpdateInventory;

            // isSaved is false only when a job was already held. Re-initializing that job keeps
            // the current default instead of reading the user setting again.
            if (isSaved)
            {
                IsUpdateInventoryDefaultOn = _applicationContextService.UserSetting is
                {
                    IsUpdateInventoryEnabled: var isUpdateInventoryEnabled
                } ? isUpdateInventoryEnabled : IsUpdateInventoryDefaultOn;
            }

            if (_deliveryJob != null)
            {
                MapCenter = _deliveryJob.JobLocation;
                // The region is recomputed from the stored region and the boundary text of the
                // loaded job, replacing the value InitializeAsync set from the argument.
                MapRegion = WktHelper.UpdateMapRegion(_deliveryJob.MapRegion, _deliveryJob.Wkt);
                Wkt = _deliveryJob.Wkt;
                Pins = _deliveryJob.Entrances?.ToMapPins();
                FieldDescription = _deliveryJob.FieldDescription;
                // Only "Ready" enables Start and only "In Process" enables Complete. Any other
                // status disables both.
                IsStartEnabled = _deliveryJob.Status == "Ready";
                IsCompleteEnabled = _deliveryJob.Status == "In Process";
                ResetJobDetails(_deliveryJob.JobDetails, UpdatedProducts, AddedProducts);
                // Once the job is marked loaded, inventory updates stay off, whatever the
                // permission says.
                CanUpdateInventory = CanUpdateInventory && !_deliveryJob.IsLoaded;
            }
        }

        private async Task<DeliveryJobEntity> GetDeliveryJobWithLocationAsync(DeliveryJobEntity deliveryJobEntity)
        {
            var jobResponse = await _geoLocationService.GetJobWithLocationAsync<DeliveryJobEntity>(deliveryJobEntity);
            // If the location lookup fails, the job is still returned, just without the added
            // location.
            return IsServiceResponseValid(jobResponse) ? jobResponse.ResponseEntity : deliveryJobEntity;
        }

        private async Task<(bool IsSaved, DeliveryJobEntity Job)> GetDeliveryJobAsync(DeliveryJobEntity deliveryJob)
        {
            // The held job is returned with isSaved false, so LoadDeliveryJobAsync skips
            // re-reading the inventory setting.
            if (_deliveryJob != null)
            {
                return (false, _deliveryJob);
            }

            if (deliveryJob == null)
            {
                return (true, default);
            }

            // A locally stored copy takes priority over the service. This is why
            // RefreshCommandHandler deletes it before reloading.
            var savedDeliveryJob = _repository.Get(x => x.Id == deliveryJob.Id);
            if (savedDeliveryJob != null)
            {
                return (true, savedDeliveryJob);
            }

            var jobResponse = await _deliveryJobService.GetAsync(deliveryJob.Id);
            // If the service call fails, the job that was passed in is used, and it is still
            // reported as saved.
            var job = IsServiceResponseValid(jobResponse) ? await GetDeliveryJobWithLocationAsync(jobResponse.ResponseEntity) : deliveryJob;
            return (true, job);
        }

        protected override async Task AddProductCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                // The raw _deliveryJob is passed, not GetUpdatedJob's result, so pending edits are
                // not folded in at this point.
                var navigationParams = new NavigationParameters
                {
                    { "Job", _deliveryJob },
                    { "JobType", JobType.Delivery },
                    { "ReturnProductCommand", _returnProductCommand }
                };

                await _navigationService.SafeNavigateAsync("ProductSearchView", navigationParams);

            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Error);
            }
        }

        protected override async Task NavigateToLocationCommandHandler()
        {
            if (IsBusy)
                return;

            try
            {
                // Uses the base's Job, which InitializeAsync sets to _deliveryJob, and does
                // nothing when no location is present.
                var jobLocation = Job?.JobLocation;
                if (jobLocation == null)
                    return;

                // A false result from the location service means the map could not be opened. It
                // is shown as a warning, not an error.
                if (!await _locationService.NavigateToAsync(jobLocation.Name, jobLocation.Latitude, jobLocation.Longitude))
                {
                    _displayService.ShowToastMessage(Messages.UnableToLoadMap, NotificationType.Warning);
                }

            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Error);
            }
        }

        protected override async Task RefreshCommandHandler()
        {
            try
            {
                var result = await _displayService.ShowMessageAsync(Messages.ReloadFromDrameniaTitle, Messages.ReloadFromDrameniaMessage, ButtonTexts.Yes, ButtonTexts.No);
                if (!result)
                    return;

                // The local copy is deleted so that GetDeliveryJobAsync goes past the repository
                // to the service. A mapped instance is taken before _deliveryJob is cleared,
                // because a held job would be returned unchanged.
                await base.RefreshCommandHandler();
                _repository.Delete(_deliveryJob.DocumentId);
                var deliveryJob = _mapper.Map<DeliveryJobEntity, DeliveryJobEntity>(_deliveryJob);
                _deliveryJob = default;

                await InitializeAsync(deliveryJob);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Error);
            }
        }

        /// <summary>
        /// Because this is async void, errors are handled inside InitializeAsync. A new navigation
        /// with a "Job" uses that job, while any other case reloads the held job, if there is one.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() == NavigationMode.New)
            {
                if (parameters.ContainsKey("Title") && parameters.TryGetValue("Title", out string title))
                {
                    Title = title;
                }

                if (parameters.ContainsKey("Job") && parameters.TryGetValue("Job", out DeliveryJobEntity job))
                {
                    await InitializeAsync(job);
                    return;
                }
            }

            if (_deliveryJob == null)
                return;

            await InitializeAsync(_deliveryJob);
        }

        public async Task InitializeAsync(DeliveryJobEntity deliveryJob)
        {
            try
            {
                BeginBusy(Messages.LoadingDeliveryJob);
                // The map is filled from the argument first, so it shows before loading finishes.
                // LoadDeliveryJobAsync then overwrites these values from the loaded job.
                MapCenter = deliveryJob.JobLocation;
                Wkt = deliveryJob.Wkt;
                MapRegion = deliveryJob.MapRegion;
                await LoadDeliveryJobAsync(deliveryJob);
                Job = _deliveryJob;
                if (_deliveryJob != null)
                {
                    CustomerName = _deliveryJob.CustomerName;
                    Comments = _deliveryJob.AdditionalComments;
                    LocationName = _deliveryJob.TicketLocation;
                    FieldDescription = _deliveryJob.FieldDescription;
                    await SetCustomerDetailsAsync(_deliveryJob.CustomerId);
                }
                // This runs after loading, so the boundary uses the final Wkt value.
                SetMapBoundary();

                // IsEditEnabled is computed from _deliveryJob, so bindings are notified by hand
                // once the job changes.
                RaisePropertyChanged(nameof(IsEditEnabled));
                RaisePropertyChanged(nameof(ClusterPins));
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(ex), NotificationType.Error);
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Coming back to the foreground reloads the location. OnSleep has no work to do.
        /// </summary>
        public void OnResume()
        {
            LoadLocation();
        }

        public void OnSleep()
        {
        }
    }
}
