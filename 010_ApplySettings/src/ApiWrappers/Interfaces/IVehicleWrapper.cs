using System;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models;
using System.Collections.Generic;

namespace Apply.Settings.ApiWrappers.Interfaces
{
    /// <summary>
    /// Vehicle wrapper service.
    /// </summary>
    public interface IVehicleWrapper
    {
        /// <summary>
        /// Gets the vehicles.
        /// </summary>
        Task<ApiResponseEntity> GetAsync();

        /// <summary>
        /// Updates the applicators vehicle.
        /// </summary>
        /// <param name="applicatorId">The applicator identifier.</param>
        /// <param name="jsonPatchDocument">The json patch document.</param>
        Task<ApiResponseEntity> UpdateAsync(Guid applicatorId, IList<PatchDocumentModel> jsonPatchDocument);
    }
}
