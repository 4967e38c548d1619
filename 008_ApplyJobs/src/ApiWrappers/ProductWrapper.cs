/*
 * Turns product lookups into GET requests with no body and fresh headers, each differing only in
 * path shape. The list, single-product and all-for-product calls use products,
 * products/{id}/{departmentId} and products/{productId}. The search call writes the enum by its
 * member name and the flag as True or False, for example products/{text}/{member}/True. The
 * list-by-URL call appends the caller's string after products/fromlist? as a query. An empty id or
 * department leaves an empty path segment, such as products//{departmentId}.
 */
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Jobs.ApiWrappers.Interfaces;

namespace Apply.Jobs.ApiWrappers
{
    /// <inheritdoc />
    public class ProductWrapper : IProductWrapper
    {
        /// <summary>
        /// This is the only dependency; no results are cached, so every call makes a new request.
        /// </summary>
        private readonly IHttpService _httpService;

        public ProductWrapper(IHttpService httpService) => _httpService = httpService;

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAsync() =>
            await _httpService.GetRequestResultAsync(
                "products",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAsync(string id, string departmentId) =>
            await _httpService.GetRequestResultAsync(
                $"products/{id}/{departmentId}",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAsync(string urlEncodedSearchText, SearchType searchType, bool isBarcodeIncluded) =>
            await _httpService.GetRequestResultAsync(
                $"products/{urlEncodedSearchText}/{searchType}/{isBarcodeIncluded}",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAsync(string uri) =>
            await _httpService.GetRequestResultAsync(
                $"products/fromlist?{uri}",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());

        /// <inheritdoc />
        public async Task<ApiResponseEntity> GetAllAsync(string productId) =>
            await _httpService.GetRequestResultAsync(
                $"products/{productId}",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());
    }
}
