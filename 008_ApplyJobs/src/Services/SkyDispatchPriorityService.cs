/*
 * Loads the dispatch priority list from the dispatch priority wrapper and turns its JSON reply
 * into DispatchPriorityEntity items. The items are first read as DispatchPriorityModel and then
 * mapped through AutoMapper.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services.Interfaces;
using Apply.Core.Models;
using AutoMapper;
using Newtonsoft.Json;

namespace Apply.Jobs.Services
{
    /// <summary>
    /// On success the priorities are read from the response body; otherwise ResponseEntity is
    /// null. Failures are not logged here, unlike ProductService.
    /// </summary>
    public class SkyDispatchPriorityService : IDispatchPriorityService
    {
        private readonly ISkyDispatchPriorityWrapper _skyDispatchPriorityWrapper;
        private readonly ILoggingService _loggingService;
        private readonly IMapper _mapper;

        public SkyDispatchPriorityService(ISkyDispatchPriorityWrapper skyDispatchPriorityWrapper,
            ILoggingService loggingService,
            IMapper mapper)
        {
            _skyDispatchPriorityWrapper = skyDispatchPriorityWrapper;
            _loggingService = loggingService;
            _mapper = mapper;
        }

        public async Task<ServiceResponseEntity<IList<DispatchPriorityEntity>>> GetAsync()
        {
            var apiResponse = await _skyDispatchPriorityWrapper.GetAsync();

            // A null wrapper reply still gives callers a non-null, fresh ApiResponseEntity to
            // inspect.
            if (apiResponse == null)
            {
                return new ServiceResponseEntity<IList<DispatchPriorityEntity>>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                // The whole DispatchPriorityModel list is mapped in one eager call. This relies on
                // the injected IMapper knowing how to map DispatchPriorityModel to
                // DispatchPriorityEntity.
                return new ServiceResponseEntity<IList<DispatchPriorityEntity>>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = _mapper.Map<IList<DispatchPriorityEntity>>(
                        JsonConvert.DeserializeObject<List<DispatchPriorityModel>>(apiResponse.ApiResponseContent))
                };
            }

            // The wrapper's reply is kept so callers can read the failing status.
            return new ServiceResponseEntity<IList<DispatchPriorityEntity>>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }
    }
}
