using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Apply.Core.Enumerations;

namespace Apply.Base.DependencyServices
{
    public interface IDeviceInfoService
    {
        /// <summary>
        /// The date in the device's short date format.
        /// </summary>
        string ConvertToDeviceShortDateFormat(DateTime inputDateTime);

        /// <summary>
        /// The time in the device's 12- or 24-hour format.
        /// </summary>
        string ConvertToDeviceTimeFormat(DateTime inputDateTime);

        CultureInfo GetCurrentCultureInfo();

        DeviceOrientation GetOrientation();

        string GetAppVersion();

        /// <summary>
        /// Hands the file to the device's download manager.
        /// </summary>
        Task DownloadFileAsync(string url, string fileName);

        Task DownloadFileAsync(IEnumerable<(string fileName, string url)> downloadFiles);
    }
}
