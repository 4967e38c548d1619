/*
 * Holds the app's session state: login, user, settings, preferences, permissions, base URLs, push
 * token and database version. Each value is cached in a field and persisted in the settings store.
 * Every getter returns the cached field when set and only otherwise reads the store, so later gets
 * return the same instance. Object values are stored as compact JSON and come back as a new empty
 * entity when nothing is stored. String values fall back to a built-in default or an empty string.
 * Setting a value updates the cache and the store together, and setting null or blank removes the
 * stored entry. Setting Login also starts the token expiry check that brings up the login view
 * once the session lapses.
 */
using System;
using Prism.Services;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;
using Xamarin.Forms;

namespace Apply.Base.Services
{
    public class ApplicationContextService : IApplicationContextService
    {
        private readonly ISettings _settings;
        private readonly IDeviceService _deviceService;
        private string _apiBaseUrl;
        private string _authenticationBaseUrl;
        private LoginEntity _login;
        private ConditionsVisibilityEntity _userConditions;
        private UserEntity _userEntity;
        private UserPreferenceEntity _userPreference;
        private UserSettingEntity _userSettingEntity;
        private ApplicatorPermissionEntity _applicatorPermission;
        private string _pushNotificationToken;
        private DatabaseVersionEntity _databaseVersion;
        /// <summary>
        /// Counts calls to StartTimerForTokenExpiryCheck. Each timer callback compares it with the
        /// value captured when that timer started, so only the newest timer keeps running.
        /// </summary>
        private int _tokenExpiryTimerGeneration;

        public ApplicationContextService(ISettings settings, IDeviceService deviceService)
        {
            _settings = settings;
            _deviceService = deviceService;
        }
        /// <summary>
        /// Null properties are left out, and properties equal to their default are left out on
        /// write and filled with their default on read. No indentation is added, which keeps stored
        /// JSON short. Because reading uses these same settings, members omitted when writing come
        /// back with their default values.
        /// </summary>
        private static readonly JsonSerializerSettings CompactJsonSettings = new JsonSerializerSettings()
        {
            NullValueHandling = NullValueHandling.Ignore,
            DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate,
            Formatting = Formatting.None
        };

        /// <summary>
        /// A session is valid only with a non-blank token and a current time no later than the
        /// expiry. For example, with an expiry of 10:00 it is valid at 10:00 and invalid at 10:01.
        /// Reading Login here may load it from the settings store first.
        /// </summary>
        public bool IsUserSessionValid()
        {
            return !string.IsNullOrWhiteSpace(Login?.Token) &&
                   DateTime.Now <= Login.ExpirationDateTime;
        }

        /// <summary>
        /// The first tick comes at the time left until expiry. Returning true keeps the timer
        /// repeating at that interval. For example, an expiry 30 minutes away checks after 30
        /// minutes, then every 30 minutes. Each call starts a new timer, and any earlier timer stops
        /// at its next tick.
        /// </summary>
        private void StartTimerForTokenExpiryCheck(DateTime loginExpirationDateTime)
        {
            // Taken before the timer starts, so the callback can later tell whether a newer call
            // has replaced it.
            var generation = ++_tokenExpiryTimerGeneration;
            _deviceService.StartTimer(loginExpirationDateTime.Subtract(DateTime.Now), () =>
            {
                if (generation != _tokenExpiryTimerGeneration)
                {
                    return false;
                }

                // The login view is shown only when the session has lapsed and the running
                // application implements IApp. The UI work is posted to the main thread through
                // the device service.
                if (!IsUserSessionValid() &&
                    Application.Current is IApp app)
                {
                    _deviceService.BeginInvokeOnMainThread(async () => { await app.DisplayLoginViewAsync(); });
                }

                // While the session stays lapsed, each later tick shows the login view again,
                // until a newer Login assignment makes this timer stop.
                return true;
            });
        }

