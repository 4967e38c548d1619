/*
 * Contract for fetching one page of crop chemistry locations by page number and page size.
 */
using System.Threading.Tasks;
using Apply.Core.Entities;
// ReSharper disable UnusedParameter.Global

namespace Apply.Map.ApiWrappers.Interfaces
{
    public interface ICropChemistryLocationWrapper
    {
        Task<ApiResponseEntity> GetAsync(int pageNumber, int pageSize);
    }
}
