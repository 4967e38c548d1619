// Stand-in for Prism.Plugin.Popups (not served here): popup pages navigated on the Rg.Plugins.Popup stack
// (in PageNavigationService) and ClearPopupStackAsync, written from the app's callers.
using System.Threading.Tasks;

namespace Prism.Navigation
{
    public static class PopupExtensions
    {
        public static async Task<INavigationResult> ClearPopupStackAsync(this INavigationService navigationService,
            INavigationParameters parameters = null, bool animated = true)
        {
            await PageNavigationService.ClearPopupStackAsync(parameters, animated);
            return new NavigationResult { Success = true };
        }
    }
}
