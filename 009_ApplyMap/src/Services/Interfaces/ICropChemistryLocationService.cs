/*
 * Contract for fetching all crop chemistry locations, with no paging or filter parameters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Map.Services.Interfaces
{
    public interface ICropChemistryLocationService
    {
        Task<ServiceResponseEntity<IList<CropChemistryLocationEntity>>> GetAsync();
    }
}
