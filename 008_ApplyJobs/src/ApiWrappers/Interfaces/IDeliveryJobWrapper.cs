using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Jobs.ApiWrappers.Interfaces
{
    /// <summary>
    /// An interface that calls the Http API services related to the delivery jobs.
    /// </summary>
    public interface IDeliveryJobWrapper
    {
        /// <summary>
        /// Gets the delivery jobs as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync();

        /// <summary>
        /// Gets the delivery job by id as an asynchronous operation.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync(Guid id);

        /// <summary>
        /// Locks the delivery job as an asynchronous operation.
        /// </summary>
        /// <param name="id">The job identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> LockAsync(Guid id);

        /// <summary>
        /// Updates the delivery job by patching it as an asynchronous operation.
        /// </summary>
        /// <param name="id">The job identifier.</param>
        /// <param name="checkForLoadedTickets">If set to <c>true</c> [check for loaded tickets].</param>
        /// <param name="patchDocuments">The changes to match on the job.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> UpdateAsync(Guid id, bool checkForLoadedTickets, IEnumerable<PatchDocumentModel> patchDocuments);

        /// <summary>
        /// Updates the delivery job as an asynchronous operation.
        /// </summary>
        /// <param name="id">The job identifier.</param>
        /// <param name="input">The job information.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> UpdateAsync(Guid id, string input);
    }
}
