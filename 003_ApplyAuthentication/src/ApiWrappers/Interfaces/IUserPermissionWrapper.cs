using System;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Authentication.ApiWrappers.Interfaces
{
    /// <summary>
    /// User Permission Wrapper
    /// </summary>
    public interface IUserPermissionWrapper
    {
        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <returns></returns>
        Task<ApiResponseEntity> GetAsync(Guid skyUserId);
    }
}
