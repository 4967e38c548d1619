using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Settings.ApiWrappers.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Apply.Settings.ApiWrappers
{
    /// <summary>
    /// Vehicle wrapper.
    /// </summary>
    public class VehicleWrapper : IVehicleWrapper
    {
        /// <summary>
        /// And instance of the <see cref="IHttpService" /> interface.
        /// </summary>
        private readonly IHttpService _httpService;

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleWrapper" /> class.
        /// </summary>
        /// <param name="httpService">An instance of the <see cref="IHttpService" /> interface.</param>
        public VehicleWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAsync()
        {
            // pageSize=0 is passed as the page size for the vehicle list; the service reads
            // whatever list the server returns for it.
            var geRequest = "vehicles?pageSize=0";

            return await _httpService.GetRequestResultAsync(geRequest, HttpRequestContentType.Json, HttpRequestType.Get, httpRequestHeaders: _httpService.GetRequestHeaders());
        }

        /// <inheritdoc />
        public async Task<ApiResponseEntity> UpdateAsync(Guid applicatorId, IList<PatchDocumentModel> jsonPatchDocument)
        {
            var geRequest = $"applicators/{applicatorId}";
            // The patch operations are serialized here and sent with the JSON Patch content type,
            // so the body must be a JSON array of operations.
            var json = JsonConvert.SerializeObject(jsonPatchDocument);

            return await _httpService.GetRequestResultAsync(geRequest, HttpRequestContentType.JsonPatch, HttpRequestType.Patch, json, _httpService.GetRequestHeaders());
        }
    }
}
