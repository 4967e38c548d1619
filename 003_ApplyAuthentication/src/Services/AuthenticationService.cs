using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Authentication.Services.Interfaces;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;
using AutoMapper;
using MonkeyCache;
using Newtonsoft.Json;

namespace Apply.Authentication.Services
{
    /// <summary>
    /// Authentication service
    /// </summary>
    /// <seealso cref="Apply.Authentication.Services.Interfaces.IAuthenticationService" />
    public partial class AuthenticationService : IAuthenticationService
    {
        #region Constants

        /// <summary>
        /// The client identifier key
        /// </summary>
        private const string ClientIdKey = "client_id";

        /// <summary>
        /// The client secret key
        /// </summary>
        private const string ClientSecretKey = "client_secret";

        /// <summary>
        /// The grant type key
        /// </summary>
        private const string GrantTypeKey = "grant_type";

        /// <summary>
        /// The scope key
        /// </summary>
        private const string ScopeKey = "scope";

        /// <summary>
        /// The token type key
        /// </summary>
        private const string TokenTypeKey = "token_type";

        /// <summary>
        /// The token key
        /// </summary>
        private const string TokenKey = "token";

        /// <summary>
        /// The revocation token type value
        /// </summary>
        private const string RevocationTokenTypeValue = "access_token";

        /// <summary>
        /// The client identifier value
        /// </summary>
        private const string ClientIdValue = "YOUR_CLIENT_ID";

        /// <summary>
        /// The client secret value
        /// </summary>
        private const string ClientSecretValue = "YOUR_CLIENT_SECRET";

        /// <summary>
        /// The open identifier scope
        /// </summary>
        private const string OpenIdScope = "openid";

        /// <summary>
        /// The skydentity scope
        /// </summary>
        private const string SkydentityScope = "skydentity";

        /// <summary>
        /// The profile scope
        /// </summary>
        private const string ProfileScope = "profile";

        #endregion Constants

        #region Private Members

        /// <summary>
        /// The logging service
        /// </summary>
        private readonly ILoggingService _loggingService;

        /// <summary>
        /// The authentication wrapper
        /// </summary>
        private readonly IAuthenticationWrapper _authenticationWrapper;

        /// <summary>
        /// The application context service
        /// </summary>
        private readonly IApplicationContextService _applicationContextService;

        /// <summary>
        /// The barrel
        /// </summary>
        private readonly IBarrel _barrel;

        /// <summary>
        /// The message service
        /// </summary>
        private readonly IMessageService _messageService;

        /// <summary>
        /// The database context
        /// </summary>
        private readonly IDatabaseContext _databaseContext;

