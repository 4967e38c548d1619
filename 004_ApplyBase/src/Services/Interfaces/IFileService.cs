/*
 * Wraps Xamarin.Essentials file picking, returning FileEntity results for one file or many;
 * PickOptions may be omitted and then defaults to null.
 */
using Apply.Core.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Apply.Base.Services.Interfaces
{
    public interface IFileService
    {
        Task<FileEntity> PickFileAsync(PickOptions options = null);
        Task<IEnumerable<FileEntity>> PickMultipleAsync(PickOptions options = null);
    }
}
