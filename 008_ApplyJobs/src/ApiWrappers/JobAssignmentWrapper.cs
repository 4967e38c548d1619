/*
 * Maps job-assignment operations onto four HTTP calls through the shared service: two GET lookups,
 * a PATCH and a POST. The ticket-and-field lookup uses the assignedapplicators path, while the
 * other three use jobassignments/{id}. The two write calls serialize their argument with Json.NET
 * into a JSON body, and every call passes freshly built headers. Responses come back as the raw
 * ApiResponseEntity.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;
using Apply.Jobs.ApiWrappers.Interfaces;
using Newtonsoft.Json;

namespace Apply.Jobs.ApiWrappers
{
    /// <inheritdoc />
    public class JobAssignmentWrapper : IJobAssignmentWrapper
    {
        /// <summary>
        /// This is the only dependency, and each method passes it a relative path, Json content
        /// type, verb, optional body and headers. Guids are interpolated in their default
        /// hyphenated form, for example jobassignments/{8-4-4-4-12 hex digits}.
        /// </summary>
        private readonly IHttpService _httpService;

        public JobAssignmentWrapper(IHttpService httpService) => _httpService = httpService;

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAsync(int ticketNumber, Guid fieldUuid) =>
            await _httpService.GetRequestResultAsync(
                $"assignedapplicators/{ticketNumber}/{fieldUuid}",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAsync(Guid jobAssignmentId) =>
            await _httpService.GetRequestResultAsync(
                $"jobassignments/{jobAssignmentId}",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public async Task<ApiResponseEntity> PatchAsync(Guid jobAssignmentId, IEnumerable<PatchDocumentModel> patchDocuments) =>
            await _httpService.GetRequestResultAsync(
                $"jobassignments/{jobAssignmentId}",
                HttpRequestContentType.Json,
                HttpRequestType.Patch,
                JsonConvert.SerializeObject(patchDocuments),
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public async Task<ApiResponseEntity> ReassignAsync(Guid jobAssignmentId, UpdatePrimaryApplicatorRequestModel request) =>
            await _httpService.GetRequestResultAsync(
                $"jobassignments/{jobAssignmentId}/applicator/updateprimary",
                HttpRequestContentType.Json,
                HttpRequestType.Post,
                JsonConvert.SerializeObject(request),
                _httpService.GetRequestHeaders());
    }
}
