using System;
using System.Threading.Tasks;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Enumerations;

namespace Apply.Authentication.ApiWrappers
{
    /// <summary>
    /// Message Wrapper
    /// </summary>
    /// <seealso cref="IMessageWrapper" />
    public class MessageWrapper : IMessageWrapper
    {
        #region Private Members

        /// <summary>
        /// The HTTP service
        /// </summary>
        private readonly IHttpService _httpService;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageWrapper" /> class.
        /// </summary>
        /// <param name="httpService">The HTTP service.</param>
        public MessageWrapper(IHttpService httpService)
        {
            _httpService = httpService;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Adds the message device asynchronous.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">input</exception>
        public async Task<ApiResponseEntity> AddAsync(string input)
        {
            // Blank input throws ArgumentNullException instead of sending an empty body.
            // MessageService always passes serialized JSON, so this guards only against other
            // callers.
            if (string.IsNullOrWhiteSpace(input))
            {
                throw new ArgumentNullException(nameof(input));
            }

            return await _httpService.GetRequestResultAsync("messaging/associatedevice", HttpRequestContentType.Json, HttpRequestType.Post, input, _httpService.GetRequestHeaders());
        }

        /// <summary>
        /// Deletes the message device asynchronous.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">input</exception>
        public async Task<ApiResponseEntity> DeleteAsync(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                throw new ArgumentNullException(nameof(input));
            }

            // The disassociate call sends a DELETE that carries a JSON body. It uses the same
            // device model as the associate call, so the server can match the registration.
            return await _httpService.GetRequestResultAsync("messaging/disassociatedevice", HttpRequestContentType.Json, HttpRequestType.Delete, input, _httpService.GetRequestHeaders());
        }

        #endregion Public Methods
    }
}
