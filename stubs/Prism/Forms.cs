// Stand-in for Prism.Forms (not served here): the application base, app model, device service, page
// utilities and view registration, written from the app's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.AppModel;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Navigation;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Navigation.Xaml")]

namespace Prism
{
    public interface IPlatformInitializer
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }

    /// <summary>
    /// Builds the container, registers Prism's services, the platform's and the app's types, fills the
    /// module catalog, initializes the WhenAvailable modules, then calls OnInitialized.
    /// </summary>
    public abstract class PrismApplicationBase : Application
    {
        protected PrismApplicationBase(IPlatformInitializer platformInitializer = null)
        {
            var container = CreateContainerExtension();
            Container = container;
            container.RegisterInstance<IContainerExtension>(container);
            container.RegisterInstance<IContainerProvider>(container);
            container.RegisterInstance<IContainerRegistry>(container);
            // Only these services are registered here, while Prism also registers services such as
            // an event aggregator, a page dialog service and a dialog service, so those are not
            // available from this container unless the app registers them.
            container.RegisterSingleton<IApplicationProvider, ApplicationProvider>();
            container.RegisterSingleton<IModuleCatalog, ModuleCatalog>();
            container.RegisterSingleton<IModuleManager, ModuleManager>();
            container.RegisterSingleton<Services.IDeviceService, Services.DeviceService>();
            container.Register<INavigationService, PageNavigationService>();
            container.Register<INavigationService, PageNavigationService>(PageNavigationService.Name);
            platformInitializer?.RegisterTypes(container);
            RegisterTypes(container);
            ConfigureModuleCatalog(container.Resolve<IModuleCatalog>());
            ((ModuleManager)container.Resolve<IModuleManager>()).Run();
            NavigationService = container.Resolve<INavigationService>();
            PopupNavigation.Popped -= PageNavigationService.OnPageClosed;
            PopupNavigation.Popped += PageNavigationService.OnPageClosed;
            OnInitialized();
        }

        public IContainerProvider Container { get; }

        protected INavigationService NavigationService { get; }

        protected abstract IContainerExtension CreateContainerExtension();

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected virtual void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
        }

        protected abstract void OnInitialized();

        protected override void OnResume() => NotifyCurrentPage(a => a.OnResume());

        protected override void OnSleep() => NotifyCurrentPage(a => a.OnSleep());

        private void NotifyCurrentPage(Action<IApplicationLifecycleAware> action)
        {
            var page = Common.PageUtilities.GetCurrentPage(MainPage);
            if (page != null)
            {
                PageNavigationService.Notify(page, action);
            }
        }
    }

    public interface IApplicationProvider
    {
        Page MainPage { get; set; }
    }

    public class ApplicationProvider : IApplicationProvider
    {
        public Page MainPage
        {
            get => Application.Current?.MainPage;
            set => Application.Current.MainPage = value;
        }
    }
}

namespace Prism.AppModel
{
    /// <summary>
    /// Prism's enum also names further platforms such as UWP and macOS, while here any platform but
    /// Android and iOS reads as Unknown through DeviceService.
    /// </summary>
    public enum RuntimePlatform
    {
        Unknown,
        Android,
        iOS
    }

    public interface IApplicationLifecycleAware
    {
        void OnResume();

        void OnSleep();
    }

    public interface IPageLifecycleAware
    {
        void OnAppearing();

        void OnDisappearing();
    }
}

namespace Prism.Services
{
    public interface IDeviceService
    {
        RuntimePlatform RuntimePlatform { get; }

        TargetIdiom Idiom { get; }

        void BeginInvokeOnMainThread(Action action);

        void StartTimer(TimeSpan interval, Func<bool> callback);
    }

    /// <summary>Xamarin.Forms' Device, read when asked (it needs the platform set up by Forms.Init).</summary>
    public class DeviceService : IDeviceService
    {
        public RuntimePlatform RuntimePlatform =>
            Enum.TryParse<RuntimePlatform>(Device.RuntimePlatform, out var platform) ? platform : RuntimePlatform.Unknown;

        public TargetIdiom Idiom => Device.Idiom;

        public void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);

        public void StartTimer(TimeSpan interval, Func<bool> callback) => Device.StartTimer(interval, callback);
    }
}

namespace Prism.Services.Dialogs
{
    /// <summary>Only named by the app's usings; no caller uses dialogs.</summary>
    public interface IDialogService
    {
    }
}

namespace Prism.Common
{
    public static class PageUtilities
    {
        /// <summary>The visible page: the top modal page (or the main page), descended through master-detail,
        /// navigation and tabbed pages.</summary>
        public static Page GetCurrentPage(Page mainPage) =>
            mainPage == null ? null : Leaf(mainPage.Navigation.ModalStack.LastOrDefault() ?? mainPage);

        internal static Page Leaf(Page page) => page switch
        {
            MasterDetailPage m when m.Detail != null => Leaf(m.Detail),
            NavigationPage n when n.CurrentPage != null => Leaf(n.CurrentPage),
            TabbedPage t when t.CurrentPage != null => Leaf(t.CurrentPage),
            _ => page
        };
    }
}

namespace Prism.Ioc
{
    public static class NavigationRegistrationExtensions
    {
        /// <summary>
        /// Navigation registrations go into this one static dictionary, while Prism registers each
        /// view with the container under its name, so here they outlive any container and
        /// registering a name again replaces its entry.
        /// </summary>
        private static readonly Dictionary<string, (Type View, Type ViewModel, Type Phone, Type Tablet)> Views =
            new Dictionary<string, (Type, Type, Type, Type)>();

        public static void RegisterForNavigation<TView>(this IContainerRegistry registry, string name = null) where TView : Page =>
            Views[name ?? typeof(TView).Name] = (typeof(TView), null, null, null);

        public static void RegisterForNavigation<TView, TViewModel>(this IContainerRegistry registry, string name = null)
            where TView : Page where TViewModel : class =>
            Views[name ?? typeof(TView).Name] = (typeof(TView), typeof(TViewModel), null, null);

        /// <summary>The view is chosen by Device.Idiom when navigated to.</summary>
        public static void RegisterForNavigationOnIdiom<TView, TViewModel>(this IContainerRegistry registry, string name = null,
            Type phoneView = null, Type tabletView = null) where TView : Page where TViewModel : class =>
            Views[name ?? typeof(TView).Name] = (typeof(TView), typeof(TViewModel), phoneView, tabletView);

        /// <summary>
        /// The view and view-model types for a navigation name. Without a registered view model the
        /// convention applies: "X.Views.NameView" pairs with "X.ViewModels.NameViewModel" in the same assembly.
        /// </summary>
        internal static (Type View, Type ViewModel) Find(string name)
        {
            if (!Views.TryGetValue(name, out var entry))
            {
                throw new InvalidOperationException($"No page is registered for navigation under the name '{name}'.");
            }
            var view = Device.Idiom == TargetIdiom.Phone && entry.Phone != null ? entry.Phone
                : Device.Idiom == TargetIdiom.Tablet && entry.Tablet != null ? entry.Tablet
                : entry.View;
            var viewModelName = view.FullName.Replace(".Views.", ".ViewModels.") + (view.Name.EndsWith("View") ? "Model" : "ViewModel");
            return (view, entry.ViewModel ?? view.Assembly.GetType(viewModelName));
        }
    }
}
