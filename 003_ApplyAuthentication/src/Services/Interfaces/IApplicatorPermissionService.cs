using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Authentication.Services.Interfaces
{
    /// <summary>
    /// Applicator Permission Service
    /// </summary>
    public interface IApplicatorPermissionService
    {
        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <returns></returns>
        Task<ApplicatorPermissionEntity> GetAsync();
    }
}
