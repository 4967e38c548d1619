/*
 * Fetches a UserEntity asynchronously, wrapped in a ServiceResponseEntity, without taking any
 * input.
 */
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Base.Services.Interfaces
{
    public interface IUserService
    {
        Task<ServiceResponseEntity<UserEntity>> GetAsync();
    }
}
