/*
 * Reports the applicator's position to the backend. After checking the user session, it serializes
 * the coordinates and heading to JSON, together with company, applicator, time and any job
 * assignment in progress. It sends them through the user location wrapper and reduces the reply to
 * a success flag.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models.RequestModels;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services.Interfaces;
using Newtonsoft.Json;

namespace Apply.Jobs.Services
{
    public class SkyUserLocationService : IUserLocationService
    {
        private readonly IUserLocationWrapper _userLocationWrapper;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly IBlendJobContext _blendJobContext;

        public SkyUserLocationService(
            IUserLocationWrapper userLocationWrapper,
            IApplicationContextService applicationContextService,
            IDateTimeProvider dateTimeProvider,
            IBlendJobContext blendJobContext)
        {
            _userLocationWrapper = userLocationWrapper;
            _applicationContextService = applicationContextService;
            _dateTimeProvider = dateTimeProvider;
            _blendJobContext = blendJobContext;
        }

        public async Task<ServiceResponseEntity<bool>> SendAsync(double latitude, double longitude, double heading)
        {
            // With no valid session nothing is sent; the helper builds the response from a null
            // reply and a false result.
            if (!_applicationContextService.IsUserSessionValid())
            {
                return ApiServiceHelper.GetServiceResponse<bool>(null, false);
            }

            // ApplicatorId falls back to the default Guid when the permission has no Id. CreatedAt
            // is the provider's time at sending, not the time of the fix. JobAssignmentId is null
            // unless a job in progress has an assignment.
            var apiResponse = await _userLocationWrapper
                .SendLocationAsync(
                    JsonConvert.SerializeObject(
                        new ApplicatorLocationRequestModel
                        {
                            Longitude = longitude,
                            Latitude = latitude,
                            Heading = heading,
                            CompanyId = _applicationContextService.User.CompanyId,
                            ApplicatorId = _applicationContextService.ApplicatorPermission.Id ?? default(Guid),
                            CreatedAt = _dateTimeProvider.Now,
                            //Adding JobAssignmentId when check in with a job 
                            JobAssignmentId = _blendJobContext.BlendJobInProgress?.JobAssignment?.JobAssignmentId
                        }));

            // True only for a non-null reply with a success status; a null reply gives false and a
            // null ApiResponseEntity.
            return new ServiceResponseEntity<bool>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = apiResponse?.IsSuccessStatusCode ?? false
            };
        }
    }
}
