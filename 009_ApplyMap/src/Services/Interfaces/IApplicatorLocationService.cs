/*
 * Contract for fetching location breadcrumbs for a list of applicators, returned as
 * ApplicatorLocationEntity items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Map.Services.Interfaces
{
    public interface IApplicatorLocationService
    {
        Task<ServiceResponseEntity<IList<ApplicatorLocationEntity>>> GetAsync(IList<ApplicatorEntity> applicators);
    }
}
