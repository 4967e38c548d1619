/*
 * Wraps the Xamarin.Essentials file picker and turns each picked file into a FileEntity. The
 * entity keeps the file's OpenReadAsync delegate, so content is read only when the caller asks for
 * it.
 */
namespace Apply.Base.Services;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Xamarin.Essentials;

public class FileService : IFileService
{
    /// <summary>
    /// A null pick result becomes null instead of an empty entity.
    /// </summary>
    private static FileEntity Convert(FileBase fileResult)
    {
        return fileResult != null
            ? new FileEntity(fileResult.OpenReadAsync)
            {
                FileName = fileResult.FileName,
                ContentType = fileResult.ContentType,
                FullPath = fileResult.FullPath
            }
            : null;
    }

    public async Task<FileEntity> PickFileAsync(PickOptions options = null)
    {
        return Convert(await FilePicker.PickAsync(options));
    }

    public async Task<IEnumerable<FileEntity>> PickMultipleAsync(PickOptions options = null)
    {
        // When the picker returns null, this returns null rather than an empty sequence. The
        // Select is lazy, so each entity is built during enumeration.
        return (await FilePicker.PickMultipleAsync(options))?.Select(Convert);
    }
}
