using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Jobs.ApiWrappers.Interfaces
{
    /// <summary>
    /// An interface to get the http request result for the user location.
    /// </summary>
    public interface IUserLocationWrapper
    {
        /// <summary>
        /// Sends the location as an asynchronous operation.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> SendLocationAsync(string input);
    }
}
