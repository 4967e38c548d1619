/*
 * Sends chat requests through the injected IHttpService. Each method builds a relative route from
 * its ids, serializes any body with Newtonsoft.Json and attaches the headers from
 * GetRequestHeaders. It returns the service's ApiResponseEntity as received, without checking its
 * status. The wrapper keeps no state besides that service, so the methods can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Chat.ApiWrappers.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;
using Newtonsoft.Json;

namespace Apply.Chat.ApiWrappers
{
    public class ChatMessageWrapper : IChatMessageWrapper
    {
        /// <summary>
        /// The only dependency; every request and its headers come from it.
        /// </summary>
        private readonly IHttpService _httpService;

        public ChatMessageWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        /// <summary>
        /// POSTs the whole message as JSON to its own thread's route. MessageThreadId is read to
        /// build that route, so a null message fails before any request is made.
        /// </summary>
        public async Task<ApiResponseEntity> SendAsync(ChatMessageModel message)
        {
            return await _httpService.GetRequestResultAsync($"chatmessage/{message.MessageThreadId}/send",
                                                            HttpRequestContentType.Json,
                                                            HttpRequestType.Post,
                                                            JsonConvert.SerializeObject(message),
                                                            _httpService.GetRequestHeaders());
        }

        /// <summary>
        /// POSTs a batch of request models for one thread to the presignedputurls route, with the
        /// fixed segment "Dispatch" before the thread id. IS3FileStorageWrapper.UploadAsync takes a
        /// URL together with the same request model type.
        /// </summary>
        public async Task<ApiResponseEntity> GeneratePreSignedUrlAsync(Guid messageThreadId,
                                                                       IEnumerable<GeneratePreSignedUrlRequestModel> requests)
        {
            return await _httpService.GetRequestResultAsync($"chatmessage/presignedputurls/{"Dispatch"}/{messageThreadId}",
                                                            HttpRequestContentType.Json,
                                                            HttpRequestType.Post,
                                                            JsonConvert.SerializeObject(requests),
                                                            _httpService.GetRequestHeaders());
        }

        /// <summary>
        /// GETs the download URL for a single attachment; default(string) passes a null body.
        /// </summary>
        public async Task<ApiResponseEntity> GeneratePreSignedUrlAsync(Guid attachmentId)
        {
            return await _httpService.GetRequestResultAsync($"chatmessage/presignedgeturl/{attachmentId}",
                                                            HttpRequestContentType.Json,
                                                            HttpRequestType.Get,
                                                            default(string),
                                                            _httpService.GetRequestHeaders());
        }

        /// <summary>
        /// PATCHes the participant's last-read marker with the serialized patch documents,
        /// declaring the content type as Text.
        /// </summary>
        public async Task<ApiResponseEntity> UpdateLastReadyAsync(Guid participantId,
                                                                  IEnumerable<PatchDocumentModel> patchDocuments)
        {
            return await _httpService.GetRequestResultAsync($"chatmessage/updatelastread/{participantId}",
                                                            HttpRequestContentType.Text,
                                                            HttpRequestType.Patch,
                                                            JsonConvert.SerializeObject(patchDocuments),
                                                            _httpService.GetRequestHeaders());
        }
    }
}
