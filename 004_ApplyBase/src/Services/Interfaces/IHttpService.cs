/*
 * HTTP contract returning ApiResponseEntity for general requests, form-url-encoded posts and
 * authentication calls, plus a method that supplies request headers.
 */
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Apply.Base.Services.Interfaces
{
    public interface IHttpService
    {
        /// <summary>
        /// With only a URL this becomes a GET with JSON content type, no body and no extra headers.
        /// </summary>
        Task<ApiResponseEntity> GetRequestResultAsync(string serviceUrl, HttpRequestContentType httpRequestContentType = HttpRequestContentType.Json, HttpRequestType httpRequestType = HttpRequestType.Get, string jsonInput = null, IDictionary<string, string> httpRequestHeaders = null);

        Task<ApiResponseEntity> PostFormUrlRequestResultAsync(string serviceUrl, IDictionary<string, string> formUrlInput, IDictionary<string, string> httpRequestHeaders = null);

        /// <summary>
        /// Unlike the other request methods, headers here have no default and must be passed.
        /// </summary>
        Task<ApiResponseEntity> GetAuthenticationRequestResultAsync(string serviceUrl, IDictionary<string, string> httpRequestHeaders);

        IDictionary<string, string> GetRequestHeaders();
    }
}
