/*
 * Fetches a customer, or a customer's contacts, through the customer API wrapper and maps the JSON
 * body to entities with the mapping helpers. Both methods return the same three outcomes. A
 * missing wrapper response gives an empty ApiResponseEntity and a null result. A success status
 * gives the raw response plus the mapped result. Any other status is logged and returns the raw
 * response with a null result. Callers detect failure by a null ResponseEntity and look at
 * ApiResponseEntity for the cause.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Mapping;
using Apply.Core.Models;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services.Interfaces;
using Newtonsoft.Json;

namespace Apply.Jobs.Services
{
    public class CustomerService : ICustomerService
    {
        #region Dependency Injection Constructor

        public CustomerService(
            ILoggingService loggingService,
            ICustomerWrapper customerWrapper)
        {
            _loggingService = loggingService;
            _customerWrapper = customerWrapper;
        }

        #endregion

        #region Fields

        private readonly ILoggingService _loggingService;
        private readonly ICustomerWrapper _customerWrapper;

        #endregion

        #region ICustomerService

        /// <summary>
        /// The id goes to the wrapper unchanged; nothing here checks it for null or empty.
        /// </summary>
        public async Task<ServiceResponseEntity<CustomerEntity>> GetAsync(string id)
        {
            var apiResponse = await _customerWrapper.GetAsync(id);
            // A new ApiResponseEntity is built here so that ApiResponseEntity is never null on
            // return, even when no HTTP result came back.
            if (apiResponse == null)
            {
                return new ServiceResponseEntity<CustomerEntity>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            // Attempt to get the customer
            if (apiResponse.IsSuccessStatusCode)
            {
                var site = JsonConvert.DeserializeObject<CustomerModel>(apiResponse.ApiResponseContent);
                return new ServiceResponseEntity<CustomerEntity>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = CustomerMappingHelper.Convert(site)
                };
            }

            // Only non-success statuses are logged; the null-response case above returns without
            // logging.
            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<CustomerEntity>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        public async Task<ServiceResponseEntity<IList<ContactEntity>>> GetContactsAsync(string id)
        {
            var apiResponse = await _customerWrapper.GetContactsAsync(id);
            if (apiResponse == null)
            {
                return new ServiceResponseEntity<IList<ContactEntity>>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            // Attempt to get the contacts
            if (apiResponse.IsSuccessStatusCode)
            {
                // Each ContactModel is mapped individually, and ToList runs the mapping once here
                // rather than on every enumeration by the caller.
                var contacts = JsonConvert.DeserializeObject<IList<ContactModel>>(apiResponse.ApiResponseContent);
                return new ServiceResponseEntity<IList<ContactEntity>>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = contacts.Select(ContactMappingHelper.Convert).ToList()
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<IList<ContactEntity>>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        #endregion
    }
}
