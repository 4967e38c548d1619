/*
 * Loads the crop chemistry locations for the current company and then enriches each one with its
 * full crop chemistry record. The private GetAsync fetches one page of 100 and maps it. The public
 * GetAsync hands that method to PaginationHelper to gather the pages and collects the distinct
 * crop chemistry ids. It looks them up through ICropChemistryService in one call and swaps the
 * matching records into the locations in place.
 */
using System.Collections.Generic;
using System.Linq;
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
    public class CropChemistryLocationService : ICropChemistryLocationService
    {
        private const int DefaultPageSize = 100;
        private readonly ICropChemistryLocationWrapper _cropChemistryWrapper;
        private readonly ILoggingService _loggingService;
        private readonly ICropChemistryService _cropChemistryService;

        public CropChemistryLocationService(ICropChemistryLocationWrapper cropChemistryWrapper, ILoggingService loggingService, ICropChemistryService cropChemistryService)
        {
            _cropChemistryWrapper = cropChemistryWrapper;
            _loggingService = loggingService;
            _cropChemistryService = cropChemistryService;
        }

        /// <summary>
        /// Has the page-delegate shape that PaginationHelper.GetAsync takes; the page number goes
        /// to both the wrapper and the paged response.
        /// </summary>
        private async Task<PagedServiceResponseEntity<IList<CropChemistryLocationEntity>>> GetAsync(int pageNumber)
        {
            var apiResponseEntity = await _cropChemistryWrapper.GetAsync(pageNumber, DefaultPageSize);
            return ApiServiceHelper.GetPagedServiceResponse<CropChemistryLocationEntity, CropChemistryLocationModel>(pageNumber, apiResponseEntity, _loggingService, CropChemistryMapping.Convert);
        }

        public async Task<ServiceResponseEntity<IList<CropChemistryLocationEntity>>> GetAsync()
        {
            var cropChemistryResponse = await PaginationHelper.GetAsync(GetAsync);

            // If API returns error, don't continue
            var chemistries = cropChemistryResponse?.ResponseEntity;

            if (chemistries == null)
            {
                return cropChemistryResponse;
            }

            // Nulls are dropped before Cast<int> so the cast does not throw, and Distinct avoids
            // asking for an id twice; ids 4, null, 4, 9 become 4, 9.
            var chemistryIds = chemistries.Select(x => x.CropChemistry?.Id).Where(x => x != null).Cast<int>().Distinct().ToArray();

            if (chemistryIds == null || chemistryIds.Length == 0)
            {
                return cropChemistryResponse;
            }

            // Get list of cropchemistries with given Ids
            var cropChemistries = await _cropChemistryService.GetAsync(chemistryIds);
            // When the lookup does not report a success status or returns an empty list, the
            // locations come back with their original CropChemistry objects.
            if (cropChemistries?.ApiResponseEntity?.IsSuccessStatusCode != true || cropChemistries.ResponseEntity?.Count <= 0)
            {
                return cropChemistryResponse;
            }

            foreach (var cropChemistryLocation in cropChemistryResponse.ResponseEntity)
            {
                // Locations whose id has no match in the lookup keep their original CropChemistry.
                var member = cropChemistries.ResponseEntity.FirstOrDefault(x => x.Id == cropChemistryLocation.CropChemistry?.Id);
                if (member != null)
                {
                    // Replace the simple member object with the actual one
                    cropChemistryLocation.CropChemistry = member;
                }
            }

            return cropChemistryResponse;
        }
    }
}
