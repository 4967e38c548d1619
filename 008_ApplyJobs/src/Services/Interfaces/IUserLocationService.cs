using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface to get the normalized results of the api wrapper call to get the users location.
    /// </summary>
    public interface IUserLocationService
    {
        /// <summary>
        /// Sends the the latitude and longitude of the user to the server as an asynchronous operation.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="heading">The heading.</param>
        /// <returns></returns>
        Task<ServiceResponseEntity<bool>> SendAsync(double latitude, double longitude, double heading);
    }
}
