using System;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Authentication.ApiWrappers.Interfaces
{
    /// <summary>
    /// Sky Applicator Permission Wrapper
    /// </summary>
    public interface ISkyApplicatorPermissionWrapper
    {
        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <param name="skyUserId">The sky user identifier.</param>
        /// <returns></returns>
        Task<ApiResponseEntity> GetAsync(Guid skyUserId);
    }
}
