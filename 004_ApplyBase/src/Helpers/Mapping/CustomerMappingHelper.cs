using System.Linq;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Base.Helpers.Mapping
{
    /// <summary>
    /// Customer model to entity persist and check for existence
    /// </summary>
    public static class CustomerMappingHelper
    {
        /// <summary>
        /// The projection of the customer model to customer entity to persist on database
        /// </summary>
        /// <param name="customer">The customer model to project to entity</param>
        /// <returns>CustomerEntity: customer entity ready to persist</returns>
        public static CustomerEntity Convert(CustomerModel customer)
        {
            // The customer is not null-checked and throws on null. Contacts are projected lazily,
            // so ContactMappingHelper runs each time the sequence is enumerated, not here.
            return new CustomerEntity
                   {
                       Contacts = customer.Contacts?.Select(ContactMappingHelper.Convert),
                       FirstName = customer.FirstName,
                       Guid = customer.Uuid,
                       Id = customer.Id,
                       LastName = customer.LastName,
                       PhoneNumber = customer.PhoneNumber,
                       SalesPersonFullName = customer.SalesPersonFullName
                   };
        }
    }
}
