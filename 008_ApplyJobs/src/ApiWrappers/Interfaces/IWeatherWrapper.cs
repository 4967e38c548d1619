using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Jobs.ApiWrappers.Interfaces
{
    /// <summary>
    /// An interface to get the http request result for the weather service.
    /// </summary>
    public interface IWeatherWrapper
    {
        /// <summary>
        /// Gets the weather as an asynchronous operation.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync(double latitude, double longitude);
    }
}
