// Stand-in for Xam.Plugin.Geolocator (not served here): CrossGeolocator.Current reports the position the host program
// last gave it (SetPosition) and raises PositionChanged while listening; GeolocatorUtils.CalculateDistance for real.
namespace Plugin.Geolocator
{
    using System;
    using System.Threading.Tasks;
    using Plugin.Geolocator.Abstractions;

    public static class CrossGeolocator
    {
        private static readonly HostGeolocator Instance = new HostGeolocator();

        public static IGeolocator Current => Instance;

        /// <summary>Called by the host program: the device is now at this position.</summary>
        public static void SetPosition(Position position)
        {
            Instance.SetPosition(position);
        }
    }

    public static class GeolocatorUtils
    {
        public enum DistanceUnits
        {
            Kilometers,
            Miles
        }

        /// <summary>Great-circle (haversine) distance on a sphere of the Earth's mean radius.</summary>
        public static double CalculateDistance(Position position1, Position position2, DistanceUnits units = DistanceUnits.Miles)
        {
            double radius = units == DistanceUnits.Kilometers ? 6371.0088 : 3958.7613;
            double lat1 = position1.Latitude * Math.PI / 180;
            double lat2 = position2.Latitude * Math.PI / 180;
            double dLat = lat2 - lat1;
            double dLon = (position2.Longitude - position1.Longitude) * Math.PI / 180;
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + (Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLon / 2), 2));
            return 2 * radius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }
    }

    internal class HostGeolocator : IGeolocator
    {
        private Position _position;

        public event EventHandler<PositionEventArgs> PositionChanged;

        public double DesiredAccuracy { get; set; }

        public bool IsListening { get; private set; }

        public bool SupportsHeading => true;

        /// <summary>
        /// Fixed at true in this stub, as are the next line and SupportsHeading above, whereas the
        /// plugin checks the device's location hardware and settings.
        /// </summary>
        public bool IsGeolocationAvailable => true;

        public bool IsGeolocationEnabled => true;

        public void SetPosition(Position position)
        {
            _position = position;
            if (IsListening)
            {
                PositionChanged?.Invoke(this, new PositionEventArgs(position));
            }
        }

        /// <summary>Without a position from the host there is no fix: null.</summary>
        public Task<Position> GetPositionAsync(TimeSpan? timeout = null)
        {
            // The timeout is ignored and the answer comes at once; the plugin waits for a fresh
            // fix, up to the timeout.
            return Task.FromResult(_position);
        }

        public Task<Position> GetLastKnownLocationAsync()
        {
            return Task.FromResult(_position);
        }

        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null)
        {
            Console.WriteLine($"[Geolocator] listening every {minimumTime} or {minimumDistance} m");
            IsListening = true;
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            Console.WriteLine("[Geolocator] stopped listening");
            IsListening = false;
            return Task.FromResult(true);
        }
    }
}
