using Apply.Core.Entities;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Apply.Settings.Services.Interfaces
{
    /// <summary>
    /// Vehicle service interface.
    /// </summary>
    public interface IVehicleService
    {
        /// <summary>
        /// Gets the vehicles.
        /// </summary>
        Task<ServiceResponseEntity<IList<VehicleEntity>>> GetAsync();

        /// <summary>
        /// Updates the applicators vehicle.
        /// </summary>
        /// <param name="vehicleId">The vehicle identifier.</param>
        Task<ServiceResponseEntity<ApplicatorPermissionEntity>> UpdateAsync(int vehicleId);
    }
}
