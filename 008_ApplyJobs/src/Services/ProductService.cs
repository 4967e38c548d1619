/*
 * Fetches products through the product wrapper and wraps each reply in a ServiceResponseEntity.
 * Every method takes the same path. A null wrapper reply gives a fresh, empty ApiResponseEntity
 * and no data. A success status has its JSON body deserialized. Any other status is logged through
 * ErrorMessageHelper and returned with a null payload. The parameterless GetAsync reads the body
 * as ProductEntity directly, while the other list methods read ProductModel and map each item with
 * ProductMappingHelper.Convert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Mapping;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;
using Apply.Jobs.ApiWrappers.Interfaces;
using Apply.Jobs.Services.Interfaces;
using Newtonsoft.Json;

namespace Apply.Jobs.Services
{
    public class ProductService : IProductService
    {
        private readonly ILoggingService _loggingService;
        private readonly IProductWrapper _productWrapper;

        public ProductService(ILoggingService loggingService, IProductWrapper productWrapper)
        {
            _loggingService = loggingService;
            _productWrapper = productWrapper;
        }

        /// <summary>
        /// Returns the whole product list; the body is read straight into a ProductEntity list,
        /// with no mapping step.
        /// </summary>
        public async Task<ServiceResponseEntity<IEnumerable<ProductEntity>>> GetAsync()
        {
            var apiResponse = await _productWrapper.GetAsync();

            // Here default is null, so the payload matches the failure case, but the
            // ApiResponseEntity is a fresh one rather than the wrapper's.
            if (apiResponse == null)
            {
                return new ServiceResponseEntity<IEnumerable<ProductEntity>>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = default
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                var products = JsonConvert.DeserializeObject<List<ProductEntity>>(apiResponse.ApiResponseContent);

                return new ServiceResponseEntity<IEnumerable<ProductEntity>>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = products
                };
            }

            // Only non-success replies are logged; the null-reply branch above returns without
            // logging.
            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<IEnumerable<ProductEntity>>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        /// <summary>
        /// Searches products using the Contains search type, with barcodes excluded.
        /// </summary>
        public async Task<ServiceResponseEntity<IEnumerable<ProductEntity>>> GetAsync(string searchText)
        {
            // Having to check for null string even though it's not nullable because Unity doesn't respect that in UriSchemeHandler
            if (string.IsNullOrWhiteSpace(searchText))
            {
                // Also thrown for empty or whitespace-only text, not just for null.
                throw new ArgumentNullException(nameof(searchText));
            }

            // The text is URL-encoded first, so "red paint" is sent as "red+paint".
            var apiResponse = await _productWrapper.GetAsync(
                WebUtility.UrlEncode(searchText),
                SearchType.Contains,
                isBarcodeIncluded: false);

            if (apiResponse == null)
            {
                return new ServiceResponseEntity<IEnumerable<ProductEntity>>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = default
                };
            }


            // On success a blank body gives an empty sequence rather than null. Select is lazy, so
            // Convert runs each time the caller enumerates the result.
            if (apiResponse.IsSuccessStatusCode)
            {
                // We are adding null and empty checkers
                return new ServiceResponseEntity<IEnumerable<ProductEntity>>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = !string.IsNullOrWhiteSpace(apiResponse.ApiResponseContent)
                        ? JsonConvert
                            .DeserializeObject<List<ProductModel>>(apiResponse.ApiResponseContent)
                            .Select(ProductMappingHelper.Convert)
                        : Enumerable.Empty<ProductEntity>()
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<IEnumerable<ProductEntity>>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        /// <summary>
        /// Fetches one product by its id within a department.
        /// </summary>
        public async Task<ServiceResponseEntity<ProductEntity>> GetAsync(string id, string departmentId)
        {
            // Having to check for null string even though it's not nullable because Unity doesn't respect that in UriSchemeHandler
            if (string.IsNullOrWhiteSpace(departmentId))
            {
                // departmentId is checked before id, so when both are blank the exception names
                // departmentId.
                throw new ArgumentNullException(nameof(departmentId));
            }

            if (string.IsNullOrWhiteSpace(id))
            {
                throw new ArgumentNullException(nameof(id));
            }

            var apiResponse = await _productWrapper.GetAsync(id, departmentId);

            if (apiResponse == null)
            {
                return new ServiceResponseEntity<ProductEntity>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = default
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                // Read directly as a ProductEntity, without the ProductModel mapping used by the
                // list methods.
                return new ServiceResponseEntity<ProductEntity>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = JsonConvert.DeserializeObject<ProductEntity>(apiResponse.ApiResponseContent)
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<ProductEntity>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        /// <summary>
        /// Looks up a batch of products in a single request, keyed by department and id.
        /// </summary>
        public async Task<ServiceResponseEntity<IEnumerable<ProductEntity>>> GetAsync(IEnumerable<ProductEntity> products)
        {
            // Each product becomes a request model with its DepartmentId and Id, and a null
            // element gives a model with both set to null. If products itself is null, the
            // null-conditional chain short-circuits and the wrapper receives null.
            var apiResponse = await _productWrapper.GetAsync(products?
                .Select(x => new ProductSearchRequestModel
                {
                    DepartmentId = x?.DepartmentId,
                    ProductId = x?.Id
                })
                .GetUriEncodedString());

            if (apiResponse == null)
            {
                return new ServiceResponseEntity<IEnumerable<ProductEntity>>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = default
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                // The mapped sequence is lazy, so Convert runs on each enumeration by the caller.
                return new ServiceResponseEntity<IEnumerable<ProductEntity>>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = JsonConvert
                        .DeserializeObject<List<ProductModel>>(apiResponse.ApiResponseContent)
                        .Select(ProductMappingHelper.Convert)
                };
            }

            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<IEnumerable<ProductEntity>>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        // the naming is weird but it's GetAll for a distribution list
        public async Task<ServiceResponseEntity<IEnumerable<ProductEntity>>> GetAllAsync(string productId)
        {
            // Having to check for null string even though it's not nullable because Unity doesn't respect that in UriSchemeHandler
            if (string.IsNullOrWhiteSpace(productId))
            {
                // A blank productId throws before the wrapper is called.
                throw new ArgumentNullException(nameof(productId));
            }

            // The wrapper is given the product id alone.
            var apiResponse = await _productWrapper.GetAllAsync(productId);

            if (apiResponse == null)
            {
                return new ServiceResponseEntity<IEnumerable<ProductEntity>>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = default
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                return new ServiceResponseEntity<IEnumerable<ProductEntity>>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = JsonConvert
                        .DeserializeObject<List<ProductModel>>(apiResponse.ApiResponseContent)
                        .Select(ProductMappingHelper.Convert)
                };
            }

            // Logged like the other methods; the wrapper's reply is kept so callers can read the
            // failing status.
            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<IEnumerable<ProductEntity>>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }
    }
}
