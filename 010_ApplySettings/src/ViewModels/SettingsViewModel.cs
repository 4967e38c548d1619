using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Apply.Authentication.Services.Interfaces;
using Apply.Base.DependencyServices;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Apply.Settings.ViewModels.Interfaces;
using Prism.Commands;
using Prism.Common;
using Prism.Modularity;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace Apply.Settings.ViewModels
{
    /// <summary>
    /// Settings view model.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantJumpStatement", Justification = "Need where statements for testing.")]
    [SuppressMessage("ReSharper", "ConvertIfStatementToReturnStatement", Justification = "Need where statements for testing.")]
    public class SettingsViewModel : BaseViewModel, ISettingsViewModel, IMasterDetailPageOptions
    {
        /// <summary>
        /// The navigation service.
        /// </summary>
        private readonly INavigationService _navigationService;

        /// <summary>
        /// The logging service.
        /// </summary>
        private readonly ILoggingService _loggingService;

        /// <summary>
        /// The display service.
        /// </summary>
        private readonly IDisplayService _displayService;

        /// <summary>
        /// The authentication service.
        /// </summary>
        private readonly IAuthenticationService _authenticationService;

        /// <summary>
        /// The module manager.
        /// </summary>
        private readonly IModuleManager _moduleManager;

        /// <summary>
        /// The device service.
        /// </summary>
        private readonly IDeviceService _deviceService;

        /// <summary>
        /// Gets the sign out command.
        /// </summary>
        /// <value>The sign out command.</value>
        public AsyncRelayCommand SignOutCommand { get; }

        /// <summary>
        /// Gets the job details command.
        /// </summary>
        /// <value>The show job details command.</value>
        public AsyncRelayCommand ShowJobDetailsCommand { get; }

        /// <summary>
        /// Gets the condition details command.
        /// </summary>
        /// <value>The condition details command.</value>
        public AsyncRelayCommand ShowConditionDetailsCommand { get; }

        /// <summary>
        /// Gets the show applicator details command.
        /// </summary>
        /// <value>The show applicator details command.</value>
        public AsyncRelayCommand ShowApplicatorDetailsCommand { get; }

        /// <summary>
        /// Gets the item tapped command.
        /// </summary>
        public DelegateCommand<SettingsOptions?> OptionSelectedCommand { get; }

        /// <summary>
        /// Gets the is applicator sky applicator.
        /// </summary>
        /// <value>The is applicator sky applicator.</value>
        public bool IsSkyApplicator { get; }

        /// <summary>
        /// Gets the selected option.
        /// </summary>
        /// <value>The selected option.</value>
        public SettingsOptions? SelectedOption { get; private set; }

        /// <summary>
        /// Gets the app version.
        /// </summary>
        /// <value>The app version.</value>
        public string AppVersion { get; }

        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName { get; }

        /// <inheritdoc />
        public bool IsPresentedAfterNavigation { get; } = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">The navigation service.</param>
        /// <param name="displayService">The display service.</param>
        /// <param name="applicationContextService">The application context service.</param>
        /// <param name="loggingService">The logging service.</param>
        /// <param name="authenticationService">The authentication service.</param>
        /// <param name="deviceInfoService">The device info service.</param>
        /// <param name="moduleManager">The module manager.</param>
        /// <param name="deviceService">The device service.</param>
        /// <param name="analyticsService">The analytics service.</param>
        public SettingsViewModel(
            INavigationService navigationService,
            IDisplayService displayService,
            IApplicationContextService applicationContextService,
            ILoggingService loggingService,
            IAuthenticationService authenticationService,
            IDeviceInfoService deviceInfoService,
            IModuleManager moduleManager,
            IDeviceService deviceService,
            IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _loggingService = loggingService;
            _authenticationService = authenticationService;
            _moduleManager = moduleManager;
            _deviceService = deviceService;
            OptionSelectedCommand = new DelegateCommand<SettingsOptions?>(OptionSelectedCommandHandler);
            ShowJobDetailsCommand = new AsyncRelayCommand(ShowJobDetailsCommandHandler);
            ShowConditionDetailsCommand = new AsyncRelayCommand(ShowConditionDetailsCommandHandler);
            SignOutCommand = new AsyncRelayCommand(SignOutCommandHandler);
            ShowApplicatorDetailsCommand = new AsyncRelayCommand(ShowApplicatorDetailsCommandHandler);
            AppVersion = deviceInfoService.GetAppVersion();
            UserName = applicationContextService.User?.Name;
            // ApplicatorPermission is dereferenced without a null check, so it must be set before
            // this view model is created; User may be null, leaving UserName null.
            IsSkyApplicator = applicationContextService.ApplicatorPermission.ApplicatorType == ApplicatorType.Sky;
        }

        /// <summary>
        /// Method to handle on show applicator details view command.
        /// </summary>
        private async Task ShowApplicatorDetailsCommandHandler()
        {
            // While a busy operation such as sign out is running, navigation requests are ignored
            // rather than queued.
            if (IsBusy)
            {
                return;
            }

            try
            {
                await _navigationService.SafeNavigateAsync("ApplicatorDetailsView", useModalNavigation: false);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
        }

        /// <summary>
        /// Method to handle when an option is selected.
        /// </summary>
        /// <param name="option">The option.</param>
        private async void OptionSelectedCommandHandler(SettingsOptions? option)
        {
            // A null option or a repeat of the current option does nothing, so tapping the already
            // selected entry again does not push the same page a second time.
            if (option == null || SelectedOption == option)
            {
                return;
            }

            // This handler is async void, so any exception that escaped would go unobserved or end
            // the app; the catch keeps every failure logged and shown.
            try
            {
                // The option is recorded before navigating, so if navigation fails the option
                // still reads as selected and tapping it again will not retry until another option
                // is chosen.
                SelectedOption = option;

                switch (option)
                {
                    case SettingsOptions.Job:
                        // Routing through the command rather than calling the handler directly
                        // keeps the IsBusy check in one place for taps and option selection alike.
                        await ShowJobDetailsCommand.ExecuteAsync(null);
                        break;
                    case SettingsOptions.Condition:
                        await ShowConditionDetailsCommand.ExecuteAsync(null);
                        break;
                    case SettingsOptions.Applicator:
                        await ShowApplicatorDetailsCommand.ExecuteAsync(null);
                        break;
                    // Any SettingsOptions value without a case lands here; the throw is caught
                    // below and shown to the user as a toast instead of crashing the async void
                    // handler.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
        }

        /// <summary>
        /// Method to handle on customize conditions command.
        /// </summary>
        private async Task ShowConditionDetailsCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                // On a tablet the conditions page is wrapped in its own navigation page so it can
                // show as the detail pane with its own stack; on a phone it is pushed onto the
                // current stack.
                var navigationUri = _deviceService.Idiom == TargetIdiom.Tablet
                    ? "CustomNavigationPage/ConditionsView"
                    : "ConditionsView";
                await _navigationService.SafeNavigateAsync(navigationUri, useModalNavigation: false);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
        }

        /// <summary>
        /// Method to handle on show job defaults command.
        /// </summary>
        private async Task ShowJobDetailsCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                await _navigationService.SafeNavigateAsync("JobDefaultsView", useModalNavigation: false);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
        }

        /// <summary>
        /// Sign out handling async.
        /// </summary>
        private async Task SignOutCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                // Marking busy first blocks every other command handler, which all return early on
                // IsBusy, until EndBusy runs in finally.
                BeginBusy(Messages.SigningOut);
                // The authentication module is loaded before logout so its services and the login
                // view are registered when they are used below.
                _moduleManager.LoadModule("Apply.Authentication");
                await _authenticationService.LogoutAsync();
                await _navigationService.SafeNavigateAsync("app:///LoginView", useModalNavigation: false);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
            finally
            {
                // EndBusy runs whether or not logout or navigation failed, so a failed sign out
                // leaves the page usable.
                EndBusy();
            }
        }

        /// <inheritdoc />
        public override async void Initialize(INavigationParameters parameters)
        {
            // Initialize is async void, so failures are caught here and reported, never rethrown.
            try
            {
                // This is used to initially show the device settings page on a tablet device.
                if (_deviceService.Idiom != TargetIdiom.Tablet)
                {
                    return;
                }

                // A missing key, or a value that is not a string, leaves the detail pane
                // unchanged.
                if (!parameters.ContainsKey("DefaultDetail") || parameters.TryGetValue<string>("DefaultDetail", out var detailView) == false)
                {
                    return;
                }

                // The parameter value is used as the navigation URI as given.
                await _navigationService.SafeNavigateAsync(detailView, useModalNavigation: false);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
        }
    }
}
