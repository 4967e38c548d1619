// Stand-in for Xam.Plugin.ExternalMaps (not served here): CrossExternalMaps.Current.NavigateTo, written from the app's
// callers. A plain stand-in: the request is written to the console and answered true (the maps app opened).
namespace Plugin.ExternalMaps.Abstractions
{
    using System.Threading.Tasks;

    public enum NavigationType
    {
        Default,
        Driving,
        Walking
    }

    public interface IExternalMaps
    {
        Task<bool> NavigateTo(string name, double latitude, double longitude, NavigationType navigationType = NavigationType.Default);
    }
}

namespace Plugin.ExternalMaps
{
    using System;
    using System.Threading.Tasks;
    using Plugin.ExternalMaps.Abstractions;

    public static class CrossExternalMaps
    {
        public static IExternalMaps Current { get; } = new ConsoleExternalMaps();
    }

    internal class ConsoleExternalMaps : IExternalMaps
    {
        public Task<bool> NavigateTo(string name, double latitude, double longitude, NavigationType navigationType = NavigationType.Default)
        {
            Console.WriteLine($"[ExternalMaps] {navigationType} directions to {name} at {latitude}, {longitude}");
            return Task.FromResult(true);
        }
    }
}
