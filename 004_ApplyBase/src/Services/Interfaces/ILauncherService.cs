using System.Threading.Tasks;

namespace Apply.Base.Services.Interfaces
{
    public interface ILauncherService
    {
        Task OpenAsync(string url);

        Task<bool> CanOpenAsync(string url);

        /// <summary>
        /// Returns a bool, unlike OpenAsync, so callers can react when the url is not opened.
        /// </summary>
        Task<bool> TryOpenAsync(string url);


        /// <summary>
        /// Open the device settings page
        /// </summary>
        void ShowSettingsUI();
    }
}
