/*
 * Contract for fetching applicator location data from an encoded query string.
 */
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Map.ApiWrappers.Interfaces
{
    public interface IApplicatorLocationWrapper
    {
        Task<ApiResponseEntity> GetAsync(string uriEncodedString);
    }
}
