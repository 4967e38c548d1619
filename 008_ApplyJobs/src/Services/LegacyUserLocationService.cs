/*
 * Sends the device's latitude, longitude and heading to the user-location API as a serialized JSON
 * body. The body is stamped with the signed-in user's company and id and the current local time.
 * The result is true only when the wrapper reports a success status.
 */
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services.Interfaces;
using Newtonsoft.Json;
using Apply.Base.Helpers;

namespace Apply.Jobs.Services
{
	public class LegacyUserLocationService : IUserLocationService
	{
		private readonly IUserLocationWrapper _userLocationWrapper;
		private readonly IApplicationContextService _applicationContextService;
		private readonly IDateTimeProvider _dateTimeProvider;

		public LegacyUserLocationService(IUserLocationWrapper userLocationWrapper, IApplicationContextService applicationContextService, IDateTimeProvider dateTimeProvider)
		{
			_userLocationWrapper = userLocationWrapper;
			_applicationContextService = applicationContextService;
			_dateTimeProvider = dateTimeProvider;
		}

		public async Task<ServiceResponseEntity<bool>> SendAsync(double latitude, double longitude, double heading)
		{
			// The session check must come first because the request reads User.CompanyId and
			// User.Id. An invalid session returns false without calling the wrapper.
			if (!_applicationContextService.IsUserSessionValid())
			{
				return ApiServiceHelper.GetServiceResponse(null, false);
			}

			var apiResult = await _userLocationWrapper.SendLocationAsync(
				JsonConvert.SerializeObject(
					new LegacyUserLocationRequestModel
					{
						Longitude = longitude,
						Latitude = latitude,
						Heading = heading,
						CompanyId = _applicationContextService.User.CompanyId,
						UserId = _applicationContextService.User.Id,
						EditDate = _dateTimeProvider.Now.ToLocalTime()
					}));

			// A null wrapper result gives false together with a null ApiResponseEntity.
			return new ServiceResponseEntity<bool>
			{
				ApiResponseEntity = apiResult,
				ResponseEntity = apiResult?.IsSuccessStatusCode ?? false
			};
		}
	}
}
