/*
 * Exposes two job-default switches, capture signature and update inventory, and writes every
 * change straight into the application context's UserSetting. Each command flips its property
 * through the setter, so command toggles and direct binding share the same write-through path.
 * Initialize reads both values from UserSetting under a busy indicator, and it logs and toasts any
 * failure instead of rethrowing.
 */
namespace Apply.Settings.ViewModels
{
    using System;
    using Apply.Authentication.ViewModels;
    using Apply.Core.Utils;
    using Apply.Base.ViewModels;
    using Apply.Core.Resources;
    using Prism.Modularity;
    using Prism.Navigation;
    using Apply.Base.Services.Interfaces;
    using Apply.Base.Helpers;
    using Apply.Settings.ViewModels.Interfaces;

    public class JobDefaultsViewModel : BaseViewModel, IJobDefaultsViewModel
    {
        /// <summary>
        /// These backing fields mirror the UserSetting flags and change only through the property
        /// setters.
        /// </summary>
        private bool _captureSignature;
        private bool _updateInventory;
        private readonly IDisplayService _displayService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly ILoggingService _loggingService;

        public JobDefaultsViewModel(INavigationService navigationService, IDisplayService displayService, IApplicationContextService applicationContextService,
            ILoggingService loggingService, IModuleManager moduleManager, IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _displayService = displayService;
            _applicationContextService = applicationContextService;
            _loggingService = loggingService;
            UpdateInventoryCommand = new RelayCommand(UpdateInventoryCommandHandler);
            CaptureSignatureCommand = new RelayCommand(CaptureSignatureCommandHandler);
        }


        public bool CaptureSignature
        {
            get => _captureSignature;
            set
            {
                // The write-back below runs on every set, with no check for a changed value, so
                // assigning the same value still reassigns UserSetting.
                SetProperty(ref _captureSignature, value);
                // Read, change, assign back: the modified object is passed through the UserSetting
                // setter instead of relying only on changes to the value the getter returned.
                var userSettings = _applicationContextService.UserSetting;
                userSettings.IsCaptureSignatureRequired = _captureSignature;
                _applicationContextService.UserSetting = userSettings;
            }
        }

        public bool UpdateInventory
        {
            get => _updateInventory;
            set
            {
                SetProperty(ref _updateInventory, value);
                var userSettings = _applicationContextService.UserSetting;
                userSettings.IsUpdateInventoryEnabled = _updateInventory;
                _applicationContextService.UserSetting = userSettings;
            }
        }

        /// <summary>
        /// Goes through the property, not the field, so the toggle passes through both SetProperty
        /// and the write-back.
        /// </summary>
        private void CaptureSignatureCommandHandler()
        {
            CaptureSignature = !CaptureSignature;
        }

        private void UpdateInventoryCommandHandler()
        {
            UpdateInventory = !UpdateInventory;
        }

        public RelayCommand CaptureSignatureCommand { get; }
        public RelayCommand UpdateInventoryCommand { get; }

        public override void Initialize(INavigationParameters parameters)
        {
            try
            {
                BeginBusy(Messages.LoadingSettings);

                // Assigning through the properties runs their setters, so loading also writes the
                // same values back to UserSetting once per property.
                CaptureSignature = _applicationContextService.UserSetting.IsCaptureSignatureRequired;
                UpdateInventory = _applicationContextService.UserSetting.IsUpdateInventoryEnabled;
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
    }
}
