using System.Threading.Tasks;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface for using external maps to navigate with in the device using preferred maps.
    /// </summary>
    public interface IExternalMapService
    {
        /// <summary>
        /// Opens an external map to navigate the user to <paramref name="latitude"/> and <paramref name="longitude"/>
        /// as an asynchronous operation.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="title">The title.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<bool> OpenAsync(double latitude, double longitude, string title);
    }
}
