// Stand-in for Xam.Plugin.Connectivity (not served here): CrossConnectivity.Current, IsConnected and ConnectivityChanged,
// written from the app's callers. Connected means a network interface other than loopback or a tunnel is up.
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
    }

    /// <summary>
    /// Watches the machine's address and availability changes and raises ConnectivityChanged when IsConnected turns.
    /// </summary>
    internal class NetworkConnectivity : IConnectivity
    {
        private bool _isConnected;

        public NetworkConnectivity()
        {
            _isConnected = IsConnected;
            NetworkChange.NetworkAddressChanged += (s, e) => Check();
            NetworkChange.NetworkAvailabilityChanged += (s, e) => Check();
        }

        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();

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
