/*
 * Contract for chat message operations that return ServiceResponseEntity results: sending text
 * with attachments to a thread, creating a thread for a job and dispatcher, resolving download
 * links for attachments, and marking a participant's last read message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;

namespace Apply.Chat.Services.Interfaces
{
    public interface IChatMessageService
    {
        Task<ServiceResponseEntity<ChatMessageThreadEntity>> SendAsync(Guid threadId,
                                                                       string message,
                                                                       ICollection<SkyAttachmentEntity> attachments);

        Task<ServiceResponseEntity<ChatMessageThreadEntity>> CreateThreadAsync(IBlendJobBaseEntity job,
                                                                               UserEntityBase dispatcher);

        /// <summary>
        /// Returns the file name and download link for each attachment given.
        /// </summary>
        Task<(string FileName, string DownloadUrl)[]> GetDownloadUrlsAsync(IList<SkyAttachmentEntityBase> attachments);

        /// <summary>
        /// Takes only the last read message id, while the wrapper's call of the same name takes
        /// patch documents.
        /// </summary>
        Task<ServiceResponseEntity<bool>> UpdateLastReadyAsync(Guid participantId, Guid lastReadMessageId);
    }
}
