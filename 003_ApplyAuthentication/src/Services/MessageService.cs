using System;
using System.Threading.Tasks;
using Apply.Authentication.ApiWrappers.Interfaces;
using Apply.Authentication.Services.Interfaces;
using Apply.Base.Services.Interfaces;
using Apply.Core.Models;
using Newtonsoft.Json;
using Plugin.FirebasePushNotification;
using Prism.Services;

namespace Apply.Authentication.Services
{
    /// <summary>
    /// Message service
    /// </summary>
    /// <seealso cref="IMessageService" />
    public class MessageService : IMessageService
    {
        #region Private Members

        /// <summary>
        /// The application context service
        /// </summary>
        private readonly IApplicationContextService _applicationContextService;

        /// <summary>
        /// The message wrapper
        /// </summary>
        private readonly IMessageWrapper _messageWrapper;

        /// <summary>
        /// The device service
        /// </summary>
        private readonly IDeviceService _deviceService;

        /// <summary>
        /// The firebase push notification
        /// </summary>
        private readonly IFirebasePushNotification _firebasePushNotification;

        /// <summary>
        /// The logging service
        /// </summary>
        private readonly ILoggingService _loggingService;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageService" /> class.
        /// </summary>
        /// <param name="applicationContextService">The application context service.</param>
        /// <param name="messageWrapper">The message wrapper.</param>
        /// <param name="deviceService">The device service.</param>
        /// <param name="firebasePushNotification">The firebase push notification.</param>
        /// <param name="loggingService">The logging service.</param>
        public MessageService(
            IApplicationContextService applicationContextService,
            IMessageWrapper messageWrapper,
            IDeviceService deviceService,
            IFirebasePushNotification firebasePushNotification,
            ILoggingService loggingService)
        {
            _applicationContextService = applicationContextService;
            _messageWrapper = messageWrapper;
            _deviceService = deviceService;
            _firebasePushNotification = firebasePushNotification;
            _loggingService = loggingService;

            // The service subscribes here in its constructor, so every instance re-registers the
            // device whenever the push token is refreshed. No matching unsubscribe appears in this
            // class.
            firebasePushNotification.OnTokenRefresh += FirebasePushNotification_TokenRefresh;
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Firebases the push notification token refresh.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The <see cref="FirebasePushNotificationTokenEventArgs"/> instance containing the event data.</param>
        private async void FirebasePushNotification_TokenRefresh(object source, FirebasePushNotificationTokenEventArgs e)
        {
            // This is an async void event handler, so any exception that escaped would not be seen
            // by a caller. Everything is therefore caught and logged here.
            try
            {
                // First remove to stop us getting multiple registrations
                // Then add
                await DeleteAsync();
                await AddAsync(e.Token);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
            }
        }

        /// <summary>
        /// Adds the asynchronous.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        private async Task<bool> AddAsync(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
            {
                return false;
            }

            // The token is stored in the context before registration, so a later DeleteAsync can
            // remove it even when registration fails or is skipped.
            _applicationContextService.PushNotificationToken = token;
            return await RegisterAsync(token);
        }

        /// <summary>
        /// Registers the asynchronous.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        private async Task<bool> RegisterAsync(string token)
        {
            // Registration only goes ahead with a known, non-empty user id and a valid session,
            // because the device model needs User.Id.
            var result = _applicationContextService.User != null
                        && _applicationContextService.User.Id != Guid.Empty
                        && _applicationContextService.IsUserSessionValid();

            if (result)
            {
                result = (await _messageWrapper.AddAsync(JsonConvert.SerializeObject(GetMessageDeviceModel(token))))?.IsSuccessStatusCode ?? false;
            }

            return result;
        }

        /// <summary>
        /// Gets the message device model.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        private MessageDeviceModel GetMessageDeviceModel(string token)
        {
            return new MessageDeviceModel
            {
                ApplicationId = "apply",
                DeviceId = token,
                Platform = _deviceService.RuntimePlatform.ToString(),
                UserId = _applicationContextService.User.Id
            };
        }

        /// <summary>
        /// Gets the token.
        /// </summary>
        /// <returns></returns>
        private string GetToken()
        {
            try
            {
                // When the plugin has no token yet, registration is requested. If a token is still
                // missing afterwards, the last token stored in the context is used instead, and
                // that may be null.
                if (string.IsNullOrWhiteSpace(_firebasePushNotification.Token))
                {
                    _firebasePushNotification.RegisterForPushNotifications();
                }

                return string.IsNullOrWhiteSpace(_firebasePushNotification.Token) ? _applicationContextService.PushNotificationToken : _firebasePushNotification.Token;
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                return null;
            }
        }

        #endregion Private Members

        #region Public Methods

        /// <summary>
        /// Adds the asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> AddAsync()
        {
            return await AddAsync(GetToken());
        }

        /// <summary>
        /// Deletes the asynchronous.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> DeleteAsync()
        {
            try
            {
                // Without a stored token or a valid session, nothing is sent and the method
                // returns false.
                var result = !string.IsNullOrWhiteSpace(_applicationContextService.PushNotificationToken)
                        && _applicationContextService.IsUserSessionValid();

                if (result)
                {
                    var deviceContent = JsonConvert.SerializeObject(GetMessageDeviceModel(_applicationContextService.PushNotificationToken));
                    result = (await _messageWrapper.DeleteAsync(deviceContent))?.IsSuccessStatusCode ?? false;
                }

                return result;
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
                return false;
            }
            finally
            {
                // The stored token is cleared on every path, whether the call succeeds, returns
                // false or throws. That way the same registration is not deleted twice.
                _applicationContextService.PushNotificationToken = null;
            }
        }

        #endregion Public Methods
    }
}
