using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Jobs.ApiWrappers.Interfaces
{
    /// <summary>
    /// An interface to call the API service for getting the geolocations.
    /// </summary>
    public interface IGeoLocationWrapper
    {
        /// <summary>
        /// Gets the locations as an asynchronous operation.
        /// </summary>
        /// <param name="uriEncodedString">The URI encoded string.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetLocationsAsync(string uriEncodedString);
    }
}
