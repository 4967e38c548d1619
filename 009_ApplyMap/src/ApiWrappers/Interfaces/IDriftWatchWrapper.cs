/*
 * Contract for fetching driftwatch records inside a north, east, south and west bounding box.
 */
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Map.ApiWrappers.Interfaces
{
    public interface IDriftWatchWrapper
    {
        Task<ApiResponseEntity> GetAsync(double north, double east, double south, double west);
    }
}
