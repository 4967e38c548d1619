/*
 * Forwards file downloads to the device info service. The single-file overload silently does
 * nothing when the URL or file name is null, empty or blank. The batch overload checks no entries
 * and reorders each tuple to (fileName, url) before passing them on.
 */
namespace Apply.Base.Services;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Base.DependencyServices;
using Apply.Base.Services.Interfaces;

public class DownloadService : IDownloadService
{
    private readonly IDeviceInfoService _deviceInfoService;

    public DownloadService(IDeviceInfoService deviceInfoService)
    {
        _deviceInfoService = deviceInfoService;
    }

    public async Task DownloadAsync(string url, string fileName)
    {
        if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(fileName))
        {
            return;
        }

        await _deviceInfoService.DownloadFileAsync(url, fileName);
    }

    public async Task DownloadAsync(IEnumerable<(string url, string fileName)> downloadFiles)
    {
        await _deviceInfoService.DownloadFileAsync(downloadFiles.Select(file => (file.fileName, file.url)));
    }
}
