using System.Threading.Tasks;
using Apply.Core;
using Apply.Core.Entities;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface that returns the user's current location.
    /// </summary>
    public interface ILocationService
    {
        /// <summary>
        /// Navigates to the user as an asynchronous operation.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<bool> NavigateToAsync(string name, double latitude, double longitude);

        /// <summary>
        /// Gets the current location of the user as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<PositionEntity> GetCurrentLocationAsync();
    }
}
