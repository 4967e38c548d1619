/*
 * Contract for fetching applicator records by Guid id, wrapped in a service response.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Map.Services.Interfaces
{
    public interface IApplicatorService
    {
        Task<ServiceResponseEntity<IList<ApplicatorEntity>>> GetAsync(IReadOnlyList<Guid> uniqueIds);
    }
}
