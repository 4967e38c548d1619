/*
 * Fetches applicator location data by appending a caller-built query string to the
 * skyapplicatorlocation/applicators path and sending it as a JSON GET through the shared HTTP
 * service, with no body and the service's own headers.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Map.ApiWrappers.Interfaces;

namespace Apply.Map.ApiWrappers
{
    public class ApplicatorLocationWrapper : IApplicatorLocationWrapper
    {
        private readonly IHttpService _httpService;

        public ApplicatorLocationWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        public async Task<ApiResponseEntity> GetAsync(string uriEncodedString)
        {
            // Null, empty and whitespace-only queries all raise ArgumentNullException, so no
            // request goes out without a query.
            if (string.IsNullOrWhiteSpace(uriEncodedString))
            {
                throw new ArgumentNullException(nameof(uriEncodedString));
            }

            return await _httpService.GetRequestResultAsync($"skyapplicatorlocation/applicators?{uriEncodedString}", HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
        }
    }
}
