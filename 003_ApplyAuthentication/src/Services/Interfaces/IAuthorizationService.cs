using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Authentication.Services.Interfaces
{
    /// <summary>
    /// Authorization service
    /// </summary>
    public interface IAuthorizationService
    {
        /// <summary>
        /// Determines whether this instance is authorized asynchronous.
        /// </summary>
        /// <returns></returns>
        Task<bool> IsAuthorizedAsync();
    }
}
