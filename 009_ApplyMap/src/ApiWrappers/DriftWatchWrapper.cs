/*
 * Queries the driftwatch dispatch integration for records inside a latitude and longitude bounding
 * box given as its north, east, south and west edges.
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
    public class DriftWatchWrapper : IDriftWatchWrapper
    {
        private readonly IHttpService _httpService;

        public DriftWatchWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        /// <summary>
        /// Formatting with the current culture would write 46.5 as 46,5 in locales that use a
        /// decimal comma and break the query values.
        /// </summary>
        public async Task<ApiResponseEntity> GetAsync(double north, double east, double south, double west)
        {
            // The bounds go into the query string with invariant culture number formatting.
            return await _httpService.GetRequestResultAsync(FormattableString.Invariant($"dispatch-integrations/driftwatch?north={north}&east={east}&south={south}&west={west}"), HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
        }
    }
}
