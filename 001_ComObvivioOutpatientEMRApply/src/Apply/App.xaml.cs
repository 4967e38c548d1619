/*
 * Bootstraps the Prism application on a Unity container, registers its feature modules and picks
 * the first screen from the user's session state. OnInitialized loads either the Authentication
 * module and LoginView, or a job module plus DeliveryJob and the BlendJobsView home screen. Each
 * module completion may trigger loading Chat and a real-time connect through
 * ModuleManager_LoadModuleCompleted. Lifecycle callbacks forward Start, Resume and Sleep to a
 * lifecycle service. Resume sends the user back to LoginView when the session is no longer valid.
 * Connectivity changes are reported as toasts, and the services used throughout are resolved
 * lazily from the container.
 */
namespace Apply {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using Prism;
    using Apply.Base.Helpers;
    using Apply.Base.Helpers.Extensions;
    using Apply.Base.Services.Interfaces;
    using Apply.Chat;
    using Apply.Authentication;
    using Apply.Core;
    using Apply.Core.Enumerations;
    using Apply.Core.Resources;
    using Apply.Jobs;
    using Apply.Settings;
    using Apply.Base;
    using Apply.Map;
    using Forms = Xamarin.Forms;
    using Microsoft.AppCenter;
    using Microsoft.AppCenter.Analytics;
    using Microsoft.AppCenter.Crashes;
    using Prism.Unity;
    using Plugin.Connectivity;
    using Plugin.Connectivity.Abstractions;
    using Plugin.FirebasePushNotification;
    using Prism.Ioc;
    using Prism.Modularity;
    using Prism.Navigation;
    using Unity;
    
    
    [ExcludeFromCodeCoverage()]
    public partial class App : PrismApplication, IApp {
        /// <summary>
        /// Set only after OnInitialized has awaited the root view, so OnResume skips its session
        /// check while startup navigation is still pending.
        /// </summary>
        private bool _isInitialized;
        
        /// <summary>
        /// These Lazy wrappers stay null until RegisterTypes assigns them; each resolves its
        /// service from the container on the first Value read.
        /// </summary>
        private Lazy<IModuleManager> _moduleManager;
        
        private Lazy<IApplicationContextService> _applicationContextService;
        
        private Lazy<IDisplayService> _displayService;
        
        private Lazy<IApplicationLifeCycleEventService> _applicationLifeCycleService;
        
        private Lazy<IRealTimeCommunicationService> _realTimeCommunicationService;
        
        public App(IPlatformInitializer initializer) : 
                base(initializer) {
        }
        
        /// <summary>
        /// Subscribed in OnInitialized. A restored connection shows an Information toast and a lost
        /// one a Warning, while the startup offline check uses Error instead.
        /// </summary>
        private void CrossConnectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs connectivityChangedEventArgs) {
            if (connectivityChangedEventArgs.IsConnected) {
                this._displayService.Value.ShowToastMessage(Messages.InternetConnectivityRestored, NotificationType.Information);
            }
            else {
                this._displayService.Value.ShowToastMessage(Messages.InternetConnectivityLost, NotificationType.Warning);
            }
        }
        
        /// <summary>
        /// Adds a keyless, implicit style for DatePicker and its subclasses whose date format comes
        /// from the current UI culture. If Resources is null, nothing is added.
        /// </summary>
        private void AddDynamicStyles() {
            base.Resources?.Add(new Forms.Style(typeof(Forms.DatePicker)) {
                        ApplyToDerivedTypes = true,
                        Setters = {
                            new Forms.Setter() {
                                    Property = Forms.DatePicker.FormatProperty,
                                    Value = DateTimeHelper.GetDoubleCharacterShortDateFormat(CultureInfo.CurrentUICulture.DateTimeFormat)},},});
        }
        
