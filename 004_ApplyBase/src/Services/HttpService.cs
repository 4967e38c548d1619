/*
 * Sends REST calls through RestApiHelper, using base URLs and the user id from the application
 * context, with an offline fallback for GET requests. Successful GETs are cached in a MonkeyCache
 * barrel for 12 hours. Offline GETs are served from an unexpired cache entry or else throw
 * NoConnectivityException. Other verbs and every authentication call need connectivity and are
 * never cached. The constructor purges expired barrel entries.
 */
namespace Apply.Base.Services
{
    using Apply.Base.Helpers;
    using Apply.Base.Services.Interfaces;
    using Apply.Core.Entities;
    using Apply.Core.Enumerations;
    using Apply.Core.Exceptions;
    using MonkeyCache;
    using Newtonsoft.Json;
    using Plugin.Connectivity.Abstractions;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading.Tasks;

    [ExcludeFromCodeCoverage]
    public class HttpService : IHttpService
    {
        /// <summary>
        /// Cache keys are cut to this length. For example, two 600-character URLs that share their
        /// first 512 characters share one cache entry.
        /// </summary>
        private const int MaxKeyLength = 512;
        private static readonly TimeSpan BarrelExpiry = TimeSpan.FromHours(12);
        private readonly IApplicationContextService _applicationContextService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IBarrel _barrel;
        private readonly IConnectivity _connectivity;
        private readonly ILoggingService _loggingService;

        public HttpService(ILoggingService loggingService,
            IApplicationContextService applicationContextService,
            IConnectivity connectivity, IBarrel barrel,
            IAnalyticsService analyticsService)
        {
            _loggingService = loggingService;
            _applicationContextService = applicationContextService;
            _connectivity = connectivity;
            _barrel = barrel;
            _analyticsService = analyticsService;

            // Runs on every construction, so expired entries are removed each time the service is
            // built.
            barrel.EmptyExpired();
        }

        public async Task<ApiResponseEntity> GetRequestResultAsync(string serviceUrl,
            HttpRequestContentType httpRequestContentType = HttpRequestContentType.Json,
            HttpRequestType httpRequestType = HttpRequestType.Get,
            string jsonInput = null, IDictionary<string, string> httpRequestHeaders = null)
        {
            // A URL of exactly 512 characters is kept whole; longer ones keep only their first
            // 512.
            string key = serviceUrl.Length >= MaxKeyLength ? serviceUrl.Substring(0, MaxKeyLength) : serviceUrl;

            if (_connectivity.IsConnected)
            {
                // Reads User.Id, so the application context must have a non-null User before any
                // call.
                ApiResponseEntity result = await RestApiHelper.GetRequestResultAsync(_loggingService,
                    _analyticsService, _applicationContextService.ApiBaseUrl, serviceUrl, httpRequestContentType,
                    httpRequestType, jsonInput, null, httpRequestHeaders, _applicationContextService.User.Id);

                if (httpRequestType == HttpRequestType.Get && result.IsSuccessStatusCode)
                {
                    // Each successful GET result is cached for 12 hours and replaces the older
                    // entry; an error leaves the older entry in place.
                    _barrel.Add(key, result, BarrelExpiry);
                }

                return result;
            }

            // Offline, only a GET with an existing unexpired entry is served. Anything else throws
            // NoConnectivityException.
            if (httpRequestType != HttpRequestType.Get || !_barrel.Exists(key) || _barrel.IsExpired(key))
            {
                throw new NoConnectivityException();
            }

            return _barrel.Get<ApiResponseEntity>(key);
        }

        /// <summary>
        /// Posts form-url-encoded fields to the authentication base URL without a user id and
        /// without caching.
        /// </summary>
        public async Task<ApiResponseEntity> PostFormUrlRequestResultAsync(string serviceUrl,
            IDictionary<string, string> formUrlInput, IDictionary<string, string> httpRequestHeaders = null)
        {
            ApiResponseEntity result;

            if (_connectivity.IsConnected)
            {
                result = await RestApiHelper.GetRequestResultAsync(_loggingService, _analyticsService,
                    _applicationContextService.AuthenticationBaseUrl, serviceUrl, HttpRequestContentType.FormUrlEncoded,
                    HttpRequestType.Post, null, formUrlInput, httpRequestHeaders);
            }
            else
            {
                throw new NoConnectivityException();
            }

            return result;
        }


        /// <summary>
        /// JSON GET against the authentication base URL. The result is never cached, so it needs
        /// connectivity every time.
        /// </summary>
        public async Task<ApiResponseEntity> GetAuthenticationRequestResultAsync(string serviceUrl,
            IDictionary<string, string> httpRequestHeaders)
        {
            ApiResponseEntity result;

            if (_connectivity.IsConnected)
            {
                result = await RestApiHelper.GetRequestResultAsync(_loggingService, _analyticsService,
                    _applicationContextService.AuthenticationBaseUrl, serviceUrl, HttpRequestContentType.Json, HttpRequestType.Get,
                    null, null, httpRequestHeaders: httpRequestHeaders, userId: _applicationContextService.User.Id);
            }
            else
            {
                throw new NoConnectivityException();
            }

            return result;
        }

        /// <summary>
        /// With no login or no token, the interpolation yields "Bearer " with an empty token.
        /// </summary>
        public IDictionary<string, string> GetRequestHeaders()
        {
            return new Dictionary<string, string>
            {
                {"Authorization", $"Bearer {_applicationContextService?.Login?.Token}"}
            };
        }
    }
}