        /// <summary>
        /// After Login is set to null, the next get finds no stored value and returns a new
        /// LoginEntity rather than null.
        /// </summary>
        public LoginEntity Login
        {
            get
            {
                if (_login != null)
                {
                    return _login;
                }

                // Settings are keyed by the property name via nameof, here and in the other
                // properties that use it. Renaming a property changes its key, so a value stored
                // under the old name is no longer found.
                var serializedLogin = _settings.GetValueOrDefault(nameof(Login), string.Empty);
                // The assignment inside each branch caches the result, so the store is read and
                // deserialized only on the first get or after the field was cleared.
                return string.IsNullOrWhiteSpace(serializedLogin)
                    ? _login = new LoginEntity()
                    : _login = JsonConvert.DeserializeObject<LoginEntity>(serializedLogin, CompactJsonSettings);
            }
            set
            {
                _login = value;
                // Persisting and starting the expiry check happen only for a non-null login.
                // Clearing the login removes the stored entry without starting a timer.
                if (value != null)
                {
                    _settings.AddOrUpdateValue(nameof(Login), JsonConvert.SerializeObject(value, CompactJsonSettings));
                    StartTimerForTokenExpiryCheck(_login.ExpirationDateTime);
                }
                else
                {
                    _settings.Remove(nameof(Login));
                }
            }
        }

        public UserEntity User
        {
            get
            {
                if (_userEntity != null)
                {
                    return _userEntity;
                }

                // With nothing stored this returns a new UserEntity, so callers can read members
                // such as Name without a null check.
                var serializedUser = _settings.GetValueOrDefault(nameof(User), string.Empty);
                return string.IsNullOrWhiteSpace(serializedUser)
                    ? _userEntity = new UserEntity()
                    : _userEntity = JsonConvert.DeserializeObject<UserEntity>(serializedUser, CompactJsonSettings);
            }
            set
            {
                // Unlike Login, setting the user starts no timer; only the cache and the store
                // change.
                _userEntity = value;
                if (value != null)
                {
                    _settings.AddOrUpdateValue(nameof(User), JsonConvert.SerializeObject(value, CompactJsonSettings));
                }
                else
                {
                    _settings.Remove(nameof(User));
                }
            }
        }

        public UserSettingEntity UserSetting
        {
            get
            {
                if (_userSettingEntity != null)
                {
                    return _userSettingEntity;
                }

                var serializedUserSetting = _settings.GetValueOrDefault(nameof(UserSetting), string.Empty);
                return string.IsNullOrWhiteSpace(serializedUserSetting)
                    ? _userSettingEntity = new UserSettingEntity()
                    : _userSettingEntity = JsonConvert.DeserializeObject<UserSettingEntity>(serializedUserSetting, CompactJsonSettings);
            }
            set
            {
                _userSettingEntity = value;
                if (value != null)
                {
                    _settings.AddOrUpdateValue(nameof(UserSetting), JsonConvert.SerializeObject(value, CompactJsonSettings));
                }
                else
                {
                    _settings.Remove(nameof(UserSetting));
                }
            }
        }

        public UserPreferenceEntity UserPreference
        {
            get
            {
                if (_userPreference != null)
                {
                    return _userPreference;
                }

                // The main menu reads this object, changes MasterOption and assigns it back. The
                // assignment is what writes the change to the store; editing the cached object
                // alone only changes memory.
                var serializedUserPreference = _settings.GetValueOrDefault(nameof(UserPreference), string.Empty);
                return string.IsNullOrWhiteSpace(serializedUserPreference)
                    ? _userPreference = new UserPreferenceEntity()
                    : _userPreference = JsonConvert.DeserializeObject<UserPreferenceEntity>(serializedUserPreference, CompactJsonSettings);
            }
            set
            {
                _userPreference = value;
                if (value != null)
                {
                    _settings.AddOrUpdateValue(nameof(UserPreference), JsonConvert.SerializeObject(value, CompactJsonSettings));
                }
                else
                {
                    _settings.Remove(nameof(UserPreference));
                }
            }
        }

        public ConditionsVisibilityEntity UserConditions
        {
            get
            {
                if (_userConditions != null)
                {
                    return _userConditions;
                }

                var serializedUserConditions = _settings.GetValueOrDefault(nameof(UserConditions), string.Empty);
                return string.IsNullOrWhiteSpace(serializedUserConditions)
                    ? _userConditions = new ConditionsVisibilityEntity()
                    : _userConditions = JsonConvert.DeserializeObject<ConditionsVisibilityEntity>(serializedUserConditions, CompactJsonSettings);
            }
            set
            {
                _userConditions = value;
                if (value != null)
                {
                    _settings.AddOrUpdateValue(nameof(UserConditions), JsonConvert.SerializeObject(value, CompactJsonSettings));
                }
                else
                {
                    _settings.Remove(nameof(UserConditions));
                }
            }
        }

        public string AuthenticationBaseUrl
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(_authenticationBaseUrl))
                {
                    return _authenticationBaseUrl;
                }

