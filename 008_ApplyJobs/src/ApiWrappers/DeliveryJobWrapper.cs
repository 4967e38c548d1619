/*
 * Builds relative delivery-ticket request paths and hands each one to the shared HTTP service,
 * returning its ApiResponseEntity unchanged. Every call fetches fresh headers from that service
 * and passes the content type, verb and optional body explicitly. Only the list call also reads
 * the current user from the application context, and only the patch call serializes its own body.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Jobs.ApiWrappers.Interfaces;
using Newtonsoft.Json;

namespace Apply.Jobs.ApiWrappers
{
    /// <inheritdoc />
    public class DeliveryJobWrapper : IDeliveryJobWrapper
    {
        /// <summary>
        /// Read on each list call, so the user id in the path belongs to whichever user is current
        /// when the call runs, not when the wrapper was built.
        /// </summary>
        private readonly IApplicationContextService _applicationContextService;
        private readonly IHttpService _httpService;

        public DeliveryJobWrapper(IApplicationContextService applicationContextService, IHttpService httpService)
        {
            _applicationContextService = applicationContextService;
            _httpService = httpService;
        }

        /// <inheritdoc/>
        public async Task<ApiResponseEntity> GetAsync() =>
            await _httpService.GetRequestResultAsync(
                $"deliverytickets/byuser/{_applicationContextService.User.Id}?pageSize=0",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAsync(Guid id) =>
            await _httpService.GetRequestResultAsync(
                $"deliverytickets/{id}",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public async Task<ApiResponseEntity> UpdateAsync(Guid id, bool checkForLoadedTickets, IEnumerable<PatchDocumentModel> patchDocuments)
        {
            // Json.NET turns the patch documents into a JSON array string; an empty sequence
            // becomes "[]" and is still sent as the PATCH body.
            var input = JsonConvert.SerializeObject(patchDocuments);
            // The flag is interpolated through bool.ToString, so passing true yields the query
            // checkForLoadedTickets=True, and false yields checkForLoadedTickets=False.
            var result = await _httpService.GetRequestResultAsync(
                $"deliverytickets/{id}?checkForLoadedTickets={checkForLoadedTickets}",
                HttpRequestContentType.FormUrlEncoded,
                HttpRequestType.Patch,
                input,
                _httpService.GetRequestHeaders());

            // The result is returned as received, with no status check or parsing in between.
            return result;
        }

        /// <inheritdoc />
        public async Task<ApiResponseEntity> LockAsync(Guid id) =>
            await _httpService.GetRequestResultAsync(
                $"deliverytickets/{id}/lock",
                HttpRequestContentType.Json,
                HttpRequestType.Post,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public async Task<ApiResponseEntity> UpdateAsync(Guid id, string input) =>
            await _httpService.GetRequestResultAsync(
                $"deliverytickets/{id}",
                HttpRequestContentType.Json,
                HttpRequestType.Put,
                input,
                _httpService.GetRequestHeaders());
    }
}
