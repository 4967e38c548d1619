using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface to get the api wrapper results of blend jobs.
    /// </summary>
    public interface IBlendJobService
    {
        /// <summary>
        /// Gets the blend job which has a status of in process.
        /// </summary>
        BlendJobEntity InProcessJob { get; }

        /// <summary>
        /// Gets the blend jobs as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<ServiceResponseEntity<IList<SolroRiaJobEntity>>> GetAsync();

        /// <summary>
        /// Gets a blend job given its <paramref name="ticketNumber"/> and <paramref name="uniqueId"/>.
        /// </summary>
        /// <param name="ticketNumber">The ticket number.</param>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<ServiceResponseEntity<SolroRiaJobEntity>> GetAsync(int ticketNumber, int uniqueId);
        
        /// <summary>
        /// Gets the blend job by its field uuid as an asynchronous operation.
        /// </summary>
        /// <param name="ticketNumber">The ticket number.</param>
        /// <param name="fieldUuid">The field uuid.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<ServiceResponseEntity<SolroRiaJobEntity>> GetAsync(int ticketNumber, Guid fieldUuid);

        /// <summary>
        /// Deletes the specified blend job.
        /// </summary>
        /// <param name="uniqueId"></param>
        /// <param name="jobAssignmentId">The job assignment identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<ServiceResponseEntity<bool>> DeleteAsync(int uniqueId, Guid? jobAssignmentId);

        /// <summary>
        /// Updates the job status of the blend job asynchronously.
        /// </summary>
        /// <param name="blendJob">The blend job.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<ServiceResponseEntity<bool>> UpdateAsync(SolroRiaJobEntity blendJob);

        /// <summary>
        /// Gets the calculated line items as an asynchronous operation.
        /// </summary>
        /// <param name="lineItems">The line items.</param>
        /// <param name="acres">The acres.</param>
        /// <param name="calculatedBy">The calculated by.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<ServiceResponseEntity<IList<BlendLineItemModel>>> GetCalculatedLineItemsAsync(IList<BlendLineItemModel> lineItems, double acres, LineItemCalculatedBy calculatedBy);

        /// <summary>
        /// Gets the blend job with status updated to complete.
        /// </summary>
        /// <param name="blendJob">The blend job.</param>
        /// <param name="image">The image.</param>
        /// <returns>The blend job entity.</returns>
        [NotNull]
        SolroRiaJobEntity GetCompletedJob(SolroRiaJobEntity blendJob, byte[] image);

        /// <summary>
        /// Gets the attachments as an asynchronous operation.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<ServiceResponseEntity<IEnumerable<LegacyAttachmentEntity>>> GetAttachmentsAsync(int id);

        /// <summary>
        /// Updates the information about the blend job as an asynchronous operation.
        /// </summary>
        /// <param name="uniqueId">The unique identifier.</param>
        /// <param name="blendJob">The blend job.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        [NotNull]
        Task<ServiceResponseEntity<bool>> UpdateAsync(int uniqueId, BlendJobUpdateRequestModel blendJob);
    }
}
