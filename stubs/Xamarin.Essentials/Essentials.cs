// Stand-in for Xamarin.Essentials' device members that the app calls: the launcher writes what it opens to the console
// (the device's browser), app and device information come from the Android stand-in, and the file picker picks the
// files the host program gave it (GiveFiles), as the photo picker of the Media stand-in does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AApplication = Android.App.Application;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        /// <summary>The device's browser and maps app take every absolute address.</summary>
        public static Task<bool> CanOpenAsync(string uri) => Task.FromResult(Uri.IsWellFormedUriString(uri, UriKind.Absolute));

        public static Task OpenAsync(string uri)
        {
            Console.WriteLine($"[Launcher] open {uri}");
            return Task.CompletedTask;
        }

        public static async Task<bool> TryOpenAsync(string uri)
        {
            var canOpen = await CanOpenAsync(uri);
            if (canOpen)
            {
                await OpenAsync(uri);
            }
            return canOpen;
        }
    }

    public static class AppInfo
    {
        public static string VersionString =>
            AApplication.Context?.PackageManager?.GetPackageInfo(AApplication.Context.PackageName, 0)?.VersionName;

        public static void ShowSettingsUI() => Console.WriteLine($"[Launcher] app settings of {AApplication.Context?.PackageName}");
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    public readonly record struct DevicePlatform
    {
        private readonly string _name;

        private DevicePlatform(string name) => _name = name;

        public static DevicePlatform Android { get; } = new DevicePlatform(nameof(Android));

        public static DevicePlatform Unknown { get; } = new DevicePlatform(nameof(Unknown));

        public override string ToString() => _name ?? string.Empty;
    }

    public class PickOptions
    {
    }

    public class FileBase
    {
        public FileBase(string fullPath)
        {
            FullPath = fullPath;
            FileName = Path.GetFileName(fullPath);
        }

        public string FullPath { get; }

        public string FileName { get; }

        public string ContentType => Path.GetExtension(FullPath).ToLowerInvariant() switch
        {
            ".jpg" or ".jpeg" => "image/jpeg",
            ".png" => "image/png",
            ".pdf" => "application/pdf",
            ".txt" => "text/plain",
            _ => "application/octet-stream",
        };

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public static class FilePicker
    {
        private static List<string> _given;

        /// <summary>Called by the host program: the next pick chooses these files.</summary>
        public static void GiveFiles(params string[] paths) => _given = paths.ToList();

        /// <summary>The first file given, once; with none given the pick is cancelled (null).</summary>
        public static async Task<FileBase> PickAsync(PickOptions options = null) => (await PickMultipleAsync(options))?.FirstOrDefault();

        public static Task<IEnumerable<FileBase>> PickMultipleAsync(PickOptions options = null)
        {
            var given = Interlocked.Exchange(ref _given, null);
            Console.WriteLine($"[FilePicker] picked: {(given == null ? "cancelled" : string.Join(", ", given))}");
            return Task.FromResult(given?.Select(p => new FileBase(p)));
        }
    }
}
