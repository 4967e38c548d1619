/*
 * Fetches the dispatch priority list with a single GET to a fixed path, with no body and fresh
 * headers, and returns the service's response untouched.
 */
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Jobs.ApiWrappers.Interfaces;

namespace Apply.Jobs.ApiWrappers
{
    /// <inheritdoc />
    public class SkyDispatchPriorityWrapper : ISkyDispatchPriorityWrapper
    {
        /// <summary>
        /// This is the only dependency, and no state is kept between calls.
        /// </summary>
        private readonly IHttpService _httpService;

        public SkyDispatchPriorityWrapper(IHttpService httpService) => _httpService = httpService;

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAsync() =>
            await _httpService.GetRequestResultAsync(
                $"dispatchpriorities",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());
    }
}
