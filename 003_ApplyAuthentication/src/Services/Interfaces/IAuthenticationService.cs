using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Authentication.Services.Interfaces
{
    /// <summary>
    /// Authentication Service
    /// </summary>
    public interface IAuthenticationService
    {
        /// <summary>
        /// Logins the asynchronous.
        /// </summary>
        /// <param name="email">The email.</param>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        Task<ServiceResponseEntity<LoginEntity>> LoginAsync(string email, string password);

        /// <summary>
        /// Logout Async
        /// </summary>
        /// <returns></returns>
        Task<ServiceResponseEntity<bool>> LogoutAsync();
    }
}
