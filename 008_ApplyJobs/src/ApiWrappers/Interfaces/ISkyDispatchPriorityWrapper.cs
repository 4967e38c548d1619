using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Jobs.ApiWrappers.Interfaces
{
    /// <summary>
    /// An interface to get the http request result for sky dispatch priorities.
    /// </summary>
    public interface ISkyDispatchPriorityWrapper
    {
        /// <summary>
        /// Gets the dispatch priorities as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync();
    }
}
