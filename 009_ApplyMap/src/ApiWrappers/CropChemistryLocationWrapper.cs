/*
 * Requests one page of crop chemistry locations for the signed-in user's company, checking the
 * paging values before building the URL and sending a JSON GET through the shared HTTP service.
 */
using System;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;
using Apply.Map.ApiWrappers.Interfaces;

namespace Apply.Map.ApiWrappers
{
    public class CropChemistryLocationWrapper : ICropChemistryLocationWrapper
    {
        private readonly IHttpService _httpService;
        private readonly IApplicationContextService _applicationContextService;

        public CropChemistryLocationWrapper(IHttpService httpService, IApplicationContextService applicationContextService)
        {
            _httpService = httpService;
            _applicationContextService = applicationContextService;
        }

        public async Task<ApiResponseEntity> GetAsync(int pageNumber, int pageSize)
        {
            // Both paging values must be at least 1; zero or a negative value throws
            // ArgumentException with the InvalidValue message before any request is made.
            if (pageNumber < 1)
            {
                throw new ArgumentException(string.Format(Messages.InvalidValue, pageNumber), nameof(pageNumber));
            }

            if (pageSize < 1)
            {
                throw new ArgumentException(string.Format(Messages.InvalidValue, pageSize), nameof(pageSize));
            }

            // The company id is read from the current user on each call, so page 2 of 100 for
            // company 7 becomes cropchemistrylocations/7?pageSize=100&pageNumber=2.
            var requestQuery = $"cropchemistrylocations/{_applicationContextService.User.CompanyId}?pageSize={pageSize}&pageNumber={pageNumber}";

            return await _httpService.GetRequestResultAsync(requestQuery, HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
        }
    }
}
