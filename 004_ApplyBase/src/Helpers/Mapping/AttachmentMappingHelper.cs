/*
 * Copies an attachment model's name and URL into a legacy attachment entity.
 */
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Base.Helpers.Mapping
{
    public static class AttachmentMappingHelper
    {
        public static LegacyAttachmentEntity Convert(AttachmentModel attachment) => new LegacyAttachmentEntity { FileName = attachment.Name, Url = attachment.Url };
    }
}
