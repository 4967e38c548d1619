using System;
using System.Threading.Tasks;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;

namespace Apply.Authentication.ApiWrappers
{
    /// <summary>
    /// Sky Applicator Permission Wrapper
    /// </summary>
    /// <seealso cref="Apply.Authentication.ApiWrappers.Interfaces.ISkyApplicatorPermissionWrapper" />
    public class SkyApplicatorPermissionWrapper: ISkyApplicatorPermissionWrapper
    {
        #region Private Members

        /// <summary>
        /// The HTTP service
        /// </summary>
        private readonly IHttpService _httpService;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SkyApplicatorPermissionWrapper"/> class.
        /// </summary>
        /// <param name="httpService">The HTTP service.</param>
        public SkyApplicatorPermissionWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <param name="skyUserId">The sky user identifier.</param>
        /// <returns></returns>
        public async Task<ApiResponseEntity> GetAsync(Guid skyUserId)
        {
            // The user id is formatted into the path with the Guid default format, e.g.
            // "applicators/users/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx".
            return await _httpService.GetRequestResultAsync($"applicators/users/{skyUserId}", HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
        }

        #endregion Public Methods
    }
}
