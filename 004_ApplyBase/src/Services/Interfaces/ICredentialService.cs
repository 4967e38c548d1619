using Apply.Core.Entities;
using System.Threading.Tasks;

namespace Apply.Base.Services.Interfaces
{
    /// <summary>
    /// Credentials are scoped to the current fleet, so no fleet is passed in.
    /// </summary>
    public interface ICredentialService
    {
        /// <summary>
        /// Gets IoT credential for current fleet
        /// </summary>
        /// <returns>Returns <see cref="ServiceResponseEntity{T}"/></returns>
        Task<ServiceResponseEntity<IoTCredentialEntity>> GetIoTKeysAsync();
    }
}
