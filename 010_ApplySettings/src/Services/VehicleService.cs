using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Settings.ApiWrappers.Interfaces;
using Apply.Settings.Services.Interfaces;
using AutoMapper;
using Newtonsoft.Json;
using Apply.Core.Enumerations;
using System.Collections.Generic;

namespace Apply.Settings.Services
{
    /// <summary>
    /// Vehicle service.
    /// </summary>
    public class VehicleService : IVehicleService
    {
        /// <summary>
        /// The vehicle wrapper.
        /// </summary>
        private readonly IVehicleWrapper _vehicleWrapper;

        /// <summary>
        /// The logging service.
        /// </summary>
        private readonly ILoggingService _loggingService;

        /// <summary>
        /// And instance of the <see cref="IMapper"/> interface.
        /// </summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// An instance of the <see cref="IApplicationContextService" /> interface.
        /// </summary>
        private readonly IApplicationContextService _applicationContextService;

        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleService" /> class.
        /// </summary>
        public VehicleService(IVehicleWrapper vehicleWrapper, ILoggingService loggingService, IMapper mapper, IApplicationContextService applicationContextService)
        {
            _vehicleWrapper = vehicleWrapper;
            _loggingService = loggingService;
            _mapper = mapper;
            _applicationContextService = applicationContextService;
        }

        /// <inheritdoc />
        public async Task<ServiceResponseEntity<IList<VehicleEntity>>> GetAsync()
        {
            var apiResponse = await _vehicleWrapper.GetAsync();

            // The list is mapped from the response body; the response itself carries the success
            // state that the caller checks.
            return ApiServiceHelper.GetServiceResponseEntity<VehicleEntity>(apiResponse, _mapper.Map<List<VehicleEntity>>(JsonConvert.DeserializeObject<List<VehicleModel>>(apiResponse.ApiResponseContent)));
        }

        /// <inheritdoc />
        public async Task<ServiceResponseEntity<ApplicatorPermissionEntity>> UpdateAsync(int vehicleId)
        {
            // The patch targets the applicator held in the application context, so only the
            // current applicator's vehicle can be changed.
            var apiResponse = await _vehicleWrapper.UpdateAsync(_applicationContextService.ApplicatorPermission.Id.Value, new JsonPatchDocumentModel(GetJsonPatchDocument(vehicleId)).Model);
            // The result is only read when the call succeeded; on failure the entity is null and
            // apiResponse carries the status and body of the failure.
            var applicatorPermissionEntity = !apiResponse.IsSuccessStatusCode ? null : _mapper.Map<ApplicatorPermissionEntity>(JsonConvert.DeserializeObject<ApplicatorPermissionModel>(apiResponse.ApiResponseContent));

            return ApiServiceHelper.GetServiceResponse(apiResponse, applicatorPermissionEntity);
        }

        /// <summary>
        /// Gets the json patch document.
        /// </summary>
        /// <returns>The json patch document.</returns>
        /// <param name="vehicleId">The vehicle identifier.</param>
        private static PatchDocumentModel GetJsonPatchDocument(int vehicleId)
        {
            return new PatchDocumentModel
            {
                Operation = PatchOperation.Replace,
                PropertyName = nameof(ApplicatorPermissionModel.VehicleId),
                PropertyValue = vehicleId == VehicleEntity.Default.UniqueId ? new int?() : vehicleId
            };
        }
    }
}
