using Apply.Core;
using Apply.Core.Entities;

namespace Apply.Base.Services.Interfaces
{
    /// <summary>
    /// Holds the session state shared across the app. Every property is marked NotNull, so
    /// implementations should never hand out null and callers should never assign it.
    /// AuthenticationBaseUrl already carries its request parameters, unlike ApiBaseUrl.
    /// IsUserSessionValid corresponds to IUserSessionService.IsValid.
    /// </summary>
    public interface IApplicationContextService
    {
        /// <summary>
        /// Returns current login
        /// </summary>
        [NotNull]
        LoginEntity Login { get; set; }

        /// <summary>
        /// Returns current user
        /// </summary>
        [NotNull]
        UserEntity User { get; set; }

        /// <summary>
        /// Returns current user related settings
        /// </summary>
        [NotNull]
        UserSettingEntity UserSetting { get; set; }

        /// <summary>
        /// Returns user preferences
        /// </summary>
        [NotNull]
        UserPreferenceEntity UserPreference { get; set; }

        /// <summary>
        /// Conditions visibility
        /// </summary>
        [NotNull]
        ConditionsVisibilityEntity UserConditions { get; set; }

        /// <summary>
        /// Authentication url with request parameters
        /// </summary>
        [NotNull]
        string AuthenticationBaseUrl { get; set; }

        /// <summary>
        /// Api base url
        /// </summary>
        [NotNull]
        string ApiBaseUrl { get; set; }

        /// <summary>
        /// Permission for the applicator
        /// </summary>
        [NotNull]
        ApplicatorPermissionEntity ApplicatorPermission { get; set; }

        /// <summary>
        /// Push Notification Token for logged user
        /// </summary>
        [NotNull]
        string PushNotificationToken { get; set; }

        /// <summary>
        /// Local database version of app
        /// </summary>
        [NotNull]
        DatabaseVersionEntity DatabaseVersion { get; set; }

        /// <summary>
        /// Returns if current user session is valid
        /// </summary>
        /// <seealso cref="IUserSessionService.IsValid"/>
        bool IsUserSessionValid();
    }
}
