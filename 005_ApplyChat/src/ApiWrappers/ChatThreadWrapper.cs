/*
 * Adds thread creation on top of ChatThreadBaseWrapper, which receives the same IHttpService.
 * CreateAsync serializes the thread model to JSON, sends it with PUT to the chatmessage/create
 * route and returns the ApiResponseEntity as received.
 */
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Chat.ApiWrappers.Interfaces;
using Apply.Chat.Base.ApiWrappers;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Newtonsoft.Json;

namespace Apply.Chat.ApiWrappers
{
    public class ChatThreadWrapper : ChatThreadBaseWrapper, IChatThreadWrapper
    {
        /// <summary>
        /// A separate reference to the service passed to the base constructor, used by CreateAsync.
        /// </summary>
        private readonly IHttpService _httpService;

        public ChatThreadWrapper(IHttpService httpService) : base(httpService)
        {
            _httpService = httpService;
        }

        public async Task<ApiResponseEntity> CreateAsync(ChatMessageThreadModel chatMessageThread)
        {
            return await _httpService.GetRequestResultAsync("chatmessage/create",
                                                            HttpRequestContentType.Json,
                                                            HttpRequestType.Put,
                                                            JsonConvert.SerializeObject(chatMessageThread),
                                                            _httpService.GetRequestHeaders());
        }
    }
}
