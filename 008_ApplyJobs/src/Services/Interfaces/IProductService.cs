using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface for getting the products.
    /// </summary>
    public interface IProductService
    {
        /// <summary>
        /// Gets the products as an asynchronous operation.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<IEnumerable<ProductEntity>>> GetAsync();

        /// <summary>
        /// Gets the products with names that are similar to <paramref name="searchText"/> as a collection as an asynchronous operation.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<IEnumerable<ProductEntity>>> GetAsync(string searchText);

        /// <summary>
        /// Gets the products as an asynchronous operation.
        /// </summary>
        /// <param name="id">The product identifier.</param>
        /// <param name="departmentId">The department identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<ProductEntity>> GetAsync(string id, string departmentId);

        /// <summary>
        /// Gets the products that corresponds to <paramref name="product"/> as a collection.
        /// </summary>
        /// <param name="product">The collection of products.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<IEnumerable<ProductEntity>>> GetAsync(IEnumerable<ProductEntity> product);

        /// <summary>
        /// Gets all as an asynchronous operation.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<ServiceResponseEntity<IEnumerable<ProductEntity>>> GetAllAsync(string productId);
    }
}
