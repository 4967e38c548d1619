using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Enumerations;

namespace Apply.Jobs.ApiWrappers.Interfaces
{
    /// <summary>
    /// An interface what has method for calling the product wrapper which is responsbile for the http request calls
    /// </summary>
    public interface IProductWrapper
    {
        /// <summary>
        /// Gets the products as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync();

        /// <summary>
        /// Gets the products by their id as an asynchronous operation.
        /// </summary>
        /// <param name="id">The product identifier.</param>
        /// <param name="departmentId">The department identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync(string id, string departmentId);

        /// <summary>
        /// Gets the products by their name as an asynchronous operation.
        /// </summary>
        /// <param name="urlEncodedSearchText">The URL encoded search text.</param>
        /// <param name="searchType">Type of the search.</param>
        /// <param name="isBarcodeIncluded">If set to <c>true</c> [is barcode included].</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync(string urlEncodedSearchText, SearchType searchType, bool isBarcodeIncluded);

        /// <summary>
        /// Gets the product information by request URL as an asynchronous operation.
        /// </summary>
        /// <param name="uri">The request URL.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAsync(string uri);
        
        /// <summary>
        /// Gets all as an asynchronous operation.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ApiResponseEntity> GetAllAsync(string productId);
    }
}
