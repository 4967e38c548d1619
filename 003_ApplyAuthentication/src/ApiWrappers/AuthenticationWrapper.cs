using System.Threading.Tasks;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models.RequestModels;
using Newtonsoft.Json;

namespace Apply.Authentication.ApiWrappers
{
    /// <summary>
    /// Authentication Wrapper
    /// </summary>
    /// <seealso cref="Apply.Authentication.ApiWrappers.Interfaces.IAuthenticationWrapper" />
    public class AuthenticationWrapper : IAuthenticationWrapper
    {
        #region Private Members

        /// <summary>
        /// The HTTP service
        /// </summary>
        private readonly IHttpService _httpService;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationWrapper" /> class.
        /// </summary>
        /// <param name="httpService">The HTTP service.</param>
        public AuthenticationWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Logins the asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResponseEntity> LoginAsync(CognitoLoginRequestModel loginRequest)
        {
            // The login request is sent as a JSON POST without the shared request headers. Every
            // other call in these wrappers passes GetRequestHeaders.
            return await _httpService.GetRequestResultAsync("cognito-skydentity/token", HttpRequestContentType.Json, HttpRequestType.Post, JsonConvert.SerializeObject(loginRequest));
        }

        /// <summary>
        /// Logs the out asynchronous.
        /// </summary>
        /// <param name="formUrlInput">The form URL input.</param>
        /// <returns></returns>
        public async Task<ApiResponseEntity> LogoutAsync(System.Collections.Generic.IDictionary<string, string> formUrlInput)
        {
            // Revocation is sent as a form-urlencoded POST with the shared headers.
            // AuthenticationService starts this call after it has already started clearing local
            // data.
            return await _httpService.PostFormUrlRequestResultAsync("connect/revocation", formUrlInput, _httpService.GetRequestHeaders());
        }

        #endregion Public Methods
    }
}
