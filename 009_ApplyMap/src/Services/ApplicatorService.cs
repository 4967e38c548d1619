/*
 * Fetches applicators by Guid id through the applicator wrapper and turns the raw response into a
 * service response of ApplicatorEntity, mapped from ApplicatorModel by ApplicatorMappingHelper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Map.ApiWrappers.Interfaces;
using Apply.Map.Services.Interfaces;

namespace Apply.Map.Services
{
    public class ApplicatorService : IApplicatorService
    {
        private readonly IApplicatorWrapper _applicatorWrapper;
        private readonly ILoggingService _loggingService;

        public ApplicatorService(IApplicatorWrapper applicatorWrapper, ILoggingService loggingService)
        {
            _applicatorWrapper = applicatorWrapper;
            _loggingService = loggingService;
        }

        public async Task<ServiceResponseEntity<IList<ApplicatorEntity>>> GetAsync(IReadOnlyList<Guid> uniqueIds)
        {
            // A null list throws here; an empty list passes on, and the wrapper then throws
            // ArgumentException.
            if (uniqueIds == null)
            {
                throw new ArgumentNullException(nameof(uniqueIds));
            }

            var response = await _applicatorWrapper.GetAsync(uniqueIds);

            // Page number 1 is passed because the wrapper asks for every id on a single page.
            return ApiServiceHelper.GetPagedServiceResponse<ApplicatorEntity, ApplicatorModel>(1, response, _loggingService, ApplicatorMappingHelper.Convert);
        }
    }
}
