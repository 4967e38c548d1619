/*
 * Posts a caller-serialized location payload to the userlocations endpoint through the shared HTTP
 * service. The string is sent unchanged as the JSON body and the response is returned as is;
 * SkyUserLocationWrapper fulfils the same contract against a different endpoint.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Jobs.ApiWrappers.Interfaces;
using Newtonsoft.Json;

namespace Apply.Jobs.ApiWrappers
{
    /// <inheritdoc />
    public class LegacyUserLocationWrapper : IUserLocationWrapper
    {
        private readonly IHttpService _httpService;

        public LegacyUserLocationWrapper(IHttpService httpService) => _httpService = httpService;

        /// <inheritdoc />
        public async Task<ApiResponseEntity> SendLocationAsync(string input) =>
            await _httpService.GetRequestResultAsync(
                $"userlocations",
                HttpRequestContentType.Json,
                HttpRequestType.Post,
                input,
                _httpService.GetRequestHeaders());
    }
}
