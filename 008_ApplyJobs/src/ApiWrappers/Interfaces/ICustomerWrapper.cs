using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Jobs.ApiWrappers.Interfaces
{
    /// <summary>
    /// An interface to get the http request result for the customer.
    /// </summary>
    public interface ICustomerWrapper
    {
        /// <summary>
        /// Gets the customer by id as an asynchronous operation.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync(string id);

        /// <summary>
        /// Gets the customer contacts as an asynchronous operation.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetContactsAsync(string id);
    }
}
