/*
 * Contract for fetching crop chemistry records by integer id, wrapped in a service response.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Map.Services.Interfaces
{
    public interface ICropChemistryService
    {
        Task<ServiceResponseEntity<IList<CropChemistryEntity>>> GetAsync(IReadOnlyCollection<int> uniqueIds);
    }
}