        /// <summary>
        /// The mapper
        /// </summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// The user service
        /// </summary>
        private readonly IUserService _userService;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationService" /> class.
        /// </summary>
        /// <param name="loggingService">The logging service.</param>
        /// <param name="authenticationWrapper">The authentication wrapper.</param>
        /// <param name="applicationContextService">The application context service.</param>
        /// <param name="messageService">The message service.</param>
        /// <param name="databaseContext">The database context.</param>
        /// <param name="barrel">The barrel.</param>
        /// <param name="mapper">The mapper.</param>
        /// <param name="userService">The user service.</param>
        public AuthenticationService(ILoggingService loggingService, IAuthenticationWrapper authenticationWrapper, IApplicationContextService applicationContextService, IMessageService messageService, IDatabaseContext databaseContext, IBarrel barrel, IMapper mapper, IUserService userService)
        {
            _loggingService = loggingService;
            _authenticationWrapper = authenticationWrapper;
            _applicationContextService = applicationContextService;
            _messageService = messageService;
            _databaseContext = databaseContext;
            _barrel = barrel;
            _mapper = mapper;
            _userService = userService;
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Gets the token revocation data form.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        private static Dictionary<string, string> GetTokenRevocationDataForm(string token)
        {
            // Builds the form body posted to the revocation endpoint. The token type and the grant
            // type both carry the access token type value, and the three scopes are joined by
            // single spaces into one value, e.g. "openid skydentity profile".
            return new Dictionary<string, string>
            {
                { TokenKey, token },
                { TokenTypeKey, RevocationTokenTypeValue },
                { ClientIdKey, ClientIdValue },
                { ClientSecretKey, ClientSecretValue },
                { GrantTypeKey, RevocationTokenTypeValue },
                { ScopeKey, $"{OpenIdScope} {SkydentityScope} {ProfileScope}" }
            };
        }

        /// <summary>
        /// Clears the cache.
        /// </summary>
        private void ClearCache()
        {
            // Empties every entry in the barrel, not only the ones this service wrote, so any
            // cached data for the signed-out user is gone after logout.
            _barrel.EmptyAll();
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Logs in asynchronously. A success stores the login (token, expiry, email) and then the signed-in user in the
        /// application context, so the calls that follow are sent with the new token; wrong credentials come back as
        /// the token route's 400/401 response without an entity.
        /// </summary>
        /// <param name="email">The email.</param>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        public async Task<ServiceResponseEntity<LoginEntity>> LoginAsync(string email, string password)
        {
            var loginResponse = ApiServiceHelper.Convert<LoginModel, LoginEntity>(
                await _authenticationWrapper.LoginAsync(new CognitoLoginRequestModel { Email = email, Password = password }),
                _loggingService,
                login => UserMappingHelper.Convert(login, email));

            if (loginResponse.ResponseEntity != null)
            {
                _applicationContextService.Login = loginResponse.ResponseEntity;
                _applicationContextService.User = (await _userService.GetAsync())?.ResponseEntity;
            }

            return loginResponse;
        }

        /// <summary>
        /// Logs the out asynchronousl.
        /// </summary>
        /// <returns></returns>
        public async Task<ServiceResponseEntity<bool>> LogoutAsync()
        {
            // Clear Cache
            ClearCache();

            // Removes the current push notification token from devices the user is logged in with.
            var deleteMessageTask = _messageService.DeleteAsync();

            // Clear database context
            _databaseContext.DeleteAll();

            // The push device delete is started before the database is cleared and only awaited
            // afterwards, so the two run side by side. It must finish before the Login and
            // PushNotificationToken values are reset below, because DeleteAsync reads the current
            // push token and session to build its request.
            await deleteMessageTask;

            // The revocation request is started with the token still in place. The token is
            // cleared from the context straight after, so the token being revoked has to be read
            // before that reset.
            var login = _applicationContextService.Login;
            var logoutTask = _authenticationWrapper.LogoutAsync(GetTokenRevocationDataForm(login.Token));

            // Delete Login and User information from context
            login.Token = null;
            // The login object is kept, with only its token set to null, and is written back so
            // the context setter sees the change. User and push token are cleared completely.
            _applicationContextService.Login = login;
            _applicationContextService.User = null;
            _applicationContextService.PushNotificationToken = null;

            // The local sign-out above has already happened by this point. The returned value only
            // reports whether the server revoked the token; a false result does not mean the user
            // is still signed in locally.
            if (logoutTask == null)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = false
                };
            }

            var logoutApiResult = await logoutTask;

            if (logoutApiResult == null)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = false
                };
            }

            if (logoutApiResult.IsSuccessStatusCode)
            {
                return new ServiceResponseEntity<bool>
                {
                    ApiResponseEntity = logoutApiResult,
                    ResponseEntity = true,
                };
            }

            // A revocation call that comes back with a failing status is logged. The local data
            // stays cleared either way.
            _loggingService.Log(Base.Helpers.ErrorMessageHelper.GenerateServiceErrorMessage(logoutApiResult));

            return new ServiceResponseEntity<bool>
            {
                ApiResponseEntity = logoutApiResult,
                ResponseEntity = false
            };
        }

        #endregion Public Methods
    }
}
