using System;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface that get the information about the job assignments.
    /// </summary>
    public interface IJobAssignmentService
    {
        /// <summary>
        /// Gets the information about the job assignment as an asynchronous operation.
        /// </summary>
        /// <param name="ticketNumber">The ticket number.</param>
        /// <param name="fieldUuid">The field UUID.</param>
        /// <returns></returns>
        Task<ServiceResponseEntity<JobAssignmentEntity>> GetAsync(int ticketNumber, Guid fieldUuid);

        /// <summary>
        /// Gets the information about the job assignment by job assignment id as an asynchronous operation.
        /// </summary>
        /// <param name="jobAssignmentId">The job assignment identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<JobAssignmentEntity>> GetAsync(Guid jobAssignmentId);

        /// <summary>
        /// Saves the information of the job assignment as an asynchrous operation.
        /// </summary>
        /// <param name="jobAssignmentId">The job assignment identifier.</param>
        /// <param name="meetingPoint">The meeting point.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<bool>> SaveAsync(Guid jobAssignmentId, PositionEntity meetingPoint);

        /// <summary>
        /// Reassigns the primary applicator as an asynchronous operatiom.
        /// </summary>
        /// <param name="jobAssignmentId">The job assignment identifier.</param>
        /// <param name="newPrimaryApplicatorId">The new primary applicator identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<bool>> ReassignAsync(Guid jobAssignmentId, Guid newPrimaryApplicatorId);
    }
}
