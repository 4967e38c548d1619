// Stand-in for Xam.Plugin.Geolocator (not served here): IGeolocator, Position and the listener settings the app's callers
// use.
namespace Plugin.Geolocator.Abstractions
{
    using System;
    using System.Threading.Tasks;

    public enum ActivityType
    {
        /// <summary>
        /// Only AutomotiveNavigation is defined here, so it is also the enum's default and the
        /// value ListenerSettings.ActivityType holds until set; the plugin's enum also has Other,
        /// Fitness and OtherNavigation.
        /// </summary>
        AutomotiveNavigation
    }

    public class Position
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Heading { get; set; }

        public DateTimeOffset Timestamp { get; set; } = DateTimeOffset.UtcNow;
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; }
    }

    public class ListenerSettings
    {
        public ActivityType ActivityType { get; set; }

        public bool AllowBackgroundUpdates { get; set; }

        public bool PauseLocationUpdatesAutomatically { get; set; }

        public double? DeferralDistanceMeters { get; set; }

        public TimeSpan? DeferralTime { get; set; }

        public bool ShowsBackgroundLocationIndicator { get; set; }

        public bool ListenForSignificantChanges { get; set; }

        public bool DeferLocationUpdates { get; set; }
    }

    public interface IGeolocator
    {
        event EventHandler<PositionEventArgs> PositionChanged;

        double DesiredAccuracy { get; set; }

        bool IsListening { get; }

        bool SupportsHeading { get; }

        bool IsGeolocationAvailable { get; }

        bool IsGeolocationEnabled { get; }

        Task<Position> GetPositionAsync(TimeSpan? timeout = null);

        Task<Position> GetLastKnownLocationAsync();

        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null);

        Task<bool> StopListeningAsync();
    }
}
