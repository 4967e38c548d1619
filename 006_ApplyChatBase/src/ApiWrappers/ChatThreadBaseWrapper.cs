using Apply.Base.Services.Interfaces;
using Apply.Chat.Base.ApiWrappers.Interfaces;
using Apply.Core.Constants;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using System;
using System.Threading.Tasks;

namespace Apply.Chat.Base.ApiWrappers
{
    public class ChatThreadBaseWrapper : IChatThreadBaseWrapper
    {
        private readonly IHttpService _httpService;

        public ChatThreadBaseWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        public async Task<ApiResponseEntity> GetAsync()
        {
            return await _httpService.GetRequestResultAsync(
                $"chatmessage/bymodule/{ChatMessageConstants.ModuleName}?includeMessages=false&includeThreadsWithNoMessages=false",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());
        }

        public async Task<ApiResponseEntity> GetAsync(Guid id)
        {
            return await _httpService.GetRequestResultAsync(
                $"chatmessage/{id}",
                HttpRequestContentType.Json,
                HttpRequestType.Get,
                null,
                _httpService.GetRequestHeaders());
        }
    }
}
