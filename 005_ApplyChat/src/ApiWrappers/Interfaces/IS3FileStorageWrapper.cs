/*
 * Contract for uploading a request model's attachment to a given URL.
 */
using System.Threading.Tasks;
using Apply.Core.Entities;
using Apply.Core.Models.RequestModels;

namespace Apply.Chat.ApiWrappers.Interfaces
{
    public interface IS3FileStorageWrapper
    {
        Task<ApiResponseEntity> UploadAsync(string url, GeneratePreSignedUrlRequestModel request);
    }
}
