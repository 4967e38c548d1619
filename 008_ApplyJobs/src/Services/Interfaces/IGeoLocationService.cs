using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core;
using Apply.Core.Entities;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface that returns the latitude and longitude of a position.
    /// </summary>
    public interface IGeoLocationService
    {
        /// <summary>
        /// Gets the jobs with location details as an asynchronous operation.
        /// </summary>
        /// <typeparam name="T">The type of job.</typeparam>
        /// <param name="jobs">The jobs.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<IList<T>>> GetJobsWithLocationsAsync<T>(IList<T> jobs)
            where T : JobBaseEntity;

        /// <summary>
        /// Gets the job with location details as an asynchronous operation.
        /// </summary>
        /// <typeparam name="T">The type of job.</typeparam>
        /// <param name="job">The job.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<T>> GetJobWithLocationAsync<T>(T job)
            where T : JobBaseEntity;
    }
}
