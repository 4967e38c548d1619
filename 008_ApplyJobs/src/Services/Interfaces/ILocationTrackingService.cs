using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface helper that interacts with the Geolocator Plugin.
    /// </summary>
    public interface ILocationTrackingService
    {
        /// <summary>
        /// Sets up which platform should receive 
        /// and how often the position should change as an asynchronous operation. 
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task InitializeAsync();

        /// <summary>
        /// Invokes the <see cref="IGeolocator.PositionChanged"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PositionEventArgs"/> instance containing the event data.</param>
        void InvokePositionChanged(object sender, PositionEventArgs e);
    }
}
