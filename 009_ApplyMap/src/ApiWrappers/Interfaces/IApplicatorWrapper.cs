/*
 * Contract for fetching applicators by their Guid ids in one request, returning the raw API
 * response.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Map.ApiWrappers.Interfaces
{
    public interface IApplicatorWrapper
    {
        Task<ApiResponseEntity> GetAsync(IReadOnlyList<Guid> uniqueIds);
    }
}
