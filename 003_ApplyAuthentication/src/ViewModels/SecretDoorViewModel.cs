/*
 * Lets the user edit the two base URLs, for authentication and for API calls, that are held in the
 * application context service. Initialize copies the current values into the page, and the user
 * then edits trimmed copies. Update writes them back with a trailing slash and closes the modal,
 * while Cancel closes it without writing anything. Restore only resets the edited fields to
 * built-in defaults, so Update is still needed to apply them. The enabled flags are computed
 * properties, refreshed whenever either URL changes.
 */
using System;
using System.Threading.Tasks;
using Apply.Authentication.ViewModels.Interfaces;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Extensions;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Prism.Modularity;
using Prism.Navigation;

namespace Apply.Authentication.ViewModels
{
    public class SecretDoorViewModel : BaseViewModel, ISecretDoorViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IDisplayService _displayService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly ILoggingService _loggingService;

        /// <summary>
        /// These are edited copies, not the live values; they reach the context only through
        /// UpdateCommandHandler.
        /// </summary>
        private string _authenticationBaseUrl;
        private string _apiBaseUrl;

        public SecretDoorViewModel(INavigationService navigationService, IDisplayService displayService, ILoggingService loggingService,
                                   IApplicationContextService applicationContextService, IModuleManager moduleManager, IAnalyticsService analyticsService)
            : base(navigationService, displayService, loggingService, applicationContextService,moduleManager,analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _applicationContextService = applicationContextService;
            _loggingService = loggingService;

            UpdateCommand = new AsyncRelayCommand(UpdateCommandHandler);
            RestoreCommand = new RelayCommand(RestoreCommandHandler);
            CancelCommand = new AsyncRelayCommand(CancelCommandHandler);
        }

        /// <summary>
        /// Appends a slash only when one is missing: a value ending in "/v1" becomes "/v1/", and
        /// one already ending in "/" is unchanged. Callers check for blank input first, because
        /// EndsWith on null would throw.
        /// </summary>
        private static string AddTrailingBackSlash(string inputUrl)
        {
            return !inputUrl.EndsWith(@"/", StringComparison.OrdinalIgnoreCase) ? $@"{inputUrl}/" : inputUrl;
        }

        private async Task CancelCommandHandler()
        {
            try
            {
                BeginBusy(Messages.Loading);
                // Closes the modal page and discards the edits; nothing is written to the context.
                await PrismExtensions.GoBackAsync(_navigationService, null, true, true);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
            finally
            {
                EndBusy();
            }
        }

        /// <summary>
        /// Both flags depend on both URLs, so each setter raises both.
        /// </summary>
        private void EnabledPropertiesChanged()
        {
            RaisePropertyChanged(nameof(IsRestoreEnabled));
            RaisePropertyChanged(nameof(IsUpdateEnabled));
        }

        /// <summary>
        /// Only fills the fields with the defaults; they take effect after Update.
        /// </summary>
        private void RestoreCommandHandler()
        {
            AuthenticationBaseUrl = @"https://identity-api.example/";
            ApiBaseUrl = @"https://api.example/";
        }

        private async Task UpdateCommandHandler()
        {
            try
            {
                // The blank check runs before BeginBusy, so this toast appears without a busy
                // indicator.
                if (string.IsNullOrWhiteSpace(ApiBaseUrl) || string.IsNullOrWhiteSpace(AuthenticationBaseUrl))
                {
                    _displayService.ShowToastMessage(Messages.UrlCannotBeEmpty);
                    return;
                }

                BeginBusy(Messages.Loading);

                // The context receives the slash-terminated form, and IsUpdateEnabled compares the
                // edited fields against these stored values.
                _applicationContextService.AuthenticationBaseUrl = AddTrailingBackSlash(AuthenticationBaseUrl);
                _applicationContextService.ApiBaseUrl = AddTrailingBackSlash(ApiBaseUrl);

                await PrismExtensions.GoBackAsync(_navigationService, null, true, true);
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
            finally
            {
                EndBusy();
            }
        }

        #region Binding Properties

        public string AuthenticationBaseUrl
        {
            get => _authenticationBaseUrl;

            set
            {
                // Trimmed on set, so surrounding spaces never reach the context; a null value
                // stays null.
                SetProperty(ref _authenticationBaseUrl, value?.Trim(), nameof(AuthenticationBaseUrl));
                EnabledPropertiesChanged();
            }
        }

        public string ApiBaseUrl
        {
            get => _apiBaseUrl;

            set
            {
                SetProperty(ref _apiBaseUrl, value?.Trim(), nameof(ApiBaseUrl));
                EnabledPropertiesChanged();
            }
        }

        #endregion

        #region Command Properties

        public AsyncRelayCommand UpdateCommand { get; }

        public RelayCommand RestoreCommand { get; }

        public AsyncRelayCommand CancelCommand { get; }


        #endregion

        #region Immutable Properties

        /// <summary>
        /// Enabled whenever either field differs from its built-in default.
        /// </summary>
        public bool IsRestoreEnabled => ApiBaseUrl != @"https://api.example/" ||
                                        AuthenticationBaseUrl != @"https://identity-api.example/";

        /// <summary>
        /// Enabled whenever either field differs from what the context currently holds. The
        /// comparison is exact, so an entry without its trailing slash counts as a change.
        /// </summary>
        public bool IsUpdateEnabled => ApiBaseUrl != _applicationContextService.ApiBaseUrl ||
                                       AuthenticationBaseUrl != _applicationContextService.AuthenticationBaseUrl;


        #endregion

        #region INavigation Methods

        /// <summary>
        /// Assigning through the setters also trims the loaded values and refreshes both enabled
        /// flags.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            try
            {
                BeginBusy(Messages.Loading);

                AuthenticationBaseUrl = _applicationContextService.AuthenticationBaseUrl;
                ApiBaseUrl = _applicationContextService.ApiBaseUrl;
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
            finally
            {
                EndBusy();
            }
        }

        #endregion

    }
}
