/*
 * Fetches a preference entry by key through the preference wrapper and wraps the result in a
 * ServiceResponseEntity. There are three outcomes: a null response from the wrapper gives an empty
 * ApiResponseEntity; a success status has its content deserialized into a PrefMiscModel; any other
 * status is logged and returned without an entity. Callers read ResponseEntity, which is null on
 * both failure paths, as DatabaseVersionService does when it reads the version text.
 */
using System;
using System.Threading.Tasks;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;
using Newtonsoft.Json;

namespace Apply.Authentication.Services
{
    /// <summary>
    /// Preference Misc Service
    /// </summary>
    /// <seealso cref="Apply.Authentication.Services.Interfaces.IPrefMiscService" />
    public class PrefMiscService : Interfaces.IPrefMiscService
    {
        #region Private Members

        /// <summary>
        /// The preference miscellaneous wrapper
        /// </summary>
        private readonly IPrefMiscWrapper _prefMiscWrapper;

        /// <summary>
        /// The logging service
        /// </summary>
        private readonly ILoggingService _loggingService;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PrefMiscService" /> class.
        /// </summary>
        /// <param name="prefMiscWrapper">The preference miscellaneous wrapper.</param>
        /// <param name="loggingService">The logging service.</param>
        public PrefMiscService(IPrefMiscWrapper prefMiscWrapper, ILoggingService loggingService)
        {
            _prefMiscWrapper = prefMiscWrapper;
            _loggingService = loggingService;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Fetches the prefmisc asynchronous.
        /// </summary>
        /// <param name="key">The preference miscellaneous key.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">key</exception>
        public async Task<ServiceResponseEntity<PrefMiscModel>> FetchAsync(string key)
        {
            // A null, empty or whitespace key throws here, before any request is built.
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentNullException(nameof(key));
            }

            var apiResponse = await _prefMiscWrapper.GetAsync(key);
            // A null from the wrapper is replaced by a new ApiResponseEntity, so callers can read
            // ApiResponseEntity without a null check.
            if (apiResponse == null)
            {
                return new ServiceResponseEntity<PrefMiscModel>
                {
                    ApiResponseEntity = new ApiResponseEntity(),
                    ResponseEntity = null
                };
            }

            if (apiResponse.IsSuccessStatusCode)
            {
                // If the content is the JSON literal null, the entity comes back null even though
                // the status was a success.
                return new ServiceResponseEntity<PrefMiscModel>
                {
                    ApiResponseEntity = apiResponse,
                    ResponseEntity = JsonConvert.DeserializeObject<PrefMiscModel>(apiResponse.ApiResponseContent)
                };
            }

            // The failing response is still returned, so the caller can inspect its status and
            // content.
            _loggingService.Log(ErrorMessageHelper.GenerateServiceErrorMessage(apiResponse));

            return new ServiceResponseEntity<PrefMiscModel>
            {
                ApiResponseEntity = apiResponse,
                ResponseEntity = null
            };
        }

        #endregion Public Methods
    }
}
