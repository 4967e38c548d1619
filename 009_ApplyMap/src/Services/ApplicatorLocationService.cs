/*
 * Produces applicator location breadcrumbs for a set of applicators, joined with their full
 * applicator records. GetAsync starts the location request and the applicator lookup together and
 * awaits both. It then hands the raw location response and the applicator list to Convert, which
 * deserializes, sorts and maps through ApiServiceHelper with logging.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Map.ApiWrappers.Interfaces;
using Apply.Map.Services.Interfaces;
using Newtonsoft.Json;
using Apply.Core.Constants;

namespace Apply.Map.Services
{
    public class ApplicatorLocationService : IApplicatorLocationService
    {
        private readonly IApplicatorLocationWrapper _applicatorLocationWrapper;
        private readonly ILoggingService _loggingService;
        private readonly IApplicatorService _applicatorService;

        public ApplicatorLocationService(
            IApplicatorLocationWrapper applicatorLocationWrapper,
            ILoggingService loggingService,
            IApplicatorService applicatorService)
        {
            _applicatorLocationWrapper = applicatorLocationWrapper;
            _loggingService = loggingService;
            _applicatorService = applicatorService;
        }

        /// <summary>
        /// The deserializer sorts positions by CreatedAt, oldest first, before the mapping helper
        /// pairs them with the applicators; a null deserialization result stays null rather than
        /// becoming an empty list.
        /// </summary>
        private ServiceResponseEntity<IList<ApplicatorLocationEntity>> Convert(
            ApiResponseEntity apiResponseEntity,
            IList<ApplicatorEntity> applicators)
        {
            return ApiServiceHelper.Convert(
                apiResponseEntity,
                _loggingService,
                (applicatorPositions) =>
                {
                    return ApplicatorLocationMappingHelper.Convert(applicatorPositions, applicators);
                }, s =>
                {
                    var result = JsonConvert.DeserializeObject<IList<ApplicatorPositionModel>>(s);

                    if (result == null)
                    {
                        return null;
                    }

                    // Order BreadCrumbs by Date
                    return result.OrderBy(x => x.CreatedAt).ToArray();
                });
        }

        public async Task<ServiceResponseEntity<IList<ApplicatorLocationEntity>>> GetAsync(IList<ApplicatorEntity> applicators)
        {
            // A null or empty applicator list makes no request and returns a response built from
            // two nulls.
            if (!(applicators?.Count > 0))
            {
                return ApiServiceHelper.GetServiceResponse<IList<ApplicatorLocationEntity>>(null, null);
            }

            // Both calls are started before either is awaited, so the two requests run at the same
            // time; the query is built from the applicators with AppConstants.MaxSafeUrlLength as
            // its length limit.
            var getBreadcrumbsTask = _applicatorLocationWrapper.GetAsync(StringHelper.GetUriEncodedString(applicators, AppConstants.MaxSafeUrlLength));

            var serviceResponseMembersTask = _applicatorService.GetAsync(applicators.Select(x => x.Id).ToArray());

            // Wait for tasks to complete
            var apiResponse = await getBreadcrumbsTask;

            var serviceResponseMembers = await serviceResponseMembersTask;

            // If the applicator lookup returns null, a null applicator list goes to the mapping
            // step.
            return Convert(apiResponse, serviceResponseMembers?.ResponseEntity);
        }
    }
}
