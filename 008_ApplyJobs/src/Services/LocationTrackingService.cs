/*
 * Sends the device's position to the user location service. InitializeAsync gets a location
 * permission and starts the geolocator with the foreground settings. After that, each
 * PositionChanged event is checked by IsSignificantChange against the last position sent, and only
 * positions that pass are forwarded, with their heading. On iOS, app lifecycle events restart the
 * listener: background settings on Sleep, foreground settings on Resume. Every restart stops the
 * geolocator first, and _isInitialized keeps both event handlers idle until InitializeAsync has
 * succeeded.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Apply.Base.Helpers;
using Apply.Base.Services.Interfaces;
using Apply.Core.Enumerations;
using Apply.Jobs.Services.Interfaces;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Prism.AppModel;
using Prism.Services;

namespace Apply.Jobs.Services
{
    public class LocationTrackingService : ILocationTrackingService
    {
        /// <summary>
        /// Set on the geolocator in the constructor as its desired accuracy, in metres.
        /// </summary>
        private const int DesiredAccuracy = 25;
        /// <summary>
        /// Serves two purposes: the listener's minimum distance, and the threshold in
        /// IsSignificantChange that a fix inside the deferral window must exceed, measured from the
        /// last position sent.
        /// </summary>
        private const int DeferralDistance = 50;

        /// <summary>
        /// One minute: the listener's minimum interval, and the age after which IsSignificantChange
        /// no longer asks for a 50 metre move.
        /// </summary>
        private static readonly TimeSpan DeferralTime = TimeSpan.FromMinutes(1);
        /// <summary>
        /// Static, so every instance shares it. InitializeAsync waits only 100 ms for it, so a
        /// concurrent initialization gives up instead of queueing.
        /// </summary>
        private static readonly SemaphoreSlim SingletonSemaphore = new SemaphoreSlim(1, 1);

        private static readonly ListenerSettings ListenerSettingsForeground = new ListenerSettings
        {
            ActivityType = ActivityType.AutomotiveNavigation,
            AllowBackgroundUpdates = true,
            PauseLocationUpdatesAutomatically = false,
            DeferralDistanceMeters = DeferralDistance,
            DeferralTime = DeferralTime,
        };

        /// <summary>
        /// Used on Sleep, and only on iOS. Unlike the foreground settings, it shows the background
        /// indicator, listens for significant changes and defers updates.
        /// </summary>
        private static readonly ListenerSettings ListenerSettingsBackground = new ListenerSettings
        {
            ActivityType = ActivityType.AutomotiveNavigation,
            AllowBackgroundUpdates = true,
            PauseLocationUpdatesAutomatically = false,
            DeferralDistanceMeters = DeferralDistance,
            DeferralTime = DeferralTime,
            ShowsBackgroundLocationIndicator = true,
            ListenForSignificantChanges = true,
            DeferLocationUpdates = true
        };

        private readonly ILoggingService _loggingService;
        private readonly IPermissionService _permissionService;
        private readonly IGeolocator _geoLocator;
        private readonly IUserLocationService _userLocationService;

        /// <summary>
        /// Null until the first position is forwarded, so that first position always counts as
        /// significant.
        /// </summary>
        private Position _lastKnownPosition;
        /// <summary>
        /// Set only by InitializeAsync when StartListeningAsync succeeds, and never cleared here.
        /// </summary>
        private bool _isInitialized;

        public LocationTrackingService(
            ILoggingService loggingService,
            IPermissionService permissionService,
            IUserLocationService userLocationService,
            IGeolocator geoLocator,
            IApplicationLifeCycleEventService applicationLifeCycleService,
            IDeviceService deviceService)
        {
            _loggingService = loggingService;
            _permissionService = permissionService;
            _userLocationService = userLocationService;

            _geoLocator = geoLocator;
            _geoLocator.DesiredAccuracy = DesiredAccuracy;
            // Subscribed before initialization; the handler drops events until _isInitialized is
            // set.
            _geoLocator.PositionChanged += GeoLocator_PositionChanged;

            if (deviceService.RuntimePlatform == RuntimePlatform.iOS)
            {
                // Only iOS switches between foreground and background settings; other platforms
                // keep the settings chosen in InitializeAsync.
                applicationLifeCycleService.StateChanged += ApplicationLifeCycleService_StateChanged;
            }
        }

        /// <summary>
        /// An async void handler, so exceptions are caught and logged here because no caller could
        /// observe them.
        /// </summary>
        private async void ApplicationLifeCycleService_StateChanged(object sender, ApplicationState applicationState)
        {
            if (!_isInitialized)
            {
                return;
            }

            try
            {
                switch (applicationState)
                {
                    case ApplicationState.Resume:
                        // The listener is stopped first because StartListeningAsync returns early
                        // while listening, and the new settings would otherwise be ignored. If
                        // stopping fails, the background listener stays as it is.
                        if (!await StopListeningAsync())
                        {
                            return;
                        }
                        await StartListeningAsync(ListenerSettingsForeground);
                        break;
                    case ApplicationState.Sleep:
                        // Other application states fall through the switch unchanged.
                        if (await StopListeningAsync())
                        {
                            await StartListeningAsync(ListenerSettingsBackground);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
            }
        }

        /// <summary>
        /// Returns true when the permission is already held; otherwise it asks the user and returns
        /// the answer.
        /// </summary>
        private async Task<bool> CheckAndRequestLocationPermissionsAsync(Permission permission)
        {
            var permissionAlreadyGranted = await HasLocationPermissionAsync(permission);
            if (!permissionAlreadyGranted)
            {
                permissionAlreadyGranted = await _permissionService.RequestAsync(permission);
            }

            return permissionAlreadyGranted;
        }

        private async Task<bool> HasLocationPermissionAsync(Permission permission)
        {
            // Reports false when no permission service was supplied.
            return _permissionService != null && await _permissionService.CheckAsync(permission);
        }

        private async void GeoLocator_PositionChanged(object sender, PositionEventArgs e)
        {
            try
            {
                if (!_isInitialized)
                {
                    return;
                }

                if (e?.Position == null)
                {
                    return;
                }

                if (!IsSignificantChange(_lastKnownPosition, e.Position))
                {
                    return;
                }

                // Updated before the send, so the next comparison uses this position even if the
                // send fails.
                _lastKnownPosition = e.Position;
                await _userLocationService.SendAsync(e.Position.Latitude, e.Position.Longitude, e.Position.Heading)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
            }
        }

        /// <summary>
        /// Worked cases against a previous fix at time T. At T+30s and 60 m away the distance beats
        /// 50, so the fix is sent. At T+30s and 40 m away it is skipped. At T+2min with the same
        /// coordinates but a new heading, the window has passed and the heading differs, so it is
        /// sent. At T+2min with coordinates and heading all unchanged it is skipped.
        /// </summary>
        private static bool IsSignificantChange(Position position1, Position position2)
        {
            if (position1 == null)
            {
                return position2 != null;
            }

            if (position2 == null)
            {
            	// The only caller has already dropped null new positions.
            	return true;
            }

            //here is where logic goes to determine if we should submit change
            if (position2.Timestamp.Subtract(position1.Timestamp) >= DeferralTime)
            {
                // it has been over x time since we last sent a position. Check to see if the location has changed and that the heading has changed
                return !IsLocationAndHeadingSame(position1, position2);
            }
            else
            {
                // it has not been x time since our last position report so check to see if the distance changed to make it worth making another request
                double distanceInMeters = GeolocatorUtils.CalculateDistance(position1, position2, GeolocatorUtils.DistanceUnits.Kilometers) * 1000d;

                // The distance is asked for in kilometres and scaled, so 0.06 km becomes 60 m. The
                // test is strict, so exactly 50 m is not enough.
                return distanceInMeters > DeferralDistance;
            }
        }

        private static bool IsLocationAndHeadingSame(Position value1, Position value2)
        {
            // All three values are compared through NumericHelper.AreEqual; any one that differs
            // makes the change significant.
            return IsLatitudeAndLongitudeSame(value1, value2) && NumericHelper.AreEqual(value1.Heading, value2.Heading);
        }

        private static bool IsLatitudeAndLongitudeSame(Position value1, Position value2)
        {
            return NumericHelper.AreEqual(value1.Longitude, value2.Longitude) && NumericHelper.AreEqual(value1.Latitude, value2.Latitude);
        }

        private async Task<bool> StartListeningAsync(ListenerSettings listenerSettings)
        {
            // Returns true without applying the new settings, which is why every caller stops the
            // listener first.
            if (_geoLocator.IsListening)
            {
                return true;
            }

            // LocationWhenInUse is checked and requested only when LocationAlways is neither held
            // nor granted.
            if (!await CheckAndRequestLocationPermissionsAsync(Permission.LocationAlways) &&
                !await CheckAndRequestLocationPermissionsAsync(Permission.LocationWhenInUse))
            {
                // Returns false when both permissions are refused, so InitializeAsync leaves
                // _isInitialized unset and a later call can try again.
                return false;
            }

            // Uses the deferral time and distance as the minimum interval and distance, and asks
            // for heading only when the device supports it.
            var result = await _geoLocator.StartListeningAsync(
                DeferralTime,
                DeferralDistance,
                _geoLocator.SupportsHeading,
                listenerSettings);

            if (!result)
            {
                _loggingService.Log("StartListeningAsync returned False.");
            }

            return result;
        }

        private async Task<bool> StopListeningAsync()
        {
            // A geolocator that is not listening counts as successfully stopped.
            return !_geoLocator.IsListening || await _geoLocator.StopListeningAsync();
        }

        public async Task InitializeAsync()
        {
            // When the semaphore is busy for 100 ms, this returns without initializing or logging,
            // and a later call can try again.
            if (!await SingletonSemaphore.WaitAsync(100).ConfigureAwait(false))
            {
                return;
            }
            try
            {
                if (_isInitialized)
                {
                    return;
                }

                // Clears any running listener so that the foreground settings take effect. A
                // failed stop leaves the service uninitialized.
                if (!await StopListeningAsync())
                {
                    return;
                }

                _isInitialized = await StartListeningAsync(ListenerSettingsForeground);
            }
            catch (Exception ex)
            {
                _loggingService.Log(ex);
            }
            finally
            {
                // Only reached after a successful WaitAsync, because the early return above comes
                // before the try.
                SingletonSemaphore.Release();
            }
        }

        /// <summary>
        /// Lets outside code push a position through the same initialization check, null check and
        /// significance filter. It returns at the handler's first await, so the send may still be
        /// running.
        /// </summary>
        public void InvokePositionChanged(object sender, PositionEventArgs e)
        {
            GeoLocator_PositionChanged(sender, e);
        }
    }
}
