/*
 * Fetches every page of a paged endpoint and returns one combined list. GetAsync requests page 1
 * and reads LastPageNumber from its metadata; if it is above 1, GetEntitiesAsync starts pages 2 to
 * last at once and concatenates their items after page 1's. The status and metadata returned come
 * from the page 1 response only.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Base.Helpers
{
    public static class PaginationHelper
    {
        private static async Task<IList<T>> GetEntitiesAsync<T>(int startPageNumber, int endPageNumber, ICollection<T> startRange, System.Func<int, Task<PagedServiceResponseEntity<IList<T>>>> getPagedApiResponse)
        {
            // Capacity is endPageNumber even though fewer tasks are added, e.g. pages 2 to 5 make
            // four tasks.
            var tasks = new List<Task<PagedServiceResponseEntity<IList<T>>>>(endPageNumber);
            for (var i = startPageNumber; i <= endPageNumber; i++)
            {
                tasks.Add(getPagedApiResponse(i));
            }

            // WhenAll keeps the order of the tasks, so items stay in page order; null or empty
            // pages are skipped, and a faulted page rethrows here.
            var route = (await Task.WhenAll(tasks))
                .Where(x => x?.ResponseEntity?.Count > 0)
                .SelectMany(x => x.ResponseEntity)
                .ToList();

            if (startRange?.Count > 0)
            {
                // Page 1 items go in front so the combined list starts with page 1.
                route.InsertRange(0, startRange);
            }

            return route;
        }

        public static async Task<ServiceResponseEntity<IList<T>>> GetAsync<T>(System.Func<int, Task<PagedServiceResponseEntity<IList<T>>>> getPagedApiResponse)
        {
            var response = await getPagedApiResponse(1);
            var apiResponseEntity = response?.ApiResponseEntity;
            IList<T> responseEntity = 
                response?.MetadataEntity?.LastPageNumber > 1
                    ? await GetEntitiesAsync(2, response.MetadataEntity.LastPageNumber, response.ResponseEntity, getPagedApiResponse)
                    : response?.ResponseEntity;
            return ApiServiceHelper.GetServiceResponse(apiResponseEntity, responseEntity);
        }
    }
}
