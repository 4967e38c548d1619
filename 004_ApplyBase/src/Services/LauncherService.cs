/*
 * Thin pass-through to the Xamarin.Essentials Launcher for opening URLs, and to AppInfo for
 * opening the app's settings screen.
 */
namespace Apply.Base.Services
{
    using Apply.Base.Services.Interfaces;
    using System.Threading.Tasks;
    using Xamarin.Essentials;

    public class LauncherService : ILauncherService
    {
        public async Task OpenAsync(string url)
        {
            await Launcher.OpenAsync(url);
        }

        public async Task<bool> CanOpenAsync(string url)
        {
            return await Launcher.CanOpenAsync(url);
        }

        public async Task<bool> TryOpenAsync(string url)
        {
            return await Launcher.TryOpenAsync(url);
        }

        public void ShowSettingsUI()
        {
            AppInfo.ShowSettingsUI();
        }
    }
}
