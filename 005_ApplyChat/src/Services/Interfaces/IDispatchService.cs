/*
 * Contract for loading dispatcher users; it takes no parameters and returns them in a service
 * response.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Chat.Services.Interfaces
{
    public interface IDispatchService
    {
        Task<ServiceResponseEntity<IList<UserEntityBase>>> GetAsync();
    }
}
