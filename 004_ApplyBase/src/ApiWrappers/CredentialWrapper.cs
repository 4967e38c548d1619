/*
 * Fetches the IoT keys with one GET to the IoT keys endpoint through the injected HTTP service,
 * sending its usual request headers, and returns the raw status and body so the caller does the
 * parsing.
 */
using System.Threading.Tasks;
using Apply.Base.ApiWrappers.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Core.Constants;

namespace Apply.Base.ApiWrappers
{
    /// <summary>
    /// Credential Wrapper
    /// </summary>
    /// <seealso cref="ICredentialWrapper" />
    public class CredentialWrapper : ICredentialWrapper
    {
        private readonly IHttpService _httpService;

        public CredentialWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        public async Task<(int StatusCode, string Body)> GetIoTKeysAsync()
        {
            var response = await _httpService.GetRequestResultAsync(ApiEndPoints.IoTKeys, httpRequestHeaders: _httpService.GetRequestHeaders());
            // The response code is cast to its number, so callers compare against plain integers
            // such as 200.
            return ((int)response.ResponseCode, response.ApiResponseContent);
        }
    }
}
