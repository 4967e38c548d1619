// Stand-in for Prism.Forms navigation (not served here): URI navigation with parameters, view-model
// binding and the navigation lifecycle, written from the app's callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.AppModel;
using Prism.Common;
using Prism.Ioc;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Prism.Navigation
{
    /// <summary>
    /// Prism's NavigationMode also has Forward and Refresh, while only Back and New exist and are
    /// produced here.
    /// </summary>
    public enum NavigationMode
    {
        Back,
        New
    }

    /// <summary>
    /// Prism's parameter interface also has Count, Keys and GetValues, while this one has only
    /// these four members.
    /// </summary>
    public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        void Add(string key, object value);

        bool ContainsKey(string key);

        T GetValue<T>(string key);

        bool TryGetValue<T>(string key, out T value);
    }

    /// <summary>
    /// Built on a dictionary, so a key holds one value and Add throws on a key already present,
    /// while Prism's parameters keep a list of entries in which a key may repeat.
    /// </summary>
    public class NavigationParameters : Dictionary<string, object>, INavigationParameters
    {
        /// <summary>
        /// The mode travels as an ordinary entry under this key, so it shows up when the parameters
        /// are enumerated or copied, and parameters without it read as New, while Prism keeps the
        /// mode apart from the caller's entries and throws when it is missing.
        /// </summary>
        internal const string ModeKey = "__NavigationMode";

        public NavigationParameters()
        {
        }

        /// <summary>Reads a query string such as "?a=1&amp;b=x".</summary>
        public NavigationParameters(string query)
        {
            foreach (var pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split('=', 2);
                this[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : string.Empty;
            }
        }

        public T GetValue<T>(string key) => TryGetValue<T>(key, out var value) ? value : default;

        /// <summary>False when the key is missing or its value does not convert to T.</summary>
        public bool TryGetValue<T>(string key, out T value)
        {
            value = default;
            if (!base.TryGetValue(key, out var raw))
            {
                return false;
            }
            if (raw is T typed)
            {
                value = typed;
                return true;
            }
            try
            {
                var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                value = (T)(type.IsEnum ? Enum.Parse(type, raw.ToString()) : Convert.ChangeType(raw, type, CultureInfo.InvariantCulture));
                return true;
            }
            catch (SystemException)
            {
                return false;
            }
        }
    }

    public interface INavigationResult
    {
        bool Success { get; }

        Exception Exception { get; }
    }

    public class NavigationResult : INavigationResult
    {
        public bool Success { get; set; }

        public Exception Exception { get; set; }
    }

    public interface IInitialize
    {
        void Initialize(INavigationParameters parameters);
    }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);

        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface IDestructible
    {
        void Destroy();
    }

    public interface IMasterDetailPageOptions
    {
        bool IsPresentedAfterNavigation { get; }
    }

    public interface INavigationService
    {
        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null, bool? useModalNavigation = null,
            bool animated = true);

        Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters = null, bool? useModalNavigation = null,
            bool animated = true);

        Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true);
    }

    public static class PrismExtensions
    {
        /// <summary>New when the navigation did not say (parameters not passed through navigation).</summary>
        public static NavigationMode GetNavigationMode(this INavigationParameters parameters) =>
            parameters.TryGetValue<NavigationMode>(NavigationParameters.ModeKey, out var mode) ? mode : NavigationMode.New;

        public static Task<INavigationResult> GoBackAsync(this INavigationService navigationService, INavigationParameters parameters = null,
            bool? useModalNavigation = null, bool animated = true) =>
            navigationService.GoBackAsync(parameters, useModalNavigation, animated);
    }

    /// <summary>
    /// The navigation service of one page (Page null: the app's, which navigates from the current page).
    /// "app:///A/B" replaces the main page, "A/B?x=1" goes on from the page, ".." goes back one page.
    /// A master-detail page takes the next page as Detail, a navigation page (or a page inside one)
    /// pushes it, a popup page goes on the popup stack, anything else is pushed modally.
    /// </summary>
    public class PageNavigationService : INavigationService
    {
        internal const string Name = "PageNavigationService";

        private static readonly ConditionalWeakTable<Page, PageNavigationService> Services =
            new ConditionalWeakTable<Page, PageNavigationService>();

        /// <summary>Pages this service is taking off a popup stack or navigation page (their lifecycle is its own).</summary>
        private static readonly HashSet<Page> Closing = new HashSet<Page>();

        private readonly IContainerProvider _container;
        private readonly IApplicationProvider _application;

        /// <summary>Set once the page left navigation; the service then works from the current page.</summary>
        private bool _removed;

        public PageNavigationService(IContainerProvider container, IApplicationProvider application)
        {
            _container = container;
            _application = application;
        }

        public Page Page { get; set; }

        private object ViewModel { get; set; }

        public Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters = null, bool? useModalNavigation = null,
            bool animated = true) =>
            NavigateAsync(uri.OriginalString, parameters, useModalNavigation, animated);

        public async Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null,
            bool? useModalNavigation = null, bool animated = true)
        {
            try
            {
                var absolute = name.StartsWith("app:", StringComparison.OrdinalIgnoreCase) || name.StartsWith("/");
                var path = absolute && name.Contains("://") ? name.Substring(name.IndexOf("://", StringComparison.Ordinal) + 3) : name;
                var segments = path.Trim('/').Split('/', StringSplitOptions.RemoveEmptyEntries);
                var own = Page != null && !_removed;
                var fromPage = absolute || !own ? CurrentPage(_application) : PageUtilities.Leaf(Page);
                var from = absolute ? null : own ? Page : fromPage;
                var created = new List<(Page Page, INavigationParameters Parameters)>();
                var initializeLater = new List<(Page Page, INavigationParameters Parameters)>();
                var removed = new List<Page>();
                MasterDetailPage presenting = null;
                foreach (var segment in segments)
                {
                    if (segment == "..")
                    {
                        fromPage = from = await PopAsync(from, Parameters(parameters, NavigationMode.Back), useModalNavigation, animated)
                            ?? throw new InvalidOperationException("There is no page to go back from.");
                        continue;
                    }
                    var query = segment.IndexOf('?');
                    var pageParameters = Parameters(parameters, NavigationMode.New);
                    if (query >= 0)
                    {
                        foreach (var pair in new NavigationParameters(segment.Substring(query)))
                        {
                            pageParameters[pair.Key] = pair.Value;
                        }
                    }
                    var page = CreatePage(query >= 0 ? segment.Substring(0, query) : segment);
                    if (ReferenceEquals(segment, segments[^1]))
                    {
                        Notify(page, (IInitialize target) => target.Initialize(pageParameters));
                    }
                    else
                    {
                        initializeLater.Insert(0, (page, pageParameters));
                    }
                    if (page is PopupPage popup)
                    {
                        await PopupNavigation.PushAsync(popup, animated);
                    }
                    else if (from is MasterDetailPage masterDetail && useModalNavigation != true)
                    {
                        if (masterDetail.Detail != null)
                        {
                            removed.Add(masterDetail.Detail);
                        }
                        masterDetail.Detail = page;
                        presenting = masterDetail;
                    }
                    else if ((from as NavigationPage ?? from?.Parent as NavigationPage) is NavigationPage navigationPage
                        && useModalNavigation != true)
                    {
                        await navigationPage.PushAsync(page, animated);
                    }
                    else if (from != null)
                    {
                        await _application.MainPage.Navigation.PushModalAsync(page, animated);
                    }
                    created.Add((page, pageParameters));
                    from = page;
                }
                // A page that holds the next ones is initialized once they are in it, innermost first.
                foreach (var (page, pageParameters) in initializeLater)
                {
                    Notify(page, (IInitialize target) => target.Initialize(pageParameters));
                }
                if (absolute && created.Count > 0)
                {
                    var main = _application.MainPage;
                    while (PopupNavigation.PopupStack.LastOrDefault() is PopupPage popup)
                    {
                        Closing.Add(popup);
                        await PopupNavigation.RemovePageAsync(popup, false);
                        removed.Add(popup);
                    }
                    while (main?.Navigation.ModalStack.Count > 0)
                    {
                        removed.Add(await main.Navigation.PopModalAsync(false));
                    }
                    if (main != null)
                    {
                        removed.Add(main);
                    }
                    _application.MainPage = created[0].Page;
                }
                // The master-detail page (or its view model) tells whether its master stays open; by default it closes.
                if (presenting != null && ((IMasterDetailPageController)presenting).CanChangeIsPresented)
                {
                    presenting.IsPresented = Targets(presenting).OfType<IMasterDetailPageOptions>().Any(o => o.IsPresentedAfterNavigation);
                }
                // A master-detail page is left through its detail, never itself.
                if (fromPage != null && !(fromPage is MasterDetailPage) && (created.Count > 0 || removed.Count > 0))
                {
                    Notify(fromPage, (INavigatedAware target) => target.OnNavigatedFrom(Parameters(parameters, NavigationMode.New)));
                }
                foreach (var page in removed)
                {
                    Remove(page);
                }
                if (created.Count == 0)
                {
                    Notify(from, (INavigatedAware target) => target.OnNavigatedTo(Parameters(parameters, NavigationMode.Back)));
                    Appear(from);
                }
                foreach (var (page, pageParameters) in created)
                {
                    Notify(page, (INavigatedAware target) => target.OnNavigatedTo(pageParameters));
                }
                if (created.Count > 0)
                {
                    Disappear(fromPage);
                    Appear(created.Last().Page);
                }
                return new NavigationResult { Success = true };
            }
            catch (Exception exception)
            {
                return new NavigationResult { Exception = exception };
            }
        }

        public async Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null, bool? useModalNavigation = null,
            bool animated = true)
        {
            try
            {
                var back = Parameters(parameters, NavigationMode.Back);
                var page = await PopAsync(Page != null && !_removed ? Page : CurrentPage(_application), back, useModalNavigation, animated);
                if (page == null)
                {
                    return new NavigationResult { Exception = new InvalidOperationException("There is no page to go back from.") };
                }
                Notify(page, (INavigatedAware target) => target.OnNavigatedTo(back));
                Appear(page);
                return new NavigationResult { Success = true };
            }
            catch (Exception exception)
            {
                return new NavigationResult { Exception = exception };
            }
        }

        /// <summary>Closes every popup, then tells the page below that it was navigated back to.</summary>
        internal static async Task ClearPopupStackAsync(INavigationParameters parameters, bool animated)
        {
            var back = Parameters(parameters, NavigationMode.Back);
            Page page = null;
            while (PopupNavigation.PopupStack.Count > 0)
            {
                page = await PopAsync(PopupNavigation.PopupStack.Last(), back, null, animated);
            }
            if (page != null)
            {
                Notify(page, (INavigatedAware target) => target.OnNavigatedTo(back));
                Appear(page);
            }
        }

        /// <summary>
        /// A popup closed or a page its navigation page popped outside navigation (Back key, toolbar arrow, background
        /// tap) goes through the same lifecycle.
        /// </summary>
        internal static void OnPageClosed(object sender, Page closed)
        {
            if (Closing.Remove(closed))
            {
                return;
            }
            var back = Parameters(null, NavigationMode.Back);
            Notify(closed, (INavigatedAware target) => target.OnNavigatedFrom(back));
            Remove(closed);
            var page = CurrentPage(null);
            if (page != null)
            {
                Notify(page, (INavigatedAware target) => target.OnNavigatedTo(back));
                Appear(page);
            }
        }

        /// <summary>Calls the action on the page and on its view model where they implement T.</summary>
        internal static void Notify<T>(Page page, Action<T> action)
        {
            foreach (var target in Targets(page).OfType<T>())
            {
                action(target);
            }
        }

        internal static PageNavigationService Of(Page page) => Services.TryGetValue(page, out var service) ? service : null;

        /// <summary>Creates the registered view and its view model, which gets this page's own navigation service.</summary>
        private Page CreatePage(string name)
        {
            var (viewType, viewModelType) = NavigationRegistrationExtensions.Find(name);
            // Prism resolves every view from its container by name and wires the view model
            // through its view-model locator, while here a view with a parameterless constructor
            // bypasses the container and a view model is bound only when Find yields a type.
            var service = new PageNavigationService(_container, _application);
            // A view with a parameterless constructor is built with it (a NavigationPage starts empty).
            var page = (Page)(viewType.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(viewType)
                : _container.Resolve(viewType, (typeof(INavigationService), service)));
            service.Page = page;
            Services.AddOrUpdate(page, service);
            if (viewModelType != null)
            {
                service.ViewModel = _container.Resolve(viewModelType, (typeof(INavigationService), service));
                page.BindingContext = service.ViewModel;
            }
            page.Appearing += (sender, args) => Notify(page, (IPageLifecycleAware target) => target.OnAppearing());
            page.Disappearing += (sender, args) => Notify(page, (IPageLifecycleAware target) => target.OnDisappearing());
            if (page is NavigationPage navigationPage)
            {
                navigationPage.Popped += (sender, args) => OnPageClosed(sender, args.Page);
            }
            return page;
        }

        /// <summary>
        /// Takes the page off its popup stack, navigation page or modal stack and ends its lifecycle;
        /// returns the page now shown, or null when there was nothing to go back from.
        /// </summary>
        private static async Task<Page> PopAsync(Page page, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            Page removed;
            var main = Application.Current?.MainPage;
            if (page is PopupPage popup && PopupNavigation.PopupStack.Contains(popup))
            {
                removed = popup;
                Closing.Add(popup);
                await PopupNavigation.RemovePageAsync(popup, animated);
            }
            else if (page?.Parent is NavigationPage navigationPage && navigationPage.Navigation.NavigationStack.Count > 1
                && useModalNavigation != true)
            {
                removed = navigationPage.CurrentPage;
                Closing.Add(removed);
                await navigationPage.PopAsync(animated);
            }
            else if (main != null && page != null && main.Navigation.ModalStack.Contains(Root(page)))
            {
                removed = await main.Navigation.PopModalAsync(animated);
            }
            else
            {
                return null;
            }
            Notify(PageUtilities.Leaf(removed), (INavigatedAware target) => target.OnNavigatedFrom(parameters));
            Remove(removed);
            return CurrentPage(null);
        }

        /// <summary>The page and every page it holds disappear and are destroyed.</summary>
        private static void Remove(Page page)
        {
            var pages = new List<Page>();
            void Collect(Page p)
            {
                switch (p)
                {
                    case MasterDetailPage m:
                        Collect(m.Master);
                        Collect(m.Detail);
                        break;
                    case NavigationPage n:
                        n.Navigation.NavigationStack.ToList().ForEach(Collect);
                        break;
                    case TabbedPage t:
                        t.Children.ToList().ForEach(Collect);
                        break;
                }
                if (p != null)
                {
                    pages.Add(p);
                }
            }
            Collect(page);
            foreach (var p in pages)
            {
                if (Of(p) is PageNavigationService service)
                {
                    service._removed = true;
                }
                ((IPageController)p).SendDisappearing();
                Notify(p, (IDestructible target) => target.Destroy());
            }
        }

        private static void Appear(Page page)
        {
            if (!IsShown(page))
            {
                return;
            }
            var chain = new List<Page>();
            for (Element e = page; e is Page p; e = e.Parent)
            {
                chain.Insert(0, p);
            }
            chain.ForEach(p => ((IPageController)p).SendAppearing());
        }

        private static void Disappear(Page page)
        {
            if (page != null)
            {
                ((IPageController)page).SendDisappearing();
            }
        }

        /// <summary>Whether the page is on screen: under the main page, on the modal stack or on the popup stack.</summary>
        private static bool IsShown(Page page)
        {
            var root = Root(page);
            var main = Application.Current?.MainPage;
            return root != null && (root == main || root is PopupPage popup && PopupNavigation.PopupStack.Contains(popup)
                || main != null && main.Navigation.ModalStack.Contains(root));
        }

        private static Page Root(Page page)
        {
            while (page?.Parent is Page parent)
            {
                page = parent;
            }
            return page;
        }

        private static Page CurrentPage(IApplicationProvider application) =>
            PopupNavigation.PopupStack.LastOrDefault() ?? PageUtilities.GetCurrentPage(application?.MainPage ?? Application.Current?.MainPage);

        private static IEnumerable<object> Targets(Page page)
        {
            if (page == null)
            {
                yield break;
            }
            yield return page;
            if (Of(page)?.ViewModel is object viewModel)
            {
                yield return viewModel;
            }
        }

        /// <summary>A copy of the caller's parameters (never changed) carrying the navigation mode.</summary>
        private static NavigationParameters Parameters(INavigationParameters parameters, NavigationMode mode)
        {
            var copy = new NavigationParameters();
            foreach (var pair in parameters ?? Enumerable.Empty<KeyValuePair<string, object>>())
            {
                copy[pair.Key] = pair.Value;
            }
            copy[NavigationParameters.ModeKey] = mode;
            return copy;
        }
    }
}

namespace Prism.Navigation.Xaml
{
    /// <summary>{prism:GoBack}: a command that goes back with the navigation service of the page holding it.</summary>
    public class GoBackExtension : IMarkupExtension<ICommand>, ICommand
    {
        private Element _target;

        public event EventHandler CanExecuteChanged { add { } remove { } }

        /// <summary>
        /// Always true, and the event never fires, while Prism's navigation extensions report false
        /// during a navigation they started, so a second tap here can start a second go-back.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        /// <summary>
        /// The command parameter is ignored and no parameters go back with the page, while Prism's
        /// extension builds navigation parameters from it.
        /// </summary>
        public async void Execute(object parameter)
        {
            var element = _target;
            while (element != null && !(element is Page page && PageNavigationService.Of(page) != null))
            {
                element = element.Parent;
            }
            var service = element is Page owner ? PageNavigationService.Of(owner)
                : (Application.Current as PrismApplicationBase)?.Container.Resolve<INavigationService>();
            await service.GoBackAsync();
        }

        public ICommand ProvideValue(IServiceProvider serviceProvider)
        {
            _target = (serviceProvider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget)?.TargetObject as Element;
            return this;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
