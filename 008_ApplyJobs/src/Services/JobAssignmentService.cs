/*
 * Wraps the job assignment API with three operations. It finds an assignment by ticket number and
 * field and then loads it, it changes the primary applicator, and it patches the meeting point.
 * Each method turns a null wrapper reply into a failure with an empty ApiResponseEntity, which is
 * not logged. Each logs any other unsuccessful reply and returns the wrapper's response next to
 * the entity or a success flag.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services.Interfaces;
using AutoMapper;

namespace Apply.Jobs.Services
{
	public partial class JobAssignmentService : IJobAssignmentService
	{
		private readonly IJobAssignmentWrapper _jobAssignmentWrapper;
		private readonly ILoggingService _loggingService;
		private readonly IMapper _mapper;

		public JobAssignmentService(IJobAssignmentWrapper jobAssignmentWrapper, ILoggingService loggingService, IMapper mapper)
		{
			_jobAssignmentWrapper = jobAssignmentWrapper;
			_loggingService = loggingService;
			_mapper = mapper;
		}

		/// <summary>
		/// Two calls are needed: the first returns only the assignment id, and the Guid overload of
		/// GetAsync then loads the full assignment.
		/// </summary>
		public async Task<ServiceResponseEntity<JobAssignmentEntity>> GetAsync(int ticketNumber, Guid fieldUuid)
		{
			var apiResponseEntity = await _jobAssignmentWrapper.GetAsync(ticketNumber, fieldUuid);

			if (apiResponseEntity == null)
			{
				return new ServiceResponseEntity<JobAssignmentEntity>
				{
					ApiResponseEntity = new ApiResponseEntity(),
					ResponseEntity = null
				};
			}

			// The id comes back as a quoted JSON string, so the quotes are trimmed before parsing.
			// A successful reply whose content is blank or not a Guid falls through and is logged
			// like an error.
			if (apiResponseEntity.IsSuccessStatusCode
			    && !string.IsNullOrWhiteSpace(apiResponseEntity.ApiResponseContent) 
			    && Guid.TryParse(apiResponseEntity.ApiResponseContent.Trim('"'), out var jobAssignmentId))
			{
				return await GetAsync(jobAssignmentId);
			}

			_loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponseEntity));

			return new ServiceResponseEntity<JobAssignmentEntity>
			{
				ApiResponseEntity = apiResponseEntity,
				ResponseEntity = null
			};
		}

		/// <summary>
		/// Returns true only when the wrapper reports a success status. The new applicator id
		/// travels in an UpdatePrimaryApplicatorRequestModel body.
		/// </summary>
		public async Task<ServiceResponseEntity<bool>> ReassignAsync(Guid jobAssignmentId, Guid newPrimaryApplicatorId)
		{
			var apiResponseEntity = await _jobAssignmentWrapper.ReassignAsync(jobAssignmentId, new UpdatePrimaryApplicatorRequestModel{ApplicatorId = newPrimaryApplicatorId});
			
			if (apiResponseEntity == null)
			{
				return new ServiceResponseEntity<bool>
				{
					ApiResponseEntity = new ApiResponseEntity(),
					ResponseEntity = false
				};
			}

			if (apiResponseEntity.IsSuccessStatusCode)
			{
				return new ServiceResponseEntity<bool>
				{
					ApiResponseEntity = apiResponseEntity,
					ResponseEntity = true
				};
			}

			_loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponseEntity));

			return new ServiceResponseEntity<bool>
			{
				ApiResponseEntity = apiResponseEntity,
				ResponseEntity = false
			};
		}

		public async Task<ServiceResponseEntity<bool>> SaveAsync(Guid jobAssignmentId, PositionEntity meetingPoint)
		{
			// A single replace operation on MeetingPoint. nameof keeps the property name in step
			// with JobAssignmentModel, and AutoMapper converts the PositionEntity into the API's
			// PointModel.
			var updatePatch = new PatchDocumentModel
			{
				Operation = PatchOperation.Replace,
				PropertyName = nameof(JobAssignmentModel.MeetingPoint),
				PropertyValue = _mapper.Map<PositionEntity, PointModel>(meetingPoint)
			};
			
			var apiResponseEntity = 
				await _jobAssignmentWrapper.PatchAsync(jobAssignmentId, new[] { updatePatch });

			if (apiResponseEntity == null)
			{
				return new ServiceResponseEntity<bool>
				{
					ApiResponseEntity = new ApiResponseEntity(),
					ResponseEntity = false
				};
			}

			if (apiResponseEntity.IsSuccessStatusCode)
			{
				return new ServiceResponseEntity<bool>
				{
					ApiResponseEntity = apiResponseEntity,
					ResponseEntity = true
				};
			}

			_loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(
				apiResponseEntity));

			return new ServiceResponseEntity<bool>
			{
				ApiResponseEntity = apiResponseEntity,
				ResponseEntity = false
			};
		}
	}
}
