using System.Threading.Tasks;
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

            // The list response is always built with false as its second flag, even when
            // apiResponse carries an exception, unlike UpdateAsync which passes the failure state.
            return new ServiceResponseEntity<IList<VehicleEntity>>(apiResponse.Exception, false, _mapper.Map<List<VehicleEntity>>(apiResponse.Result));
        }

        /// <inheritdoc />
        public async Task<ServiceResponseEntity<ApplicatorPermissionEntity>> UpdateAsync(int vehicleId)
        {
            // The patch targets the applicator held in the application context, so only the
            // current applicator's vehicle can be changed.
            var apiResponse = await _vehicleWrapper.UpdateAsync(_applicationContextService.ApplicatorPermission.ApplicatorId, new JsonPatchDocumentModel(GetJsonPatchDocument(vehicleId)).Model);
            // The result is only read when the call succeeded; on failure the entity is null and
            // apiResponse.Exception carries the cause.
            var applicatorPermissionEntity = !apiResponse.Successful ? null : _mapper.Map<ApplicatorPermissionEntity>(JsonConvert.DeserializeObject<ApplicatorPermissionModel>(apiResponse.Result.ToString()));

            return new ServiceResponseEntity<ApplicatorPermissionEntity>(apiResponse.Exception, !apiResponse.Successful, applicatorPermissionEntity);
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
