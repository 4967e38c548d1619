using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface that returns the normalized results of an API Service Wrapper request.
    /// This is responsible for getting the dispatch priorities for skyway.
    /// </summary>
    public interface IDispatchPriorityService
    {
        /// <summary>
        /// Gets the dispatch priorities as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<IList<DispatchPriorityEntity>>> GetAsync();
    }
}
