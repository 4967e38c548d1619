/*
 * Contract for the chat message HTTP calls: sending, getting pre-signed upload URLs for a thread,
 * getting a download URL for one attachment, and updating a participant's last-read marker.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;

namespace Apply.Chat.ApiWrappers.Interfaces
{
    public interface IChatMessageWrapper
    {
        Task<ApiResponseEntity> SendAsync(ChatMessageModel message);

        Task<ApiResponseEntity> GeneratePreSignedUrlAsync(Guid messageThreadId,
                                                          IEnumerable<GeneratePreSignedUrlRequestModel> requests);

        Task<ApiResponseEntity> GeneratePreSignedUrlAsync(Guid attachmentId);

        Task<ApiResponseEntity> UpdateLastReadyAsync(Guid participantId, IEnumerable<PatchDocumentModel> patchDocuments);
    }
}
