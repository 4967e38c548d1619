// Stand-in for Xam.Plugin.Media (not served here): CrossMedia.Current picks the photo files the host program gave it
// (GivePhotos), written from the app's callers.
namespace Plugin.Media.Abstractions
{
    using System.Collections.Generic;
    using System.IO;
    using System.Threading.Tasks;

    public enum PhotoSize
    {
        Full,
        Medium
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        /// <summary>The file as it is: a given photo needs no turning.</summary>
        public Stream GetStreamWithImageRotatedForExternalStorage()
        {
            return File.OpenRead(Path);
        }
    }

    public interface IMedia
    {
        bool IsPickPhotoSupported { get; }

        Task<bool> Initialize();

        Task<List<MediaFile>> PickPhotosAsync(PickMediaOptions options = null);
    }
}

namespace Plugin.Media
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Plugin.Media.Abstractions;

    public static class CrossMedia
    {
        private static readonly HostMedia Instance = new HostMedia();

        public static IMedia Current => Instance;

        /// <summary>Called by the host program: the next pick chooses these files.</summary>
        public static void GivePhotos(params string[] paths)
        {
            Instance.Given = paths.ToList();
        }
    }

    internal class HostMedia : IMedia
    {
        public List<string> Given;

        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        /// <summary>Answers the files the host gave once; with none given the pick is cancelled (null).</summary>
        public Task<List<MediaFile>> PickPhotosAsync(PickMediaOptions options = null)
        {
            List<string> given = Interlocked.Exchange(ref Given, null);
            Console.WriteLine($"[Media] photos picked: {(given == null ? "cancelled" : string.Join(", ", given))}");
            return Task.FromResult(given?.Select(p => new MediaFile(p)).ToList());
        }
    }
}