                // This literal key is used in the getter and the setter alike, so the two must
                // stay identical for a stored value to be found again.
                var authenticationUrl = _settings.GetValueOrDefault(" AuthenticationBaseUrl", string.Empty);
                // A blank or missing stored value falls back to the built-in identity address and
                // caches it. That default is then returned without ever being written to the
                // store.
                _authenticationBaseUrl = string.IsNullOrWhiteSpace(authenticationUrl)
                    ? "https://identity.example/"
                    : authenticationUrl;
                return _authenticationBaseUrl;
            }
            set
            {
                // Setting a blank value removes the stored entry, so the next get returns the
                // built-in default again.
                _authenticationBaseUrl = value;
                if (!string.IsNullOrWhiteSpace(_authenticationBaseUrl))
                {
                    _settings.AddOrUpdateValue(" AuthenticationBaseUrl", value);
                }
                else
                {
                    _settings.Remove(" AuthenticationBaseUrl");
                }
            }
        }

        public string ApiBaseUrl
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(_apiBaseUrl))
                {
                    return _apiBaseUrl;
                }

                // Same fallback as the authentication URL: with nothing stored, the built-in API
                // address is cached but not saved.
                var apiBaseUrl = _settings.GetValueOrDefault(nameof(ApiBaseUrl), string.Empty);
                _apiBaseUrl = string.IsNullOrWhiteSpace(apiBaseUrl)
                    ? "https://api.example/"
                    : apiBaseUrl;
                return _apiBaseUrl;
            }
            set
            {
                _apiBaseUrl = value;
                if (!string.IsNullOrWhiteSpace(_apiBaseUrl))
                {
                    _settings.AddOrUpdateValue(nameof(ApiBaseUrl), value);
                }
                else
                {
                    _settings.Remove(nameof(ApiBaseUrl));
                }
            }
        }

        public ApplicatorPermissionEntity ApplicatorPermission
        {
            get
            {
                if (_applicatorPermission != null)
                {
                    return _applicatorPermission;
                }

                // Stored under the key Applicator rather than the property name, in both getter
                // and setter.
                var serializedVal = _settings.GetValueOrDefault("Applicator", string.Empty);
                return string.IsNullOrEmpty(serializedVal)
                    ? _applicatorPermission = new ApplicatorPermissionEntity()
                    : _applicatorPermission = JsonConvert.DeserializeObject<ApplicatorPermissionEntity>(serializedVal, CompactJsonSettings);
            }
            set
            {
                _applicatorPermission = value;
                if (_applicatorPermission != null)
                {
                    _settings.AddOrUpdateValue("Applicator", JsonConvert.SerializeObject(value, CompactJsonSettings));
                }
                else
                {
                    _settings.Remove("Applicator");
                }
            }
        }

        public string PushNotificationToken
        {
            get
            {
                // A blank cached token is read from the store again on every get. With nothing
                // stored, the result is an empty string rather than null.
                if (!string.IsNullOrWhiteSpace(_pushNotificationToken))
                {
                    return _pushNotificationToken;
                }

                return _pushNotificationToken = _settings.GetValueOrDefault(nameof(PushNotificationToken), string.Empty);
            }
            set
            {
                _pushNotificationToken = value;
                if (!string.IsNullOrWhiteSpace(_pushNotificationToken))
                {
                    _settings.AddOrUpdateValue(nameof(PushNotificationToken), value);
                }
                else
                {
                    _settings.Remove(nameof(PushNotificationToken));
                }
            }
        }

        public DatabaseVersionEntity DatabaseVersion
        {
            get
            {
                if (_databaseVersion != null)
                {
                    return _databaseVersion;
                }

                // This literal key equals nameof(DatabaseVersion) used by the setter, so reads and
                // writes share one entry.
                var serializedVal = _settings.GetValueOrDefault("DatabaseVersion", string.Empty);
                return string.IsNullOrWhiteSpace(serializedVal)
                    ? _databaseVersion = new DatabaseVersionEntity()
                    : _databaseVersion = JsonConvert.DeserializeObject<DatabaseVersionEntity>(serializedVal, CompactJsonSettings);
            }
            set
            {
                _databaseVersion = value;
                if (value != null)
                {
                    _settings.AddOrUpdateValue(nameof(DatabaseVersion), JsonConvert.SerializeObject(value, CompactJsonSettings));
                }
                else
                {
                    _settings.Remove(nameof(DatabaseVersion));
                }
            }
        }
    }
}
