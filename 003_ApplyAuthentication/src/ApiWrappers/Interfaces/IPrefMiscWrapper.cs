using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Authentication.ApiWrappers.Interfaces
{
    /// <summary>
    /// Preference Misc Wrapper
    /// </summary>
    public interface IPrefMiscWrapper
    {
        /// <summary>
        /// Gets the preference miscellaneous asynchronous.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        Task<ApiResponseEntity> GetAsync(string key);
    }
}
