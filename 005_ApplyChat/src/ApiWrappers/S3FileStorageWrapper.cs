/*
 * Uploads an attachment stream to a URL with an HTTP PUT. The public UploadAsync validates its
 * arguments, gets an HttpWebRequest from IWebRequestFactory and hands it to the private overload.
 * That overload streams the body and turns the HTTP response into an ApiResponseEntity. Failures
 * during the upload are logged and returned as an unsuccessful entity carrying the exception
 * message, while invalid arguments still throw.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Apply.Base.Services.Interfaces;
using Apply.Chat.ApiWrappers.Interfaces;
using Apply.Chat.Factories.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models.RequestModels;

namespace Apply.Chat.ApiWrappers
{
    public class S3FileStorageWrapper : IS3FileStorageWrapper
    {
        private readonly ILoggingService _loggingService;
        private readonly IWebRequestFactory _webRequestFactory;

        public S3FileStorageWrapper(ILoggingService loggingService, IWebRequestFactory webRequestFactory)
        {
            _loggingService = loggingService;
            _webRequestFactory = webRequestFactory;
        }

        public async Task<ApiResponseEntity> UploadAsync(string url, GeneratePreSignedUrlRequestModel request)
        {
            // This runs outside the try, so the ArgumentNullException for a blank url, a null
            // request or a missing stream reaches the caller instead of becoming a failed
            // response.
            ValidateParameters(url, request);

            try
            {
                return await UploadAsync(_webRequestFactory.GetHttpWebRequest(url), request.ContentType, request.Attachment.Stream);
            }
            catch (Exception ex)
            {
                // Any exception from the request lands here, including the WebException an
                // HttpWebRequest raises for an error status.
                _loggingService.Log(ex);

                return new ApiResponseEntity
                {
                    ApiResponseContent = ex.Message,
                    IsSuccessStatusCode = false,
                };
            }
        }

        [ExcludeFromCodeCoverage]
        private static async Task<ApiResponseEntity> UploadAsync(WebRequest webRequest, string contentType, Stream stream)
        {
            webRequest.Method = "PUT";

            webRequest.ContentType = contentType;

            // Copies in 8000-byte chunks from the stream's current position. A 20000-byte stream
            // is written as 8000, 8000 and 4000 bytes, and the loop stops when ReadAsync returns
            // 0.
            byte[] buffer = new byte[8000];

            using (Stream dataStream = webRequest.GetRequestStream())
            {
                int read;
                while ((read = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    await dataStream.WriteAsync(buffer, 0, read);
                }
            }

            // The request stream is disposed before this point, so the body is complete by the
            // time the response is awaited.
            using (WebResponse response = await webRequest.GetResponseAsync())
            {
                var hwr = response as HttpWebResponse;

                if (hwr == null)
                {
                    throw new WebException(webRequest.RequestUri?.ToString());
                }

                // Only status 200 counts as success.
                return new ApiResponseEntity
                {
                    ApiResponseContent = hwr.StatusDescription,
                    IsSuccessStatusCode = hwr.StatusCode == HttpStatusCode.OK,
                    ResponseCode = hwr.StatusCode
                };
            }
        }

        private static void ValidateParameters(string url, GeneratePreSignedUrlRequestModel request)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                throw new ArgumentNullException(nameof(url));
            }

            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (request.Attachment?.Stream == null)
            {
                throw new ArgumentNullException(nameof(request.Attachment.Stream));
            }
        }
    }
}
