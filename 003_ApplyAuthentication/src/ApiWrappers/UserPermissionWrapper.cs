using System;
using System.Threading.Tasks;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;

namespace Apply.Authentication.ApiWrappers
{
    /// <summary>
    /// User Permission Wrapper
    /// </summary>
    /// <seealso cref="IUserPermissionWrapper" />
    public class UserPermissionWrapper : IUserPermissionWrapper
    {
        #region Private Members

        /// <summary>
        /// The HTTP service
        /// </summary>
        private readonly IHttpService _httpService;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UserPermissionWrapper" /> class.
        /// </summary>
        /// <param name="httpService">The HTTP service.</param>
        public UserPermissionWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResponseEntity> GetAsync(Guid skyUserId)
        {
            // The user id is sent as an indexed query parameter, "[0].skyUserGuid", which is a
            // list-binding style. The response is a list, so AuthorizationService picks the
            // matching entry by SkyUserGuid.
            return await _httpService.GetRequestResultAsync($"permissions/appliedpermissions?[0].skyUserGuid={skyUserId}", HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
        }

        #endregion Public Methods
    }
}
