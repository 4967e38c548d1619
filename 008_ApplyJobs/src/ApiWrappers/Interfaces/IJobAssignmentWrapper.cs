using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;

namespace Apply.Jobs.ApiWrappers.Interfaces
{
    /// <summary>
    /// An interface that calls the http request operations related to the job assignments.
    /// </summary>
    public interface IJobAssignmentWrapper
    {
        /// <summary>
        /// Gets the job assignment by ticket number and field uuid as an asynchronous operation.
        /// </summary>
        /// <param name="ticketNumber">The ticket number.</param>
        /// <param name="fieldUuid">The field uuid.</param>
        /// <returns></returns>
        Task<ApiResponseEntity> GetAsync(int ticketNumber, Guid fieldUuid);

        /// <summary>
        /// Gets the job assignment by job assignment identifier.
        /// </summary>
        /// <param name="jobAssignmentId">The job assignment identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync(Guid jobAssignmentId);

        /// <summary>
        /// Patches the values of the job assignment.
        /// </summary>
        /// <param name="jobAssignmentId">The job assignment identifier.</param>
        /// <param name="patchDocuments">The patch documents.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> PatchAsync(Guid jobAssignmentId, IEnumerable<PatchDocumentModel> patchDocuments);

        /// <summary>
        /// Reassigns the primary applicator as an asynchronous operation.
        /// </summary>
        /// <param name="jobAssignmentId">The job assignment identifier.</param>
        /// <param name="request">The updated primary applicator request.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> ReassignAsync(Guid jobAssignmentId, UpdatePrimaryApplicatorRequestModel request);
    }
}
