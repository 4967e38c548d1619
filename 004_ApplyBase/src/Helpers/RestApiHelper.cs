using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Apply.Base.Common;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Resources;

namespace Apply.Base.Helpers
{
    /// <summary>
    /// Rest API Helper class
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class RestApiHelper
    {
        #region CONFIGURATION

        private const string JsonInputContentDataType = "application/json";
        private const string JsonPatchInputContentDataType = "application/json-patch+json";

        #endregion

        #region HTTP CLIENT REQUEST HELPERS

        /// <summary>
        /// HttpClientExtension method for "patch"
        /// Calls base client patch method for PCL compatibility
        /// </summary>
        private static async Task<HttpResponseMessage> PatchAsync(this HttpClient client, Uri requestUri,
            HttpContent iContent)
        {
            // The PATCH request is built by hand with a custom HttpMethod and sent through
            // SendAsync.
            return await client.SendAsync(new HttpRequestMessage(new HttpMethod("PATCH"), requestUri) {Content = iContent});
        }

        /// <summary>
        /// HttpClientExtension method for "delete"
        /// Calls base client patch method for PCL compatibility
        /// </summary>
        private static async Task<HttpResponseMessage> DeleteAsync(this HttpClient client, Uri requestUri,
            HttpContent iContent = null)
        {
            // The built-in DeleteAsync cannot carry a body, so a hand-built message is used only
            // when content is given.
            if (iContent == null)
                return await client.DeleteAsync(requestUri);

            return await client.SendAsync(new HttpRequestMessage {Content = iContent, Method = HttpMethod.Delete, RequestUri = requestUri});
        }

        #endregion

        #region REQUEST HELPERS

        /// <summary>
        /// Adds the appling headers for accepting/sending data to the server (JSON by default)
        /// </summary>
        private static void AddRequestHeaders(this HttpClient client,
            IDictionary<string, string> httpRequestHeaders, HttpRequestContentType httpRequestContentType)
        {
            // Disable caching for the request
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue {NoCache = true};

            // Add each request header to the client object
            if (httpRequestHeaders?.Keys == null)
                return;

            // These go on the client's defaults, which is safe because each request creates its
            // own client. Headers.Add throws on a content header name such as Content-Type, so
            // content headers must come from the body instead.
            foreach (var key in httpRequestHeaders.Keys)
                client.DefaultRequestHeaders.Add(key, httpRequestHeaders[key]);

            // Set request headers
            switch (httpRequestContentType)
            {
                case HttpRequestContentType.Json:
                    client.DefaultRequestHeaders.Accept?.Add(new MediaTypeWithQualityHeaderValue(JsonInputContentDataType));
                    break;
                case HttpRequestContentType.JsonPatch:
                    client.DefaultRequestHeaders.Accept?.Add(new MediaTypeWithQualityHeaderValue(JsonPatchInputContentDataType));
                    break;
                // Since there is no other header to add here for form url or text, it's just left empty
                case HttpRequestContentType.FormUrlEncoded:
                case HttpRequestContentType.Text:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(httpRequestContentType), httpRequestContentType, null);
            }
        }

        /// <summary>
        /// Creates a `ByteArrayContent` type from the input received for the request based on the content type provided
        /// </summary>
        private static ByteArrayContent GetContentInput(HttpRequestContentType httpRequestContentType,
            string jsonInput, IDictionary<string, string> formUrlInput)
        {
            // Empty inputs return null
            if (string.IsNullOrWhiteSpace(jsonInput) && formUrlInput == null)
                return null;

            // Both inputs empty yields no body. The content type then picks which of the two
            // inputs becomes the body.
            switch (httpRequestContentType)
            {
                case HttpRequestContentType.Json:
                    return new StringContent(jsonInput, Encoding.UTF8, JsonInputContentDataType);
                case HttpRequestContentType.JsonPatch:
                    return new StringContent(jsonInput, Encoding.UTF8, JsonPatchInputContentDataType);
                case HttpRequestContentType.Text:
                    return new StringContent(jsonInput, Encoding.UTF8, "text/plain");
                case HttpRequestContentType.FormUrlEncoded:
                    // A JSON body marked form-url-encoded (the delivery and legacy PATCH calls) is sent as given.
                    return formUrlInput != null
                        ? new FormUrlEncodedContent(formUrlInput)
                        : new StringContent(jsonInput, Encoding.UTF8, "application/x-www-form-urlencoded");
                default:
                    throw new ArgumentOutOfRangeException(nameof(httpRequestContentType), httpRequestContentType, null);
            }
        }

