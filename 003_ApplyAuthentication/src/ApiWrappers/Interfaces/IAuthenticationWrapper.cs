using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models.RequestModels;

namespace Apply.Authentication.ApiWrappers.Interfaces
{
    /// <summary>
    /// Authentication Wrapper
    /// </summary>
    public interface IAuthenticationWrapper
    {
        /// <summary>
        /// Logins the asynchronous.
        /// </summary>
        /// <param name="loginRequest">The login request.</param>
        /// <returns></returns>
        Task<ApiResponseEntity> LoginAsync(CognitoLoginRequestModel loginRequest);

        /// <summary>
        /// Logs the out asynchronous.
        /// </summary>
        /// <param name="formUrlInput">The form URL input.</param>
        /// <returns></returns>
        Task<ApiResponseEntity> LogoutAsync(IDictionary<string, string> formUrlInput);
    }
}
