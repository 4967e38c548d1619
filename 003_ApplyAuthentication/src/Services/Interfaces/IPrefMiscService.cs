using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Authentication.Services.Interfaces
{
    /// <summary>
    /// Preference Misc Service
    /// </summary>
    public interface IPrefMiscService
    {
        /// <summary>
        /// Fetches the prefmisc asynchronous.
        /// </summary>
        /// <param name="key">The preference miscellaneous key.</param>
        /// <returns></returns>
        Task<ServiceResponseEntity<PrefMiscModel>> FetchAsync(string key);
    }
}
