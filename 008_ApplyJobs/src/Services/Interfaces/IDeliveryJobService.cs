using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core;
using Apply.Core.Entities;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface that returns the normalized results of an API Service Wrapper request.
    /// This is responsible for getting, deleting, locking and updating delivery jobs.
    /// </summary>
    public interface IDeliveryJobService
    {
        /// <summary>
        /// Gets the delivery jobs as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<ServiceResponseEntity<IEnumerable<DeliveryJobEntity>>> GetAsync();

        /// <summary>
        /// Gets the specific delivery job as an asynchronous operation.
        /// </summary>
        /// <param name="id">The job identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<ServiceResponseEntity<DeliveryJobEntity>> GetAsync(Guid id);

        /// <summary>
        /// Removes the delivery job as an asynchronous operation.
        /// </summary>
        /// <param name="id">The job identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<bool>> DeleteAsync(Guid id);

        /// <summary>
        /// Locks the delivery job as an asynchronous operation.
        /// </summary>
        /// <param name="id">The job identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<bool>> LockAsync(Guid id);

        /// <summary>
        /// Gets the delivery job with updated job status.
        /// </summary>
        /// <param name="deliveryJob">The delivery job.</param>
        /// <param name="image">The image.</param>
        /// <returns>The delivery job entity.</returns>
        DeliveryJobEntity GetCompletedJob(DeliveryJobEntity deliveryJob, byte[] image);
        
        /// <summary>
        /// Updates the status of the delivery job as an asynchronous operation.
        /// </summary>
        /// <param name="deliveryJob">The delivery job.</param>
        /// <param name="isLocked">If set to <c>true</c> [is locked].</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<bool>> UpdateAsync(DeliveryJobEntity deliveryJob, bool isLocked);

        /// <summary>
        /// Updates the job status name as an asynchronous operation.
        /// </summary>
        /// <param name="id">The job identifier.</param>
        /// <param name="status">The status.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<bool>> UpdateJobStatusAsync(Guid id, string status);
    }
}
