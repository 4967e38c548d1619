using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Prism.Navigation;

namespace Apply.Base.Helpers.Extensions
{
    /// <summary>
    /// Navigation that never throws: a failure, thrown or reported in the result, comes back as a failed
    /// result and is written to the debug output.
    /// </summary>
    public static class NavigationExtensions
    {
        /// <param name="normalizeUri">Navigates by the parsed Uri rather than by the plain name.</param>
        public static Task<INavigationResult> SafeNavigateAsync(this INavigationService navigationService, string name,
            INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true, bool normalizeUri = false) =>
            SafeAsync(() => normalizeUri
                ? navigationService.NavigateAsync(new Uri(name, UriKind.RelativeOrAbsolute), parameters, useModalNavigation, animated)
                : navigationService.NavigateAsync(name, parameters, useModalNavigation, animated));

        /// <summary>
        /// Goes back the given number of pages at once.
        /// </summary>
        public static Task<INavigationResult> SafeGoBackAsync(this INavigationService navigationService, int pages = 1) =>
            SafeAsync(() => pages == 1
                ? navigationService.GoBackAsync()
                : navigationService.NavigateAsync(string.Join("/", Enumerable.Repeat("..", pages))));

        private static async Task<INavigationResult> SafeAsync(Func<Task<INavigationResult>> navigate)
        {
            try
            {
                var result = await navigate();
                if (result?.Success == false)
                {
                    Debug.WriteLine(result.Exception);
                }

                return result;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                return new NavigationResult { Exception = e };
            }
        }
    }
}
