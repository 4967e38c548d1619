/*
 * Forwards a caller-built query string to the geolocations endpoint as a GET with fresh headers
 * and no body. The string is appended after the question mark as is, so it must already be
 * URI-encoded; an empty string leaves a bare trailing question mark.
 */
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Jobs.ApiWrappers.Interfaces;

namespace Apply.Jobs.ApiWrappers
{
    /// <inheritdoc />
    public class GeoLocationWrapper : IGeoLocationWrapper
    {
        private readonly IHttpService _httpService;

        public GeoLocationWrapper(IHttpService httpService) => _httpService = httpService;

        /// <inheritdoc /> 
        public async Task<ApiResponseEntity> GetLocationsAsync(string uriEncodedString) =>
            await _httpService.GetRequestResultAsync(
                $"geolocations?{uriEncodedString}",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());
    }
}