        /// <summary>
        /// Executes the associated client request and obtains the response object as a result. The result is of Task<HttpResponseMessage>
        /// in order for us to retreive the content and the status code.
        /// </summary>
        private static async Task<HttpResponseMessage> GetHttpResponseMessageAsync(this HttpClient client,
            HttpRequestContentType httpRequestContentType, HttpRequestType httpRequestType,
            string jsonInput, IDictionary<string, string> formUrlInput, Uri requestUri)
        {
            switch (httpRequestType)
            {
                case HttpRequestType.Get:
                    return await client.GetAsync(requestUri);
                case HttpRequestType.Post:
                    return await client.PostAsync(requestUri, GetContentInput(httpRequestContentType, jsonInput, formUrlInput));
                case HttpRequestType.Put:
                    return await client.PutAsync(requestUri, GetContentInput(httpRequestContentType, jsonInput, formUrlInput));
                case HttpRequestType.Patch:
                    return await client.PatchAsync(requestUri, GetContentInput(httpRequestContentType, jsonInput, formUrlInput));
                case HttpRequestType.Delete:
                    return await client.DeleteAsync(requestUri, GetContentInput(httpRequestContentType, jsonInput, formUrlInput));
                default:
                    throw new ArgumentOutOfRangeException(nameof(httpRequestType), httpRequestType, null);
            }
        }
        #endregion

        #region ERROR LOG HELPER

        /// <summary>
        /// Logs the specified exception in analytics
        /// </summary>
        private static void LogException(ILoggingService loggingService,
            ApiEventTrack eventTrack, Exception exception)
        {
            loggingService?.Log(exception);
            eventTrack?.Add("exception", exception.Message);
        }

        #endregion

        /// <summary>
        /// Returns the request result string from the input of the specified serviceUrl and the httpRequestContentType, httpRequestType,
        /// jsonInput, and formUrlInput (Either Json or Form-Url, whichever not empty).
        /// </summary>
        public static async Task<ApiResponseEntity> GetRequestResultAsync(
            ILoggingService loggingService, IAnalyticsService analyticsService, string apiBaseUrl, string serviceUrl,
            HttpRequestContentType httpRequestContentType, HttpRequestType httpRequestType,
            string jsonInput, IDictionary<string, string> formUrlInput, IDictionary<string, string> httpRequestHeaders,
            Guid? userId = null)
        {
            using (var eventTrack = new ApiEventTrack(analyticsService, serviceUrl, httpRequestType, userId))
            {
                try
                {
                    // A bad apiBaseUrl makes the Uri constructor throw inside the try, so the
                    // caller gets the exception message rather than an exception.
                    using (var client = new HttpClient { BaseAddress = new Uri(apiBaseUrl) })
                    {
                        // Add headers for the request
                        client.AddRequestHeaders(httpRequestHeaders, httpRequestContentType);

                        // Build the full service URL
                        var serviceUriString = apiBaseUrl + serviceUrl;

                        // Perform the action in async and get the result HTTP Response Message
                        using (var response = await client.GetHttpResponseMessageAsync(httpRequestContentType, httpRequestType,
                                   jsonInput, formUrlInput,
                                   new Uri(serviceUriString)))
                        {
                            eventTrack.Add("response", response.ToString());
                            eventTrack.Add("StatusCode", response.StatusCode.ToString());

                            // Retreive the message content and the status code
                            var responseJson = await response.Content.ReadAsStringAsync();

                            eventTrack.Add("responseJson", responseJson);

                            // Non-success responses are logged but still returned with their body
                            // and status. Callers must check IsSuccessStatusCode.
                            if (!response.IsSuccessStatusCode)
                                loggingService.Log($"Received error status: {response.StatusCode} response: {responseJson} for : {serviceUriString}");

                            return new ApiResponseEntity
                            {
                                ApiResponseContent = responseJson,
                                ResponseCode = response.StatusCode,
                                IsSuccessStatusCode = response.IsSuccessStatusCode
                            };
                        }
                    }
                }
                catch (HttpRequestException ex)
                {
                    LogException(loggingService, eventTrack, ex);
                    return new ApiResponseEntity
                    {
                        IsSuccessStatusCode = false,
                        ApiResponseContent = Messages.NoInternetConnection
                    };
                }
                catch (TaskCanceledException ex)
                {
                    LogException(loggingService, eventTrack, ex);
                    return new ApiResponseEntity
                    {
                        IsSuccessStatusCode = false,
                        ApiResponseContent = Messages.ServerTookTooLongToRespondErrorMessage
                    };
                }
                catch (Exception ex)
                {
                    LogException(loggingService, eventTrack, ex);
                    return new ApiResponseEntity
                    {
                        IsSuccessStatusCode = false,
                        ApiResponseContent = ex.Message
                    };
                }
            }
        }
    }
}
