/*
 * Fetches crop chemistry records by integer id through the crop chemistry wrapper and maps the
 * CropChemistryModel results to CropChemistryEntity with CropChemistryMapping, treating the whole
 * result as page 1.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Map.ApiWrappers.Interfaces;
using Apply.Map.Services.Interfaces;

namespace Apply.Map.Services
{
    public class CropChemistryService : ICropChemistryService
    {
        private readonly ICropChemistryWrapper _cropChemistryWrapper;
        private readonly ILoggingService _loggingService;

        public CropChemistryService(ICropChemistryWrapper cropChemistryWrapper, ILoggingService loggingService)
        {
            _cropChemistryWrapper = cropChemistryWrapper;
            _loggingService = loggingService;
        }

        public async Task<ServiceResponseEntity<IList<CropChemistryEntity>>> GetAsync(IReadOnlyCollection<int> uniqueIds)
        {
            // A null collection throws before any request; an empty one is rejected by the
            // wrapper.
            if (uniqueIds == null)
            {
                throw new ArgumentNullException(nameof(uniqueIds));
            }

            // The collection must also be an IReadOnlyList<int>, such as the int array that
            // CropChemistryLocationService passes, or the cast throws InvalidCastException.
            var response = await _cropChemistryWrapper.GetAsync((IReadOnlyList<int>)uniqueIds);

            return ApiServiceHelper.GetPagedServiceResponse<CropChemistryEntity, CropChemistryModel>(1, response, _loggingService, CropChemistryMapping.Convert);
        }
    }
}
