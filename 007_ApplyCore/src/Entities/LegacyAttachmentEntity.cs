/*
 * Pairs an attachment's file name with a URL.
 */
namespace Apply.Core.Entities
{
    public class LegacyAttachmentEntity
    {
        public string FileName { get; set; }

        public string Url { get; set; }
    }
}
