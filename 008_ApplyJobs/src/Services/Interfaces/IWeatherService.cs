using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface that returns the normalized results in calling the api wrapper for the weather service.
    /// </summary>
    public interface IWeatherService
    {
        /// <summary>
        /// Gets the current weather as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<WeatherInformationModel>> GetCurrentWeatherAsync();

        /// <summary>
        /// Gets the specific weather as an asynchronous operation.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<WeatherInformationModel>> GetWeatherAsync(PositionEntity position);
    }
}
