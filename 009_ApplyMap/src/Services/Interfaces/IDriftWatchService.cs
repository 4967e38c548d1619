/*
 * Contract for fetching driftwatch records near a position, wrapped in a service response.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Map.Services.Interfaces
{
    public interface IDriftWatchService
    {
        Task<ServiceResponseEntity<IList<DriftWatchEntity>>> GetAsync(PositionEntity location);
    }
}
