using Apply.Core.Entities;
using System;
using System.Threading.Tasks;

namespace Apply.Chat.Base.ApiWrappers.Interfaces
{
    public interface IChatThreadBaseWrapper
    {
        Task<ApiResponseEntity> GetAsync();

        Task<ApiResponseEntity> GetAsync(Guid id);
    }
}
