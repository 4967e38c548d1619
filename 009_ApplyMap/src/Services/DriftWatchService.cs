/*
 * Fetches driftwatch records around a map position and maps the DriftWatchModel results to
 * DriftWatchEntity with AutoMapper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;
using AutoMapper;
using Apply.Map.Services.Interfaces;
using Apply.Map.ApiWrappers.Interfaces;
using Apply.Core.Models;
using Apply.Base.Services.Interfaces;
using Apply.Base.Helpers;

namespace Apply.Map.Services
{
    public class DriftWatchService : IDriftWatchService
    {
        private readonly IDriftWatchWrapper _driftWatchWrapper;
        private readonly ILoggingService _loggingService;
        private readonly IMapper _mapper;

        public DriftWatchService(IDriftWatchWrapper driftWatchWrapper, ILoggingService loggingService, IMapper mapper)
        {
            _driftWatchWrapper = driftWatchWrapper;
            _loggingService = loggingService;
            _mapper = mapper;
        }

        /// <summary>
        /// For a location at latitude 45.5 and longitude -120.2, the request bounds are north 46.5,
        /// east -119.2, south 44.5 and west -121.2.
        /// </summary>
        public async Task<ServiceResponseEntity<IList<DriftWatchEntity>>> GetAsync(PositionEntity location)
        {
            // The bounds are a box of one degree each way around the location.
            var response = await _driftWatchWrapper.GetAsync(location.Latitude + 1, location.Longitude + 1, location.Latitude - 1, location.Longitude - 1);

            // The whole result is treated as page 1, and the mapper converts the model list into a
            // list of entities in one call.
            return ApiServiceHelper.GetPagedServiceResponse<DriftWatchEntity, DriftWatchModel>(1, response, _loggingService, models => _mapper.Map<IList<DriftWatchEntity>>(models));
        }
    }
}
