using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;

namespace Apply.Chat.Base.Services.Interfaces
{
    public interface IChatThreadBaseService
    {
        Task<ServiceResponseEntity<IList<ChatMessageThreadEntity>>> GetAsync(IBlendJobBaseEntity job);

        Task<int> GetUnreadMessageCountAsync(IBlendJobBaseEntity job);
    }
}
