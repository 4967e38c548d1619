/*
 * Supplies dispatch priorities without calling any API: GetAsync passes null for both arguments of
 * ApiServiceHelper.GetServiceResponse and returns its result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Core.Entities;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services.Interfaces;

namespace Apply.Jobs.Services
{
	public class LegacyDispatchPriorityService : IDispatchPriorityService
	{
		public async Task<ServiceResponseEntity<IList<DispatchPriorityEntity>>> GetAsync()
		{
			return ApiServiceHelper.GetServiceResponse<IList<DispatchPriorityEntity>>(null, null);
		}
	}
}
