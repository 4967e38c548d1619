// Stand-in for Xam.Plugin.Connectivity (not served here): CrossConnectivity.Current, IsConnected and ConnectivityChanged,
// written from the app's callers. Connected means a network interface other than loopback or a tunnel is up.
// The host program can switch the network off and on (SetConnected).
namespace Plugin.Connectivity.Abstractions
{
    using System;

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }

    public interface IConnectivity
    {
        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    using System;
    using System.Net.NetworkInformation;
    using Plugin.Connectivity.Abstractions;

    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new NetworkConnectivity();

        /// <summary>Called by the host program: the device's network switched off (false) or on (true); null: the machine's own state.</summary>
        public static void SetConnected(bool? connected) => ((NetworkConnectivity)Current).SetConnected(connected);
    }

    /// <summary>
    /// Watches the machine's address and availability changes and raises ConnectivityChanged when IsConnected turns.
    /// </summary>
    internal class NetworkConnectivity : IConnectivity
    {
        private bool _isConnected;
        private bool? _switched;

        public NetworkConnectivity()
        {
            _isConnected = IsConnected;
            NetworkChange.NetworkAddressChanged += (s, e) => Check();
            NetworkChange.NetworkAvailabilityChanged += (s, e) => Check();
        }

        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        public bool IsConnected => _switched ?? NetworkInterface.GetIsNetworkAvailable();

        public void SetConnected(bool? connected)
        {
            _switched = connected;
            Check();
        }

        private void Check()
        {
            bool isConnected = IsConnected;
            if (isConnected != _isConnected)
            {
                _isConnected = isConnected;
                ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = isConnected });
            }
        }
    }
}
