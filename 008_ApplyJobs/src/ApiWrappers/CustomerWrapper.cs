/*
 * Reads a customer record and its contacts by GET, passing the request headers from the injected
 * IHttpService.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Jobs.ApiWrappers.Interfaces;

namespace Apply.Jobs.ApiWrappers
{
    public class CustomerWrapper : ICustomerWrapper
    {
        private readonly IHttpService _httpService;

        public CustomerWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        /// <summary>
        /// Escaping keeps characters such as '/' or spaces in the customer id from breaking the
        /// route; a null id makes EscapeDataString throw ArgumentNullException.
        /// </summary>
        public async Task<ApiResponseEntity> GetAsync(string id)
        {
            return await _httpService.GetRequestResultAsync($"customers/{Uri.EscapeDataString(id)}", HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
        }

        public async Task<ApiResponseEntity> GetContactsAsync(string id)
        {
            return await _httpService.GetRequestResultAsync($"customers/{Uri.EscapeDataString(id)}/contacts", HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
        }
    }
}
