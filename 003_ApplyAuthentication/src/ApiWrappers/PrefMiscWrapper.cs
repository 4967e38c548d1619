using System;
using System.Threading.Tasks;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;

namespace Apply.Authentication.ApiWrappers
{
    /// <summary>
    /// Preference Misc Wrapper 
    /// </summary>
    /// <seealso cref="IPrefMiscWrapper" />
    public class PrefMiscWrapper : IPrefMiscWrapper
    {
        #region Private Members

        /// <summary>
        /// The HTTP service
        /// </summary>
        private readonly IHttpService _httpService;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PrefMiscWrapper" /> class.
        /// </summary>
        /// <param name="httpService">The HTTP service.</param>
        public PrefMiscWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Gets the preference miscellaneous asynchronous.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">key</exception>
        public async Task<ApiResponseEntity> GetAsync(string key)
        {
            // Blank keys throw, because the key becomes part of the URL path. For example, key "X"
            // requests "preferences/X".
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentNullException(nameof(key));
            }

            // This is a GET with a null body. The key is put into the path as given, without any
            // escaping.
            var response = await _httpService.GetRequestResultAsync($"preferences/{key}", HttpRequestContentType.Json, HttpRequestType.Get, null, _httpService.GetRequestHeaders());
            return response;
        }

        #endregion Public Methods
    }
}
