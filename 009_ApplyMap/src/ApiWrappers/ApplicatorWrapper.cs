/*
 * Builds and sends one GET request to the applicators endpoint for a given set of applicators by
 * their Guid ids, sized so the whole set comes back on a single page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Map.ApiWrappers.Interfaces;

namespace Apply.Map.ApiWrappers
{
    public class ApplicatorWrapper : IApplicatorWrapper
    {
        private readonly IHttpService _httpService;

        public ApplicatorWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        public async Task<ApiResponseEntity> GetAsync(IReadOnlyList<Guid> uniqueIds)
        {
            if (uniqueIds == null)
            {
                throw new ArgumentNullException(nameof(uniqueIds));
            }

            // Page size equals the id count, so with pageNumber fixed at 1 every requested id fits
            // on that page; three ids give pageSize=3&pageNumber=1.
            var pageSize = uniqueIds.Count;

            if (pageSize < 1)
            {
                throw new ArgumentException(string.Format(Messages.InvalidValue, pageSize), nameof(pageSize));
            }

            var requestQuery = $"applicators?pageSize={pageSize}&pageNumber={1}";

            requestQuery += uniqueIds.GetQueryParams("&uniqueIds[{0}]={1}");

            return await _httpService.GetRequestResultAsync(requestQuery, HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
        }
    }
}
