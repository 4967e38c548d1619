using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface that returns the normalized results of an API Service Wrapper request.
    /// This is responsible for getting customer information or updating it.
    /// </summary>
    public interface ICustomerService
    {
        /// <summary>
        /// Gets the customer with a specific id as an asynchronous operation.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<CustomerEntity>> GetAsync(string id);

        /// <summary>
        /// Gets the contacts of a customer with a specific id as an asynchronous operation.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<IList<ContactEntity>>> GetContactsAsync(string id);
    }
}
