/*
 * Posts a caller-serialized location payload to the skyapplicatorlocation endpoint as the JSON
 * body, with fresh headers. It fulfils the same contract as LegacyUserLocationWrapper, so the
 * implementation that gets injected decides which endpoint receives positions.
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
    public class SkyUserLocationWrapper : IUserLocationWrapper
    {
        private readonly IHttpService _httpService;

        public SkyUserLocationWrapper(IHttpService httpService) => _httpService = httpService;

        /// <inheritdoc />
        public async Task<ApiResponseEntity> SendLocationAsync(string input) =>
            await _httpService.GetRequestResultAsync(
                $"skyapplicatorlocation",
                HttpRequestContentType.Json,
                HttpRequestType.Post,
                input,
                _httpService.GetRequestHeaders());
    }
}
