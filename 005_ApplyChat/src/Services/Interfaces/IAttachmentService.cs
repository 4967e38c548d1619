/*
 * Contract for obtaining attachments: a single file, or a list of photos.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Apply.Core.Entities;

namespace Apply.Chat.Services.Interfaces
{
    public interface IAttachmentService
    {
        Task<SkyAttachmentEntity> GetFileAsync();

        Task<IList<SkyAttachmentEntity>> GetPhotosAsync();
    }
}
