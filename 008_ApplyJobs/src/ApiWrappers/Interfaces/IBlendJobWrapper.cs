using System;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Enumerations;

namespace Apply.Jobs.ApiWrappers.Interfaces
{
    /// <summary>
    /// An interface to get the http request result for the blend job.
    /// </summary>
    public interface IBlendJobWrapper
    {
        /// <summary>
        /// Gets the blend jobs as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync();

        /// <summary>
        /// Gets the blend jobs as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync(int id);

        /// <summary>
        /// Updates the job status as an asynchronous operation.
        /// </summary>
        /// <param name="ticketNumber">The job id.</param>
        /// <param name="input">The job input.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> UpdateJobAsync(int ticketNumber, string input);
        
        /// <summary>
        /// Completes the multi field job as an asynchronous operation.
        /// </summary>
        /// <param name="ticketNumber">The job id.</param>
        /// <param name="fieldId">The field id.</param>
        /// <param name="input">The job input.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> CompleteMultiFieldJobAsync(int ticketNumber, Guid fieldId, string input);
        
        /// <summary>
        /// Recalculates the blend line item.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="jobAcres">The job acres.</param>
        /// <param name="calculatedBy">The calculated by.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> RecalculateBlendLineItemAsync(string input, double jobAcres, LineItemCalculatedBy calculatedBy);
        
          /// <summary>
        /// Gets the attachments as an asynchronous operation.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAttachmentsAsync(int id);

        /// <summary>
        /// Updates the information about the blend job as an asynchronous operation.
        /// </summary>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <param name="input">The input.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> UpdateBlendJobAsync(int uniqueId, string input);

        /// <summary>
        /// Removes the blend job by its <paramref name="uniqueId"/>.
        /// </summary>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> DeleteAsync(int uniqueId, Guid? jobAssignmentId);
    }
}