        /// <summary>
        /// When SolroRiaJob finishes loading, Chat is loaded too, so only non-legacy applicators
        /// get chat. Every completed load except Authentication and Base calls ConnectAsync. A
        /// valid session therefore connects up to three times (SolroRiaJob, DeliveryJob, Chat).
        /// Being async void, a failed connect is not seen by LoadModule callers.
        /// </summary>
        private async void ModuleManager_LoadModuleCompleted(object sender, LoadModuleCompletedEventArgs e) {
            if (e?.ModuleInfo?.ModuleName == "Apply.SolroRiaJob") {
                this._moduleManager.Value.LoadModule("Apply.Chat");
            }
            // If e or ModuleInfo is null, the name compares as null, which matches neither string,
            // so ConnectAsync still runs.
            if ((e?.ModuleInfo?.ModuleName != "Apply.Authentication") 
                        && (e?.ModuleInfo?.ModuleName != "Apply.Base")) {
                await this._realTimeCommunicationService.Value.ConnectAsync().ConfigureAwait(false);
            }
        }
        
        /// <summary>
        /// Example: a NavigationPage showing LoginView yields "LoginView" and returns true. The
        /// home screen yields its MasterDetailPage type name, which is not in the list.
        /// </summary>
        private static bool IsCurrentViewExcluded(Forms.Application application) {
            string currentView = GetCurrentView(application);
            return (((currentView == "LoginView") 
                        || (currentView == "JobsView")) 
                        || (currentView == "SecretDoorView"));
        }
        
        /// <summary>
        /// A missing MainPage throws ArgumentNullException. In OnResume this is caught and shown as
        /// an error toast.
        /// </summary>
        private static string GetCurrentView(Forms.Application application) {
            if ((application?.MainPage == null)) {
                throw new ArgumentNullException("MainPage", "Invalid Navigation stack");
            }
            // For a NavigationPage the page on top of its stack is reported, not the
            // NavigationPage itself.
            if ((application.MainPage is Forms.NavigationPage)) {
                return (((Forms.NavigationPage)(application.MainPage)).CurrentPage).GetType().Name;
            }
            if ((application.MainPage is Forms.MasterDetailPage)) {
                return application.MainPage.GetType().Name;
            }
            return application.MainPage.GetType().Name;
        }
        
        private async Task LoadRootViewAsync() {
            // Subscribing before any LoadModule call lets completions of the modules loaded below
            // reach the handler. Only OnInitialized calls this method, so the handler is attached
            // once.
            this._moduleManager.Value.LoadModuleCompleted += this.ModuleManager_LoadModuleCompleted;
            if (!this._applicationContextService.Value.IsUserSessionValid()) {
                // DisplayLoginViewAsync loads Authentication again before navigating, so this call
                // is repeated on that path.
                this._moduleManager.Value.LoadModule("Apply.Authentication");
                await this.DisplayLoginViewAsync();
            }
            else {
                // Only ApplicatorType.Legacy picks the legacy module; every other value picks
                // SolroRiaJob.
                this._moduleManager.Value.LoadModule(this._applicationContextService.Value.ApplicatorPermission.ApplicatorType == ApplicatorType.Legacy 
                            ? "Apply.LegacyBlendJob"
                            : "Apply.SolroRiaJob");
                // DeliveryJob is loaded for both legacy and non-legacy applicators.
                this._moduleManager.Value.LoadModule("Apply.DeliveryJob");
                await this.DisplayHomeViewAsync();
            }
        }
        
        private async Task DisplayHomeViewAsync() {
            try {
                await this.NavigationService.SafeNavigateAsync(
                        "app:///MainMasterDetailView/NavigationPage/BlendJobsView",
                        useModalNavigation: false);
            }
            catch (Exception ex) {
                // Navigation failures surface only as an error toast with the raw exception
                // message; nothing is rethrown.
                this._displayService.Value.ShowToastMessage(ex.Message, NotificationType.Error);
            }
        }
        
