/*
 * Extends the base thread wrapper contract with a call that creates a chat message thread.
 */
using System.Threading.Tasks;
using Apply.Chat.Base.ApiWrappers.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Chat.ApiWrappers.Interfaces
{
    public interface IChatThreadWrapper : IChatThreadBaseWrapper
    {
        Task<ApiResponseEntity> CreateAsync(ChatMessageThreadModel chatMessageThread);
    }
}
