/*
 * Downloads from URLs to named files, either one at a time or as a sequence of url and fileName
 * tuples.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Apply.Base.Services.Interfaces
{
    public interface IDownloadService
    {
        Task DownloadAsync(string url, string fileName);

        Task DownloadAsync(IEnumerable<(string url, string fileName)> downloadFiles);
    }
}
