/*
 * Drives the side menu. Selecting an option saves it as the launch choice when it is a job list,
 * loads any module the option needs, and navigates to that option's page. The same command runs on
 * first navigation with the stored preference, so the app opens on the last chosen job list. The
 * base class keeps its dependencies private, so this class holds its own copies for the menu
 * logic.
 */
using System;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Prism.Commands;
using Prism.Modularity;
using Prism.Navigation;
using Prism.Services;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Core.Resources;
using System.Reflection;

namespace Apply.Base.ViewModels
{
    public class MainMasterDetailViewModel :
        BaseViewModel,
        IMainMasterDetailViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IDisplayService _displayService;
        private readonly ILoggingService _loggingService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IModuleManager _moduleManager;
        private MasterOption _selectedOption;

        public MainMasterDetailViewModel(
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
            // The command takes a nullable option, so a missing parameter reaches the handler as
            // null and is ignored.
            OptionSelectedCommand = new DelegateCommand<MasterOption?>(OptionSelectedCommandHandler);
            // Read once here; Name has no setter, so a later change of user is not reflected.
            Name = _applicationContextService.User.Name;
        }

        private async void OptionSelectedCommandHandler(MasterOption? option)
        {
            // Null or the already selected option does nothing, so tapping the current entry does
            // not navigate again.
            if (!option.HasValue ||
                SelectedOption == option.Value)
            {
                return;
            }

            // The selection is stored before navigating, so it stays changed even if the
            // navigation below fails.
            SelectedOption = option.Value;
            try
            {
                // Saved before the module load and navigation, so a failure there still leaves the
                // preference updated.
                SetDefaultLaunch(SelectedOption);
                await _navigationService.SafeNavigateAsync(GetNavigationPath(SelectedOption), null, false, true);
            }
            catch (TargetInvocationException)
            {
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                _displayService.ShowToastMessage(ex.ConvertToUserFriendlyMessage());
            }
        }

        private string GetNavigationPath(MasterOption selectedOption)
        {
            switch (selectedOption)
            {
                case MasterOption.BlendJobs:
                    return "NavigationPage/BlendJobsView";
                case MasterOption.DeliveryJobs:
                    return "NavigationPage/DeliveryJobsView";
                case MasterOption.Settings:
                    // Settings and route overview load their module before the path is returned,
                    // so the module is in place when the navigation runs. The job lists load no
                    // module.
                    _moduleManager.LoadModule("Apply.Settings");
                    return "NavigationPage/SettingsView?DefaultDetail=JobDefaultsView";
                case MasterOption.RouteOverview:
                    _moduleManager.LoadModule("Apply.Map");
                    return "NavigationPage/RouteOverviewView";
                default:
                    // An unlisted option throws here; the handler's general catch logs it and
                    // shows a toast.
                    throw new ArgumentOutOfRangeException(nameof(selectedOption), selectedOption, Messages.InvalidValue);
            }
        }

        private void SetDefaultLaunch(MasterOption masterOption)
        {
            // Only the two job lists are remembered as launch options; Settings and RouteOverview
            // are never saved.
            if (masterOption != MasterOption.BlendJobs &&
                masterOption != MasterOption.DeliveryJobs)
            {
                return;
            }

            UserPreferenceEntity userPreference = _applicationContextService.UserPreference;
            userPreference.MasterOption = masterOption;
            // Assigning back is what persists the change, since the setter writes to the settings
            // store.
            _applicationContextService.UserPreference = userPreference;
        }

        public DelegateCommand<MasterOption?> OptionSelectedCommand { get; }

        public MasterOption SelectedOption
        {
            get => _selectedOption;
            private set => SetProperty(ref _selectedOption, value, nameof(SelectedOption));
        }

        public string Name { get; }

        public override void Initialize(INavigationParameters parameters)
        {
            // Only a fresh navigation restores the saved option; other modes, such as going back,
            // keep the current selection.
            if (parameters.GetNavigationMode() == NavigationMode.New)
            {
                // With nothing stored, the preference getter returns a new entity, so the command
                // receives that entity's MasterOption rather than null.
                OptionSelectedCommand.Execute(_applicationContextService.UserPreference?.MasterOption);
            }
        }
    }
}
