/*
 * Extends the base thread service contract with loading a job's dispatchers as a list of users.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Chat.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;

namespace Apply.Chat.Services.Interfaces
{
    public interface IChatThreadService : IChatThreadBaseService
    {
        Task<ServiceResponseEntity<IList<UserEntityBase>>> GetDispatchersAsync(IBlendJobBaseEntity job);
    }
}
