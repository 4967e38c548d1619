/*
 * Lets the user choose whether weather conditions use the device location or the field location,
 * and opens the customize-conditions page. The choice lives in UseFieldLocation, whose setter
 * notifies the display label WeatherLocation and writes the value into the shared UserSetting.
 * Initialize reads the stored setting into that property. ChangeLocationCommand sets it from a
 * menu built from the two labels in WeatherLocations.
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
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Apply.Settings.ViewModels
{
    public class ConditionsViewModel : BaseViewModel, IConditionsViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IDisplayService _displayService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly ILoggingService _loggingService;

        bool _useFieldLocation;
        /// <summary>
        /// Maps the boolean to one of the two menu labels, which also serves as the preselected
        /// menu entry.
        /// </summary>
        public string WeatherLocation
        {
            get
            {
                if (!UseFieldLocation)
                    return LabelsAndPlaceHolders.UseDeviceLocation;

                return LabelsAndPlaceHolders.UseFieldLocation;
            }
        }

        public ConditionsViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            IApplicationContextService applicationContextService,
            ILoggingService loggingService,
            IModuleManager moduleManager,
            IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _applicationContextService = applicationContextService;
            _loggingService = loggingService;

            ChangeLocationCommand = new AsyncRelayCommand(ChangeLocationCommandHandler);
            ViewCustomizeConditionsCommand = new AsyncRelayCommand(ViewCustomizeConditionsCommandHandler);
        }

        async Task ChangeLocationCommandHandler()
        {
            try
            {
                var response = await _displayService.ShowMenuAsync<string>(LabelsAndPlaceHolders.CaptureWeatherLocationHeaderText, WeatherLocations, WeatherLocation);
                // A blank or whitespace response leaves the setting unchanged.
                if (string.IsNullOrWhiteSpace(response))
                    return;

                // Any non-blank answer other than the field-location label turns the field
                // location off.
                UseFieldLocation = LabelsAndPlaceHolders.UseFieldLocation == response;
            }
            catch (TaskCanceledException ex)
            {
                // Cancellation is only logged, with no toast shown to the user.
                _loggingService.Log(ex);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage());
            }
        }

        async Task ViewCustomizeConditionsCommandHandler()
        {
            if (IsBusy)
                return;

            try
            {
                await _navigationService.SafeNavigateAsync("CustomizeConditionsView");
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

        public bool UseFieldLocation
        {
            get => _useFieldLocation;
            set
            {
                SetProperty(ref _useFieldLocation, value);
                // WeatherLocation is notified and the setting is written on every assignment, even
                // when SetProperty finds the value unchanged.
                RaisePropertyChanged(nameof(WeatherLocation));

                // The settings object is read, changed and assigned back, so the change goes
                // through the context service's UserSetting setter instead of depending on whether
                // the getter returns a shared instance.
                var settings = _applicationContextService.UserSetting;
                settings.UseFieldLocation = _useFieldLocation;
                _applicationContextService.UserSetting = settings;
            }
        }

        public AsyncRelayCommand ChangeLocationCommand { get; }

        public AsyncRelayCommand ViewCustomizeConditionsCommand { get; }

        public override void Initialize(INavigationParameters parameters)
        {
            try
            {
                BeginBusy(Messages.LoadingSettings);
                // Loading goes through the property setter, so it also refreshes the label and
                // writes the same value back to UserSetting.
                UseFieldLocation = _applicationContextService.UserSetting.UseFieldLocation;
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
        /// Menu entries in display order. ChangeLocationCommandHandler compares the menu response
        /// against these same labels.
        /// </summary>
        static readonly List<string> WeatherLocations = new List<string>
        {
            LabelsAndPlaceHolders.UseDeviceLocation, // Default
            LabelsAndPlaceHolders.UseFieldLocation
        };
    }
}
