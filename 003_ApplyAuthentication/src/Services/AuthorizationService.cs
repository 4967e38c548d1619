/*
 * Decides whether the user held in the application context may use the app. A user with no id or
 * no company is refused at once. A user holding any feature other than the two app-only markers is
 * allowed without a network call. Otherwise the user's applied permissions are fetched from the
 * server, and the user is allowed only if the "Apply" permission's groups contain the app-only
 * group. A failed request is logged and counts as a refusal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Authentication.Services.Interfaces;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Newtonsoft.Json;

namespace Apply.Authentication.Services
{
    /// <summary>
    /// Authorization Service
    /// </summary>
    /// <seealso cref="Apply.Authentication.Services.Interfaces.IAuthorizationService" />
    public class AuthorizationService : IAuthorizationService
    {
        #region Constants

        /// <summary>
        /// The application only permission
        /// </summary>
        private const string AppOnlyPermission = "App Only";

        /// <summary>
        /// The application only user
        /// </summary>
        private const string AppOnlyUser = "appOnlyUser";

        #endregion Constants

        #region Private Members

        /// <summary>
        /// The user permission wrapper
        /// </summary>
        private readonly IUserPermissionWrapper _userPermissionWrapper;

        /// <summary>
        /// The application context service
        /// </summary>
        private readonly IApplicationContextService _applicationContextService;

        /// <summary>
        /// The logging service
        /// </summary>
        private readonly ILoggingService _loggingService;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizationService" /> class.
        /// </summary>
        /// <param name="userPermissionWrapper">The user permission wrapper.</param>
        /// <param name="applicationContextService">The application context service.</param>
        /// <param name="loggingService">The logging service.</param>
        public AuthorizationService(IUserPermissionWrapper userPermissionWrapper, IApplicationContextService applicationContextService, ILoggingService loggingService)
        {
            _userPermissionWrapper = userPermissionWrapper;
            _applicationContextService = applicationContextService;
            _loggingService = loggingService;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Determines whether this instance is authorized asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> IsAuthorizedAsync()
        {
            // A null user or an empty Id or CompanyId means there is no usable session, so the
            // result is false before any request is made.
            if (_applicationContextService.User == null
                || _applicationContextService.User.Id == Guid.Empty
                || _applicationContextService.User.CompanyId == Guid.Empty)
            {
                return false;
            }

            // Comparisons ignore case, and a null Features list counts as having no other
            // features. Example: {"App Only", "Reports"} gives true because of "Reports", while
            // {"appOnlyUser"} gives false and falls through to the server check.
            var hasOtherFeatures = _applicationContextService.User.Features?.Any(x =>
                !x.Equals(AppOnlyPermission, StringComparison.InvariantCultureIgnoreCase)
                && !x.Equals(AppOnlyUser, StringComparison.InvariantCultureIgnoreCase)) ?? false;

            if (hasOtherFeatures)
            {
                return true;
            }

            // The wrapper puts this id into the query string as skyUserGuid of the first list
            // entry.
            var result = await _userPermissionWrapper.GetAsync(_applicationContextService.User.Id);
            // A non-success status is logged and treated as not authorized.
            if (!result.IsSuccessStatusCode)
            {
                _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(result));
                return false;
            }

            // The content is read as a JSON list of UserPermissionModel.
            var userPermissions = JsonConvert.DeserializeObject<IList<UserPermissionModel>>(result.ApiResponseContent);

            // Each null-conditional step turns a missing entry into null, and "== true" maps that
            // null to false. Example: groups ["app only"] under "Apply" gives true, while a
            // missing user entry, a missing "Apply" permission or a null Groups all give false.
            return userPermissions?
                .FirstOrDefault(x => x.SkyUserGuid == _applicationContextService.User.Id)?
                .Permissions?
                .FirstOrDefault(x => x.Name.Equals("Apply", StringComparison.InvariantCultureIgnoreCase))?
                .Groups?
                .Any(p => p.Equals(AppOnlyPermission, StringComparison.InvariantCultureIgnoreCase)) == true;
        }


        #endregion Public Methods
    }
}
