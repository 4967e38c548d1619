/*
 * Names stored settings; each value equals its member name through nameof.
 */
namespace Apply.Core.Constants
{
    public static class SettingKeys
    {
        public const string PushNotificationToken = nameof(PushNotificationToken);
        public const string UserSetting = nameof(UserSetting);
        public const string User = nameof(User);
        public const string UserPreference = nameof(UserPreference);
        public const string Login = nameof(Login);
        public const string UserConditions = nameof(UserConditions);
        /// <summary>
        /// The value is a single space followed by "AuthenticationBaseUrl", so only this constant,
        /// not the bare name, reaches the same setting.
        /// </summary>
        public const string AuthenticationBaseUrl = " " + nameof(AuthenticationBaseUrl);
        public const string ApiBaseUrl = nameof(ApiBaseUrl);
        public const string Applicator = nameof(Applicator);
        public const string DatabaseVersion = nameof(DatabaseVersion);
    }
}
