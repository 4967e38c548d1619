/*
 * Checks or requests a Permission asynchronously, each returning a bool result.
 */
using Apply.Core.Enumerations;
using System.Threading.Tasks;

namespace Apply.Base.Services.Interfaces
{
    public interface IPermissionService
    {
        Task<bool> CheckAsync(Permission permission);
        Task<bool> RequestAsync(Permission permission);
    }
}
