/*
 * Fetches weather for the device's current location or for a given position through the weather
 * wrapper, and wraps the outcome in a ServiceResponseEntity. Both public methods go through
 * GetWeatherFromPositionAsync. ResponseEntity is set only when the call succeeds. Failed calls are
 * logged and still return the raw response.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services.Interfaces;
using Newtonsoft.Json;

namespace Apply.Jobs.Services
{
    public class WeatherService : IWeatherService
    {
        private readonly ILocationService _locationService;
        private readonly IWeatherWrapper _weatherWrapper;
        private readonly ILoggingService _loggingService;

        public WeatherService(
            ILocationService locationService,
            IWeatherWrapper weatherWrapper,
            ILoggingService loggingService)
        {
            _locationService = locationService;
            _weatherWrapper = weatherWrapper;
            _loggingService = loggingService;
        }

        private async Task<ServiceResponseEntity<WeatherInformationModel>> GetWeatherFromPositionAsync(PositionEntity position)
        {
            // With no position no request is made, and an empty ApiResponseEntity is returned with
            // a null payload.
            if (position == null)
            {
                return new ServiceResponseEntity<WeatherInformationModel>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            var weatherResult = await _weatherWrapper.GetAsync(position.Latitude, position.Longitude);

            // A null wrapper result returns the same shape as a null position, so callers cannot
            // tell these two cases apart.
            if (weatherResult == null)
            {
                return new ServiceResponseEntity<WeatherInformationModel>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            // Only a success status leads to deserializing the response content into the weather
            // model.
            if (weatherResult.IsSuccessStatusCode)
            {
                return new ServiceResponseEntity<WeatherInformationModel>
                {
                    ApiResponseEntity = weatherResult,
                    ResponseEntity =
                        JsonConvert.DeserializeObject<WeatherInformationModel>(weatherResult.ApiResponseContent)
                };
            }

            // Only failed HTTP responses are logged; the null-position and null-result cases
            // return without logging. The failed response is still returned so callers can inspect
            // its status.
            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(weatherResult));
            return new ServiceResponseEntity<WeatherInformationModel>
            {
                ApiResponseEntity = weatherResult,
                ResponseEntity = null
            };
        }

        public async Task<ServiceResponseEntity<WeatherInformationModel>> GetCurrentWeatherAsync()
        {
            // A null location from the location service falls through to the no-position branch.
            var location = await _locationService.GetCurrentLocationAsync();
            return await GetWeatherFromPositionAsync(location);
        }

        public async Task<ServiceResponseEntity<WeatherInformationModel>> GetWeatherAsync(PositionEntity position)
        {
            return await GetWeatherFromPositionAsync(position);
        }
    }
}