        protected override IContainerExtension CreateContainerExtension() {
            // Supplies the Unity container Prism builds on, with the ForceActivation extension
            // added to a fresh UnityContainer.
            return new UnityContainerExtension(new UnityContainer().AddNewExtension<ForceActivation>());
        }
        
        /// <summary>
        /// Being async void, exceptions from LoadRootViewAsync escape here uncaught, because the
        /// try below only guards connectivity setup and styles.
        /// </summary>
        protected override async void OnInitialized() {
            // XAML resources are loaded before any navigation or style is added to them.
            this.InitializeComponent();
            await this.LoadRootViewAsync();
            this._isInitialized = true;
            try {
                // Shows an Error toast at startup when already offline; later changes arrive
                // through CrossConnectivity_ConnectivityChanged.
                if ((CrossConnectivity.Current != null) 
                            && (!CrossConnectivity.Current.IsConnected)) {
                    this._displayService.Value.ShowToastMessage(
                        Messages.InternetConnectivityLost,
                        NotificationType.Error);
                }
                CrossConnectivity.Current.ConnectivityChanged += this.CrossConnectivity_ConnectivityChanged;
                // Inside the same try, so an exception during connectivity setup also skips adding
                // the DatePicker style.
                AddDynamicStyles();
            }
            catch (Exception ex) {
                this._displayService.Value.ShowToastMessage(ExceptionStringHelper.GetLatestException(ex), NotificationType.Error);
            }
        }
        
        protected override async void OnResume() {
            base.OnResume();
            try {
                // When the Xamarin application is resumed we invoke the ApplicationStateChanged event
                this._applicationLifeCycleService.Value.InvokeStateChange(
                    this,
                    ApplicationState.Resume);
                // Clears pending push notifications whenever the app returns to the foreground, as
                // OnStart does on launch.
                CrossFirebasePushNotification.Current.ClearAllNotifications();
                // When the app is resumed we check if we are logged in
                if (((this._isInitialized && !IsCurrentViewExcluded(this)) 
                            && !this._applicationContextService.Value.IsUserSessionValid())) {
                    await this.DisplayLoginViewAsync();
                }
            }
            catch (Exception ex) {
                // Failures, including a null MainPage, are turned into a user-friendly message
                // rather than ex.Message.
                this._displayService.Value.ShowToastMessage(
                    ErrorMessageHelper.ConvertToUserFriendlyMessage(ex),
                    NotificationType.Error);
            }
        }
        
        protected override void OnStart() {
            base.OnStart();
            // When the Xamarin application is started we invoke the ApplicationStateChanged event
            this._applicationLifeCycleService.Value.InvokeStateChange(
                this,
                ApplicationState.Start);
            // Starts App Center with Analytics and Crashes, using per-platform keys in one
            // semicolon-separated string.
            AppCenter.Start(
                "android={android-app-secret};" + "ios={ios-app-secret}",
                typeof(Analytics), typeof(Crashes));
            global::Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current.ClearAllNotifications();
        }
        
        protected override void OnSleep() {
            base.OnSleep();
            // When the Xamarin application has slept we invoke the ApplicationStateChanged event
            this._applicationLifeCycleService.Value.InvokeStateChange(
                this,
                ApplicationState.Sleep);
        }
        
