/*
 * Async client for the blend ticket, blend field, blend job and line-item calculation endpoints.
 * Each concrete method builds a relative route and chooses GET or PATCH with a JSON content type.
 * It passes the route, the optional string body and the service's request headers to the injected
 * IHttpService, and returns that call's ApiResponseEntity unchanged. Subclasses supply the
 * parameterless GetAsync and DeleteAsync. The injected service is the only state they share.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Enumerations;
using Apply.Jobs.ApiWrappers.Interfaces;

namespace Apply.Jobs.ApiWrappers
{
    public abstract class BlendJobWrapper : IBlendJobWrapper
    {
        private readonly IHttpService _httpService;

        /// <summary>
        /// Subclasses choose which route the parameterless fetch reads.
        /// </summary>
        public abstract Task<ApiResponseEntity> GetAsync();

        public abstract Task<ApiResponseEntity> DeleteAsync(int uniqueId, Guid? jobAssignmentId);

        protected BlendJobWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        /// <summary>
        /// Sends a GET to blendtickets/{id} with no body.
        /// </summary>
        public async Task<ApiResponseEntity> GetAsync(int id)
        {
            return await _httpService.GetRequestResultAsync($"blendtickets/{id}", HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
        }

        /// <summary>
        /// The input string is sent as the PATCH body as it is, so the caller must pass JSON that
        /// is already serialized.
        /// </summary>
        public async Task<ApiResponseEntity> UpdateJobAsync(int ticketNumber, string input)
        {
            return await _httpService.GetRequestResultAsync($"blendtickets/{ticketNumber}", HttpRequestContentType.Json, HttpRequestType.Patch, input, _httpService.GetRequestHeaders());
        }

        /// <summary>
        /// The field Guid is interpolated in its default hyphenated form, so the route looks like
        /// blendtickets/multifield/42/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
        /// </summary>
        public async Task<ApiResponseEntity> CompleteMultiFieldJobAsync(int ticketNumber, Guid fieldId, string input)
        {
            return await _httpService.GetRequestResultAsync($"blendtickets/multifield/{ticketNumber}/{fieldId}", HttpRequestContentType.Json, HttpRequestType.Patch, input, _httpService.GetRequestHeaders());
        }

        /// <summary>
        /// For example, jobAcres 12.5 always becomes jobAcres=12.5, even on a device culture whose
        /// default formatting would write 12,5.
        /// </summary>
        public async Task<ApiResponseEntity> RecalculateBlendLineItemAsync(string input, double jobAcres, LineItemCalculatedBy calculatedBy)
        {
            // jobAcres and calculatedBy go into the query string, using the invariant culture
            // for the double and the enum name for calculatedBy.
            return await _httpService.GetRequestResultAsync($"blendlineitemcalculations?jobAcres={jobAcres.ToString(CultureInfo.InvariantCulture)}&calculateBy={calculatedBy}", HttpRequestContentType.Json, HttpRequestType.Patch, input, _httpService.GetRequestHeaders());
        }

        /// <summary>
        /// This route is under blendfields rather than blendtickets, so id here refers to a blend
        /// field.
        /// </summary>
        public async Task<ApiResponseEntity> GetAttachmentsAsync(int id)
        {
            return await _httpService.GetRequestResultAsync($"blendfields/{id}/attachments", HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
        }

        public async Task<ApiResponseEntity> UpdateBlendJobAsync(int uniqueId, string input)
        {
            return await _httpService.GetRequestResultAsync($"blendjobs/{uniqueId}", HttpRequestContentType.Json, HttpRequestType.Patch, input, _httpService.GetRequestHeaders());
        }
    }
}
