/*
 * Fetches one job assignment through the wrapper and turns its raw API response into a service
 * response. A mapped entity is set only when the response succeeds.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Core.Entities;
using Apply.Core.Models;
using Newtonsoft.Json;

namespace Apply.Jobs.Services
{
	public partial class JobAssignmentService
	{
		/// <summary>
		/// Fetches one assignment by its id and maps it to the entity the jobs read.
		/// </summary>
		public async Task<ServiceResponseEntity<JobAssignmentEntity>> GetAsync(Guid jobAssignmentId)
		{
			var apiResponseEntity = await _jobAssignmentWrapper.GetAsync(jobAssignmentId);

			// A null wrapper result gives an empty ApiResponseEntity and no entity, without
			// logging.
			if (apiResponseEntity == null)
			{
				return new ServiceResponseEntity<JobAssignmentEntity> { ApiResponseEntity = new ApiResponseEntity() };
			}

			// A success with a blank body skips this branch and is logged as an error. Malformed
			// JSON throws from DeserializeObject.
			if (apiResponseEntity.IsSuccessStatusCode && !string.IsNullOrWhiteSpace(apiResponseEntity.ApiResponseContent))
			{
				return new ServiceResponseEntity<JobAssignmentEntity>
				{
					ApiResponseEntity = apiResponseEntity,
					ResponseEntity = _mapper.Map<JobAssignmentModel, JobAssignmentEntity>(
						JsonConvert.DeserializeObject<JobAssignmentModel>(apiResponseEntity.ApiResponseContent))
				};
			}

			// After a failure the caller still gets the raw response, but ResponseEntity stays
			// null.
			_loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponseEntity));

			return new ServiceResponseEntity<JobAssignmentEntity> { ApiResponseEntity = apiResponseEntity };
		}
	}
}
