/*
 * Describes a file by name, path and content type, and leaves opening it to a stream factory given
 * at construction; OpenReadAsync returns null when no factory was supplied.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Apply.Core.Entities
{
    public class FileEntity
    {
        private readonly Func<Task<Stream>> _getStream;

        public FileEntity(Func<Task<Stream>> getStream) => _getStream = getStream;

        public string FileName { get; set; }

        public string FullPath { get; set; }

        public string ContentType { get; set; }

        public Task<Stream> OpenReadAsync() => _getStream?.Invoke();
    }
}
