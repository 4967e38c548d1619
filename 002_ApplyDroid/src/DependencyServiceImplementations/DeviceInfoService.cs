/*
 * Android implementation of the shared device-info service. It formats dates and times with the
 * device's own locale and 12/24-hour settings, maps the Java default locale to a .NET CultureInfo,
 * and reports screen orientation and app version. Both download overloads share one path:
 * GetDownloadManager checks or requests storage permission, then CreateRequest builds one system
 * DownloadManager request per file, which is queued. When permission is refused nothing is queued,
 * and exceptions from the download methods go to App Center crash tracking rather than to the
 * caller.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text.Format;
using Android.Views;
using Android.Webkit;
using Apply.Base.DependencyServices;
using Apply.Base.Helpers;
using Apply.Core.Enumerations;
using Microsoft.AppCenter.Crashes;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Java.Util;
using Uri = Android.Net.Uri;

using Environment = Android.OS.Environment;

namespace Apply.Droid.DependencyServiceImplementations
{
    public class DeviceInfoService : IDeviceInfoService
    {
        /// <summary>
        /// The extension is taken from the file name as if it were a URL. The result can be null
        /// when the map singleton is null or the extension has no known type.
        /// </summary>
        private static string GetMimeTypeFromFileName(string fileName)
        {
            return MimeTypeMap.Singleton?.GetMimeTypeFromExtension(MimeTypeMap.GetFileExtensionFromUrl(fileName));
        }

        /// <summary>
        /// Asks for storage permission only when it is not already granted. Returns null if it is
        /// still not granted or there is no application context, and callers then stop without
        /// queuing anything.
        /// </summary>
        private static async Task<DownloadManager> GetDownloadManager()
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync<StoragePermission>();
            if (status != PermissionStatus.Granted)
            {
                status = await CrossPermissions.Current.RequestPermissionAsync<StoragePermission>();
            }

            return status == PermissionStatus.Granted ? Application.Context?.GetSystemService(Context.DownloadService).JavaCast<DownloadManager>() : null;
        }

        /// <summary>
        /// The file is saved under the shared public Downloads folder with the given name, and the
        /// completion notification stays visible after the download ends.
        /// </summary>
        private static DownloadManager.Request CreateRequest(string filename, string url)
        {
            var request = new DownloadManager.Request(Uri.Parse(url));
            request.SetTitle(filename);
            request.SetDestinationInExternalPublicDir(Environment.DirectoryDownloads, filename);
            request.SetNotificationVisibility(DownloadVisibility.VisibleNotifyCompleted);
            request.SetMimeType(GetMimeTypeFromFileName(filename));
            return request;
        }

        public string ConvertToDeviceShortDateFormat(DateTime inputDateTime)
        {
            var format = DateFormat.GetDateFormat(Application.Context);
            // The helper's result goes to java.util.Date, which reads it as milliseconds since the
            // epoch. A null result gives an empty string instead of a formatted date.
            var inputTime = DateTimeHelper.ConvertDateTimeToUnixTime(inputDateTime, true);

            if (!inputTime.HasValue)
            {
                return string.Empty;
            }
            // The using declaration releases the Java Date peer after formatting.
            using var date = new Date(inputTime.Value);
            // Returns null when the device gives no date formatter.
            return format?.Format(date);
        }

        public string ConvertToDeviceTimeFormat(DateTime inputDateTime)
        {
            var inputTime = DateTimeHelper.ConvertDateTimeToUnixTime(inputDateTime, true);
            if (!inputTime.HasValue)
            {
                return string.Empty;
            }
            // Follows the device's 12/24-hour setting. A null helper result gives an empty string,
            // as in the short-date method.
            return DateFormat.GetTimeFormat(Application.Context)?.Format(new Date(inputTime.Value));
        }

        public CultureInfo GetCurrentCultureInfo()
        {
            // Java locale names use an underscore, so "en_US" becomes "en-US". Any "-US" part is
            // then cut off from its first occurrence, so "en-US" becomes "en" and "es-US" becomes
            // "es".
            var current = Locale.Default?.ToString().Replace("_", "-");
            
            if (current?.Contains("-US") == true)
            {
                current = current.Substring(0, current.IndexOf("-US", StringComparison.Ordinal));
            }

            // new CultureInfo throws for a name .NET does not recognise; such a name and an empty
            // result fall back to the UI culture.
            try
            {
                return !string.IsNullOrWhiteSpace(current) ? new CultureInfo(current) : CultureInfo.CurrentUICulture;
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.CurrentUICulture;
            }
        }

        public DeviceOrientation GetOrientation()
        {
            // Every step in the chain is null-conditional, so a missing context, inflater or
            // configuration leaves orientation null and leads to the Portrait default below.
            var orientation = Application.Context?.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>()?.Context?.Resources?.Configuration?.Orientation;
            if (orientation.HasValue)
            {
                switch (orientation.Value)
                {
                    case global::Android.Content.Res.Orientation.Landscape:
                        return DeviceOrientation.Landscape;
                    case global::Android.Content.Res.Orientation.Portrait:
                        return DeviceOrientation.Portrait;
                    // Undefined orientation is reported as Unknown, not Portrait.
                    case global::Android.Content.Res.Orientation.Undefined:
                        return DeviceOrientation.Unknown;
                }
            }

            // A null orientation, or a value not matched above, is reported as Portrait.
            return DeviceOrientation.Portrait;
        }

        public string GetAppVersion()
        {
            return Common.AppVersionHelper.GetVersionName();
        }

        /// <summary>
        /// Queues a single file. Permission refusal ends the method silently, and exceptions are
        /// tracked, not thrown.
        /// </summary>
        public async Task DownloadFileAsync(string url, string fileName)
        {
            try
            {
                var downloadManager = await GetDownloadManager();
                if (downloadManager == null)
                {
                    return;
                }

                var request = CreateRequest(fileName, url);
                downloadManager.Enqueue(request);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        public async Task DownloadFileAsync(IEnumerable<(string fileName, string url)> downloadFiles)
        {
            try
            {
                // Permission is checked or requested once for the whole batch, not per file.
                var downloadManager = await GetDownloadManager();
                if (downloadManager == null)
                {
                    return;
                }

                // Each tuple becomes its own request, and an empty sequence queues nothing. An
                // exception part-way through stops the loop, but files already queued stay queued.
                foreach (var (fileName, url) in downloadFiles)
                {
                    var request = CreateRequest(fileName, url);
                    downloadManager.Enqueue(request);
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }
    }
}
