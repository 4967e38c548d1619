/*
 * Names an attachment and gives it a Guid id; SkyAttachmentEntity adds the stream.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Apply.Core.Entities
{
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Local")]
    public class SkyAttachmentEntityBase
    {
        public string FileName { get; set; }

        public Guid Id { get; set; }
    }
}
