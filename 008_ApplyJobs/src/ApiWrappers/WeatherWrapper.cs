/*
 * Requests weather for a coordinate pair with a GET whose path carries both values as segments.
 * Both are formatted with the invariant culture, so the decimal separator is always a point: 41.5
 * and -93.25 give weather/41.5/-93.25 even on a device whose culture uses a comma.
 */
using System.Globalization;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Jobs.ApiWrappers.Interfaces;

namespace Apply.Jobs.ApiWrappers
{
    /// <inheritdoc />
    public class WeatherWrapper : IWeatherWrapper
    {
        private readonly IHttpService _httpService;

        public WeatherWrapper(IHttpService httpService) => _httpService = httpService;

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAsync(double latitude, double longitude) =>
            await _httpService.GetRequestResultAsync(
                $"weather/{latitude.ToString(CultureInfo.InvariantCulture)}/{longitude.ToString(CultureInfo.InvariantCulture)}",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());
    }
}