        protected override void RegisterTypes(IContainerRegistry containerRegistry) {
            // No types are registered here; the method only sets up the lazy resolvers, each of
            // which reads this.Container when first used.
            this._moduleManager = new Lazy<IModuleManager>(() => this.Container.Resolve<IModuleManager>());
            this._applicationContextService = new Lazy<IApplicationContextService>(() => this.Container.Resolve<IApplicationContextService>());
            this._displayService = new Lazy<IDisplayService>(() => this.Container.Resolve<IDisplayService>());
            this._applicationLifeCycleService = new Lazy<IApplicationLifeCycleEventService>(() => this.Container.Resolve<IApplicationLifeCycleEventService>());
            this._realTimeCommunicationService = new Lazy<IRealTimeCommunicationService>(() => this.Container.Resolve<IRealTimeCommunicationService>());
        }
        
        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog) {
            // Only Apply.Base is WhenAvailable; every other module is OnDemand and loads only when
            // LoadModule is called with its exact name. These names must match the strings used in
            // LoadRootViewAsync, DisplayLoginViewAsync and ModuleManager_LoadModuleCompleted.
            moduleCatalog.AddModule(
                new ModuleInfo {
                    ModuleType = typeof(BaseModule),
                    ModuleName = "Apply.Base",
                    InitializationMode = InitializationMode.WhenAvailable});
            moduleCatalog.AddModule(
                new ModuleInfo {
                    ModuleType = typeof(AuthenticationModule),
                    ModuleName = "Apply.Authentication",
                    InitializationMode = InitializationMode.OnDemand});
            moduleCatalog.AddModule(
                new ModuleInfo {
                    ModuleType = typeof(SettingsModule),
                    ModuleName = "Apply.Settings",
                    InitializationMode = InitializationMode.OnDemand});
            moduleCatalog.AddModule(
                new ModuleInfo {
                    ModuleType = typeof(LegacyBlendJobModule),
                    ModuleName = "Apply.LegacyBlendJob",
                    InitializationMode = InitializationMode.OnDemand});
            moduleCatalog.AddModule(
                new ModuleInfo {
                    ModuleType = typeof(SolroRiaJobModule),
                    ModuleName = "Apply.SolroRiaJob",
                    InitializationMode = InitializationMode.OnDemand});
            moduleCatalog.AddModule(
                new ModuleInfo {
                    ModuleType = typeof(DeliveryJobModule),
                    ModuleName = "Apply.DeliveryJob",
                    InitializationMode = InitializationMode.OnDemand});
            moduleCatalog.AddModule(
                new ModuleInfo {
                    ModuleType = typeof(MapModule),
                    ModuleName = "Apply.Map",
                    InitializationMode = InitializationMode.OnDemand});
            moduleCatalog.AddModule(
                new ModuleInfo {
                    ModuleType = typeof(ChatModule),
                    ModuleName = "Apply.Chat",
                    InitializationMode = InitializationMode.OnDemand});
        }
        
        /// <summary>
        /// Exposed through IApp, so callers outside App can also reset navigation to LoginView. It
        /// loads Authentication first, and any failure becomes an error toast.
        /// </summary>
        public async Task DisplayLoginViewAsync() {
            try {
                this._moduleManager.Value.LoadModule("Apply.Authentication");
                await this.NavigationService.SafeNavigateAsync(
                    "app:///LoginView",
                    useModalNavigation: false);
            }
            catch (Exception ex) {
                this._displayService.Value.ShowToastMessage(ex.Message, NotificationType.Error);
            }
        }
        
        /// <summary>
        /// This registers the module's types and runs its initialization, also when it was loaded
        /// before, but does not mark it loaded, and an unknown name does nothing. SingleOrDefault
        /// throws if two catalog entries share the name.
        /// </summary>
        public void ForceLoadModule(string moduleName) {
            // The as ModuleInfo cast yields null for a catalog entry of another IModuleInfo type,
            // and that case does nothing, like an unknown name.
            var moduleInfo = this.Container.Resolve<IModuleCatalog>().Modules.SingleOrDefault(x => x.ModuleName == moduleName) as ModuleInfo;
            if ((moduleInfo != null)) {
                // The module instance is created by the container, so its constructor dependencies
                // are injected. The RegisterTypes and OnInitialized calls below then follow
                // Prism's own module order.
                var module = this.Container.Resolve(moduleInfo.ModuleType) as IModule;
                if ((module != null) 
                            && (this.Container is IContainerExtension)) {
                    module.RegisterTypes((this.Container as IContainerExtension));
                    module.OnInitialized(this.Container);
                }
            }
        }
    }
}
