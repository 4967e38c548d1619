/*
 * Contract for fetching crop chemistry records by a list of integer ids, returning the raw API
 * response.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;
// ReSharper disable UnusedParameter.Global

namespace Apply.Map.ApiWrappers.Interfaces
{
    public interface ICropChemistryWrapper
    {
        Task<ApiResponseEntity> GetAsync(IReadOnlyList<int> uniqueIds);
    }
}
