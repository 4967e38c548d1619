/*
 * Specializes the blend job wrapper with its own list request, blendjobs/applicator?pageSize=0.
 * Its delete removes an applicator assignment rather than a blend field; all other members come
 * from the base class.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;

namespace Apply.Jobs.ApiWrappers
{
    /// <inheritdoc />
    public class SolroRiaJobWrapper : BlendJobWrapper
    {
        private readonly IHttpService _httpService;
        /// <summary>
        /// Supplies the current applicator permission id, which the delete reads at call time.
        /// </summary>
        private readonly IApplicationContextService _applicationContextService;

        public SolroRiaJobWrapper(IHttpService httpService, IApplicationContextService applicationContextService)
            : base(httpService)
        {
            _httpService = httpService;
            _applicationContextService = applicationContextService;
        }

        /// <inheritdoc />
        public override async Task<ApiResponseEntity> GetAsync() =>
            await _httpService.GetRequestResultAsync(
                $"blendjobs/applicator?pageSize=0",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public override async Task<ApiResponseEntity> DeleteAsync(int uniqueId, Guid? jobAssignmentId)
        {
            // A null assignment id is rejected before any request is made, so callers that pass
            // null get ArgumentNullException instead of a response.
            if (!jobAssignmentId.HasValue)
            {
                throw new ArgumentNullException(nameof(jobAssignmentId));
            }
            
            // uniqueId is not used. The path joins the assignment id with the current applicator
            // permission id and is sent as DELETE with no body.
            return await _httpService.GetRequestResultAsync(
                $"assignedapplicators/{jobAssignmentId}/{_applicationContextService.ApplicatorPermission.Id}",
                HttpRequestContentType.Json,
                HttpRequestType.Delete,
                null,
                _httpService.GetRequestHeaders());
        }
    }
}
