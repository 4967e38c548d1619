/*
 * An attachment with a content stream added to its name and id.
 */
using System.IO;

namespace Apply.Core.Entities
{
    public class SkyAttachmentEntity : SkyAttachmentEntityBase
    {
        public Stream Stream { get; set; }
    }
}
