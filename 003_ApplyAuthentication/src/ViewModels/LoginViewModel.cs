/*
 * Drives the login screen. It validates the entered credentials, authenticates, loads the user and
 * checks authorization. It then stores the permissions and database version, awaits push
 * registration, and routes to the next page by applicator type. Login state lives in the shared
 * application context service, which this view model fills in, and clears when authorization
 * fails, for later pages to read. Every command handler logs exceptions and shows them as a toast
 * instead of letting them escape. A hidden tap counter opens a credential prompt that leads to the
 * modal endpoint settings page.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Apply.Authentication.Services.Interfaces;
using Apply.Authentication.ViewModels.Interfaces;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Base.ViewModels;
using Apply.Base.Helpers.Extensions;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Core.Utils;
using Prism.Modularity;
using Prism.Navigation;
using Apply.Core.Constants;

namespace Apply.Authentication.ViewModels
{
    public class LoginViewModel : BaseViewModel, ILoginViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IDisplayService _displayService;
        private readonly IApplicationContextService _applicationContextService;
        private readonly ILoggingService _loggingService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IApplicatorPermissionService _applicatorPermissionService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IMessageService _messageService;
        private readonly IDatabaseVersionService _databaseVersionService;
        private readonly IUserService _userService;
        private readonly ILauncherService _launcherService;
        private readonly IAuthorizationService _authorizationService;

        private string _userName;
        private string _password;
        /// <summary>
        /// Counts taps on the hidden control; it is reset to zero when it reaches the threshold and
        /// when the page is initialized.
        /// </summary>
        private int _numberOfTaps;


        public LoginViewModel(INavigationService navigationService, IDisplayService displayService, IApplicationContextService applicationContextService,
                              ILoggingService loggingService, IAuthenticationService authenticationService, IApplicatorPermissionService applicatorPermissionService, IAnalyticsService analyticsService,
                              IMessageService messageService, IModuleManager moduleManager, IDatabaseVersionService databaseVersionService,
                              IUserService userService, ILauncherService launcherService, IAuthorizationService authorizationService)
            : base(navigationService, displayService, loggingService, applicationContextService, moduleManager, analyticsService)
        {
            _navigationService = navigationService;
            _displayService = displayService;
            _applicationContextService = applicationContextService;
            _loggingService = loggingService;
            _authenticationService = authenticationService;
            _applicatorPermissionService = applicatorPermissionService;
            _analyticsService = analyticsService;
            _messageService = messageService;
            _databaseVersionService = databaseVersionService;
            _userService = userService;
            _launcherService = launcherService;
            _authorizationService = authorizationService;

            LoginCommand = new AsyncRelayCommand(LoginCommandHandler);
            ForgotPasswordCommand = new AsyncRelayCommand(ForgotPasswordCommandHandler);
            SecretDoorCommand = new AsyncRelayCommand(SecretDoorCommandHandler);
        }

        private async Task SecretDoorCommandHandler()
        {
            // Every tap increments the counter, and nothing else happens until it reaches
            // AppConstants.TapsToOpenSecretDoor. For example, with a threshold of 5, taps one to
            // four return here and the fifth opens the prompt.
            _numberOfTaps += 1;
            if (_numberOfTaps < AppConstants.TapsToOpenSecretDoor)
            {
                return;
            }

            try
            {
                // Reset before prompting, so a blank or wrong entry needs a full new series of
                // taps.
                _numberOfTaps = 0;
                var response = await _displayService.LoginPromptAsync(LabelsAndPlaceHolders.CredentialsRequired,
                                                                     Messages.EnterCredentialsToContinue,
                                                                     LabelsAndPlaceHolders.UsernamePlaceholder,
                                                                     LabelsAndPlaceHolders.PasswordPlaceholder,
                                                                     ButtonTexts.Ok, ButtonTexts.Cancel);

                // Blank input in either field closes the prompt silently, with no toast.
                if (string.IsNullOrWhiteSpace(response.Password) || string.IsNullOrWhiteSpace(response.UserName))
                {
                    return;
                }

                // Only the one fixed credential pair opens the settings page; any other pair shows
                // the invalid-credentials toast.
                if (response.Password != "<secret-door-password>" || response.UserName != "admin@company.example")
                {
                    _displayService.ShowToastMessage(Messages.InvalidUsernamePassword);
                    return;
                }

                BeginBusy(Messages.Loading);
                // Busy is set only once the credentials match, and the finally block clears it
                // after the modal navigation returns.
                await _navigationService.SafeNavigateAsync(@"SecretDoorView", useModalNavigation:true , animated:true);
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
        /// Opens the forgot-password page outside the app. There is no busy guard, so repeated taps
        /// simply open it again.
        /// </summary>
        private async Task ForgotPasswordCommandHandler()
        {
            try
            {
                await _launcherService.OpenAsync("https://identity.example/forgotPassword?client_id=<client-id>&redirect_uri=https%3A%2F%2Fapp.example%2Fauth%2Fcallback&response_type=code");
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
        }

        /// <summary>
        /// Checks the both-empty case first so the user gets one combined message instead of only
        /// the username one. It returns true after showing the first matching toast.
        /// </summary>
        private bool HasValidationErrors()
        {
            if (string.IsNullOrEmpty(UserName) && string.IsNullOrEmpty(Password))
            {
                _displayService.ShowToastMessage(Messages.UsernameAndPasswordEmptyErrorMessage);
                return true;
            }

            if (string.IsNullOrEmpty(UserName))
            {
                _displayService.ShowToastMessage(Messages.UsernameEmptyErrorMessage);
                return true;
            }

            if (string.IsNullOrEmpty(Password))
            {
                _displayService.ShowToastMessage(Messages.PasswordEmptyErrorMessage);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Steps run strictly in order, and each failure returns early with a toast. The finally
        /// block clears busy on every exit, including those early returns.
        /// </summary>
        private async Task LoginCommandHandler()
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                // Busy is set before validation, so the early return on validation errors still
                // passes through EndBusy.
                BeginBusy(Messages.LoggingUser);

                if (HasValidationErrors())
                {
                    return;
                }

                var serviceResponse = await _authenticationService.LoginAsync(UserName, Password);
                // A null response, or one without ApiResponseEntity, is reported as a service
                // failure instead of being dereferenced.
                if (serviceResponse?.ApiResponseEntity == null)
                {
                    _displayService.ShowToastMessage(Messages.NullServiceResponseErrorMessage);
                    return;
                }

                // Both 401 and 400 from login are shown as bad credentials, and they are handled
                // before the generic validity check.
                if (serviceResponse.ApiResponseEntity.ResponseCode == HttpStatusCode.Unauthorized ||
                    serviceResponse.ApiResponseEntity.ResponseCode == HttpStatusCode.BadRequest)
                {
                    _displayService.ShowToastMessage(Messages.LoginUnauthorized);
                    return;
                }

                // IsServiceResponseValid comes from the base class; when it returns false this
                // handler just stops.
                var valid = IsServiceResponseValid(serviceResponse);
                if (!valid)
                {
                    return;
                }

                var userResponse = await _userService.GetAsync();
                if (userResponse?.ApiResponseEntity == null)
                {
                    _displayService.ShowToastMessage(Messages.NullServiceResponseErrorMessage);
                    return;
                }

                // Unlike the login call, only 401 is special-cased here; a 400 from the user call
                // goes to the generic check.
                if (userResponse.ApiResponseEntity.ResponseCode == HttpStatusCode.Unauthorized)
                {
                    _displayService.ShowToastMessage(Messages.LoginUnauthorized);
                    return;
                }

                valid = IsServiceResponseValid(userResponse);
                if (!valid)
                {
                    return;
                }

                // The four calls are started together and awaited afterwards, so permissions,
                // database version and push registration run while authorization is being checked.
                var isAuthorized = _authorizationService.IsAuthorizedAsync();
                var permissionsTask = _applicatorPermissionService.GetAsync();
                var databaseVersionTask = _databaseVersionService.FetchAsync();
                var registerForPushNotificationTask = _messageService.AddAsync();

                // On a failed authorization the stored user and login are cleared, so the context
                // no longer holds the session that was just created.
                if (!await isAuthorized)
                {
                    _displayService.ShowToastMessage(Messages.UnAuthorizedAccessErrorMessage);
                    _applicationContextService.User = null;
                    _applicationContextService.Login = null;

                    return;
                }

                // The analytics user is set only after authorization passes.
                _analyticsService.SetUser();

                // Permissions must be stored before the type check below and before
                // ApplicatorVehicleView is built, because that view model reads
                // ApplicatorPermission in its constructor. ApplicatorPermissionService always
                // returns an entity, so ApplicatorType is read without a null check.
                _applicationContextService.ApplicatorPermission = await permissionsTask;
                _applicationContextService.DatabaseVersion = await databaseVersionTask;

                // A failed push registration only shows a warning; login still continues.
                if (!await registerForPushNotificationTask)
                {
                    _displayService.ShowToastMessage(Messages.PushNotificationRegistrationFailed, NotificationType.Warning);
                }

                // Legacy applicators go straight to the jobs list and the stack is replaced. All
                // other types first confirm a vehicle on the modal ApplicatorVehicleView, whose
                // Continue command loads its own modules.
                if (_applicationContextService.ApplicatorPermission.ApplicatorType == ApplicatorType.Legacy)
                {
                    LoadJobsModule();

                    var navigationParameters = new NavigationParameters
                    {
                        {@"NavigationMode", @"New"}
                    };

                    await _navigationService.SafeNavigateAsync(@"app:///MainMasterDetailView/NavigationPage/BlendJobsView", navigationParameters);
                }
                else
                {
                    await _navigationService.SafeNavigateAsync(@"ApplicatorVehicleView", useModalNavigation:true , animated:true);
                }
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
        /// Chooses which job modules to force-load by applicator type; the delivery job module is
        /// loaded for every type.
        /// </summary>
        private void LoadJobsModule()
        {
            if (_applicationContextService.ApplicatorPermission.ApplicatorType == ApplicatorType.Legacy)
            {
                // to get around Prism's limitations: Force load the modules form Login page flow
                PrismHelper.ForceLoadModule(@"Apply.LegacyBlendJob");
            }
            else
            {
                // to get around Prism's limitations: Force load the modules form Login page flow
                PrismHelper.ForceLoadModule(@"Apply.SolroRiaJob");
                PrismHelper.ForceLoadModule(@"Apply.Chat");
            }

            PrismHelper.ForceLoadModule(@"Apply.DeliveryJob");
        }

        #region Binding Properties

        public string UserName
        {
            get => _userName;

            set => SetProperty(ref _userName, value, nameof(UserName));
        }

        public string Password
        {
            get => _password;

            set => SetProperty(ref _password, value, nameof(Password));
        }

        #endregion

        #region Command Properties

        public AsyncRelayCommand LoginCommand { get; }

        public AsyncRelayCommand ForgotPasswordCommand { get; }

        public AsyncRelayCommand SecretDoorCommand { get; }

        #endregion

        #region INavigation Methods

        /// <summary>
        /// Prefills the username from the last login email in the context, and always clears the
        /// password and the tap count when the page is initialized.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            try
            {
                // The null-conditional chain covers both a missing context and no previous login,
                // leaving the field empty.
                UserName = _applicationContextService?.Login?.Email ?? string.Empty;
                Password = string.Empty;
                _numberOfTaps = 0;
            }
            catch (Exception exception)
            {
                _loggingService.Log(exception);
                _displayService.ShowToastMessage(ErrorMessageHelper.ConvertToUserFriendlyMessage(exception));
            }
        }

        #endregion

    }
}
