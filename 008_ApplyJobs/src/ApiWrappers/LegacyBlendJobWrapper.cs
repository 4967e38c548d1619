/*
 * Specializes the blend job wrapper by overriding the list request and the delete; every other
 * member comes from the base class, which receives the same HTTP service. The list request asks
 * for the Ready, InProcess and OnHold statuses through indexed jobStatuses query keys.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Newtonsoft.Json;

namespace Apply.Jobs.ApiWrappers
{
    /// <inheritdoc />
    public class LegacyBlendJobWrapper : BlendJobWrapper
    {
        /// <summary>
        /// The two overrides call the service through this reference to the instance that is also
        /// handed to the base constructor.
        /// </summary>
        private readonly IHttpService _httpService;

        public LegacyBlendJobWrapper(IHttpService httpService)
            : base(httpService) =>
            _httpService = httpService;

        /// <inheritdoc />
        public override async Task<ApiResponseEntity> GetAsync() =>
            await _httpService.GetRequestResultAsync(
                $"blendjobs/user?pageSize=0&jobStatuses[0]=Ready&jobStatuses[1]=InProcess&jobStatuses[2]=OnHold",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public override async Task<ApiResponseEntity> DeleteAsync(int uniqueId, Guid? jobAssignmentId)
        {
            // The delete is expressed as a one-operation patch that removes the AssignedDeviceGuid
            // property of the blend field; jobAssignmentId is ignored here.
            var patches = new[]
            {
                new PatchDocumentModel {Operation = PatchOperation.Remove, PropertyName = "AssignedDeviceGuid"},
            };
            var input = JsonConvert.SerializeObject(patches);

            // The serialized patch array is sent as a PATCH to blendfields/{uniqueId} with the
            // form-url-encoded content type.
            return await _httpService.GetRequestResultAsync(
                $"blendfields/{uniqueId}",
                HttpRequestContentType.FormUrlEncoded,
                HttpRequestType.Patch,
                input,
                _httpService.GetRequestHeaders());
        }
    }
}
