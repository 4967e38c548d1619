// Stand-in for the Android platform layer of Xamarin.Forms (Xamarin.Forms.Platform.Android.dll, Xamarin.Forms.Visual
// .Material): Forms.Init gives the served Xamarin.Forms core headless platform services (main-thread dispatch on the
// stand-in's main looper, timers, named sizes, idiom Phone, platform "Android", system styles), and LoadApplication
// makes the application current, starts it and renders its pages: each view whose type an [assembly: ExportRenderer]
// names gets that renderer, created and fed OnElementChanged / OnElementPropertyChanged as on Android.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using FormsApplication = Xamarin.Forms.Application;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target)
            : base(handler, target)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportCellAttribute : HandlerAttribute
    {
        public ExportCellAttribute(Type handler, Type target)
            : base(handler, target)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportImageSourceHandlerAttribute : HandlerAttribute
    {
        public ExportImageSourceHandlerAttribute(Type handler, Type target)
            : base(handler, target)
        {
        }
    }

    public class ViewInitializedEventArgs : EventArgs
    {
        public VisualElement View { get; internal set; }

        public AView NativeView { get; internal set; }
    }

    public static class Forms
    {
        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        public static event EventHandler<ViewInitializedEventArgs> ViewInitialized;

        /// <summary>Sets up the core for this device: platform services, device info, system styles and the exported renderers.</summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
            {
                return;
            }
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo(activity.Resources.DisplayMetrics);
            // The idiom is always Phone in this stub, unlike Xamarin.Forms on Android, which
            // chooses Tablet or Phone from the device's screen.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, AndroidSystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportCellAttribute), typeof(ExportImageSourceHandlerAttribute) });
            IsInitialized = true;
        }

        internal static void SendViewInitialized(VisualElement view, AView nativeView) =>
            ViewInitialized?.Invoke(view, new ViewInitializedEventArgs { View = view, NativeView = nativeView });
    }

    /// <summary>Material visual: headless, the default renderers serve it.</summary>
    public static class FormsMaterial
    {
        /// <summary>
        /// This stub's body is empty, unlike the library's FormsMaterial.Init, which sets up the
        /// Material visual; views asking for Material get the default renderers here.
        /// </summary>
        public static void Init(Context context, Bundle bundle)
        {
        }
    }

    internal sealed class AndroidDeviceInfo : DeviceInfo
    {
        private readonly Android.Util.DisplayMetrics _metrics;

        public AndroidDeviceInfo(Android.Util.DisplayMetrics metrics)
        {
            _metrics = metrics;
            // Orientation always starts as Portrait in this stub, unlike Xamarin.Forms, which
            // reads it from the device configuration; only a later OnConfigurationChanged updates
            // it.
            CurrentOrientation = DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => new Size(_metrics.WidthPixels, _metrics.HeightPixels);

        public override Size ScaledScreenSize => new Size(_metrics.WidthPixels / _metrics.Density, _metrics.HeightPixels / _metrics.Density);

        public override double ScalingFactor => _metrics.Density;
    }

    /// <summary>Android's system text styles (Device.Styles), sized by the named sizes.</summary>
    internal sealed class AndroidSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var dictionary = new ResourceDictionary();
            foreach (var (key, size) in new[]
            {
                (Device.Styles.TitleStyleKey, NamedSize.Title), (Device.Styles.SubtitleStyleKey, NamedSize.Subtitle),
                (Device.Styles.BodyStyleKey, NamedSize.Body), (Device.Styles.CaptionStyleKey, NamedSize.Caption),
                (Device.Styles.ListItemTextStyleKey, NamedSize.Default), (Device.Styles.ListItemDetailTextStyleKey, NamedSize.Small),
            })
            {
                dictionary[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = AndroidPlatformServices.NamedSize(size) } } };
            }
            return dictionary;
        }
    }

    /// <summary>The core's device services: the stand-in's main looper, timers, sizes, HTTP and a file store.</summary>
    internal sealed class AndroidPlatformServices : IPlatformServices
    {
        private static readonly HttpClient Http = new HttpClient();

        public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light in this stub, unlike Xamarin.Forms on Android, which follows the device's
        /// night-mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        /// <summary>Android's text sizes in sp.</summary>
        internal static double NamedSize(NamedSize size) => size switch
        {
            Xamarin.Forms.NamedSize.Micro => 10,
            Xamarin.Forms.NamedSize.Small => 14,
            Xamarin.Forms.NamedSize.Medium => 17,
            Xamarin.Forms.NamedSize.Large => 22,
            Xamarin.Forms.NamedSize.Body => 16,
            Xamarin.Forms.NamedSize.Caption => 12,
            Xamarin.Forms.NamedSize.Header => 96,
            Xamarin.Forms.NamedSize.Subtitle => 16,
            Xamarin.Forms.NamedSize.Title => 24,
            _ => 14,
        };

        public void BeginInvokeOnMainThread(Action action) => Looper.MainLooper.Post(action);

        public Ticker CreateTicker() => new LooperTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

        /// <summary>
        /// The target element type and useOldSizes are ignored in this stub, so every element gets
        /// the same fixed size for a named size; Xamarin.Forms on Android uses both arguments to
        /// choose the size.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => NamedSize(size);

        /// <summary>
        /// Always gives Color.Default in this stub, whatever the name, unlike Xamarin.Forms on
        /// Android, which looks the name up among the platform's colors.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await Http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false) : null;
        }

        public IIsolatedStorageFile GetUserStoreForApplication() =>
            new FolderStore(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Apply.Droid.files"));

        /// <summary>
        /// Only writes the URI to the console in this stub, unlike Xamarin.Forms on Android, which
        /// starts an activity to view it.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine($"[Forms] open {uri}");

        /// <summary>Runs the callback on the main thread every interval while it answers true.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Looper.MainLooper.Post(() =>
            {
                if (!callback())
                {
                    timer.Dispose();
                }
            }), null, interval, interval);
        }

        public void QuitApplication() => (Forms.Context as Activity)?.Finish();

        /// <summary>A view with a renderer measures its native view; others get no native size.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            Platform.Android.Platform.GetRenderer(view)?.GetDesiredSize((int)Math.Min(widthConstraint, int.MaxValue / 4), (int)Math.Min(heightConstraint, int.MaxValue / 4)) ?? new SizeRequest(Size.Zero);

        private sealed class LooperTicker : Ticker
        {
            private Timer _timer;

            protected override void EnableTimer() => _timer = new Timer(_ => Looper.MainLooper.Post(() => SendSignals()), null, 0, 16);

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        /// <summary>The application's file store: a folder under the user's local data.</summary>
        private sealed class FolderStore : IIsolatedStorageFile
        {
            private readonly string _root;

            public FolderStore(string root)
            {
                _root = root;
                Directory.CreateDirectory(root);
            }

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(Full(path), mode, access));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));

            private string Full(string path) => Path.Combine(_root, path);
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>The activity hosting the Forms application.</summary>
    public class FormsAppCompatActivity : Activity
    {
        private FormsApplication _application;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>Makes the application current, starts it and shows its pages.</summary>
        protected void LoadApplication(FormsApplication application)
        {
            if (!Forms.IsInitialized)
            {
                throw new InvalidOperationException("Call Forms.Init (Activity, Bundle) before LoadApplication.");
            }
            _application = application ?? throw new ArgumentNullException(nameof(application));
            FormsApplication.Current = application;
            Platform.Attach(this, application);
            application.SendStart();
        }

        protected internal override void OnResume()
        {
            base.OnResume();
            _application?.SendResume();
        }

        protected internal override void OnPause()
        {
            _application?.SendSleep();
            base.OnPause();
        }

        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            if (Device.Info != null)
            {
                Device.Info.CurrentOrientation = newConfig?.Orientation == global::Android.Content.Res.Orientation.Landscape
                    ? Xamarin.Forms.Internals.DeviceOrientation.Landscape
                    : Xamarin.Forms.Internals.DeviceOrientation.Portrait;
            }
        }

        /// <summary>The pages handle Back first (the modal on top, else the main page); unhandled, the activity finishes.</summary>
        public override void OnBackPressed()
        {
            var page = _application?.MainPage?.Navigation.ModalStack.LastOrDefault() ?? _application?.MainPage;
            if (page == null || !page.SendBackButtonPressed())
            {
                base.OnBackPressed();
            }
        }
    }

    /// <summary>
    /// Renders an application's pages headless: every visual element of the main page, the modal pages and what is
    /// later added to them gets the renderer registered for its type (if any); removed elements' renderers are disposed.
    /// </summary>
    public sealed class Platform
    {
        private static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> Renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        private readonly Context _context;
        private Page _mainPage;

        private Platform(Context context)
        {
            _context = context;
        }

        public static IVisualElementRenderer GetRenderer(VisualElement element) =>
            element != null && Renderers.TryGetValue(element, out var renderer) ? renderer : null;

        internal static void Attach(Context context, FormsApplication application)
        {
            var platform = new Platform(context);
            application.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(FormsApplication.MainPage))
                {
                    platform.SetPage(application.MainPage);
                }
            };
            application.ModalPushed += (s, e) => platform.Show(e.Modal);
            application.ModalPopped += (s, e) => platform.Hide(e.Modal);
            platform.SetPage(application.MainPage);
        }

        private void SetPage(Page page)
        {
            if (_mainPage == page)
            {
                return;
            }
            if (_mainPage != null)
            {
                Hide(_mainPage);
            }
            _mainPage = page;
            if (page != null)
            {
                Show(page);
                // As on a device, the page appears once it is on screen: after the code that set it has run.
                Looper.MainLooper.Post(() =>
                {
                    if (_mainPage == page)
                    {
                        ((IPageController)page).SendAppearing();
                    }
                });
            }
        }

        private void Show(Element root)
        {
            root.DescendantAdded += OnDescendantAdded;
            root.DescendantRemoved += OnDescendantRemoved;
            Render(root);
            foreach (var element in ((IElementController)root).Descendants())
            {
                Render(element);
            }
        }

        private void Hide(Element root)
        {
            root.DescendantAdded -= OnDescendantAdded;
            root.DescendantRemoved -= OnDescendantRemoved;
            Unrender(root);
            foreach (var element in ((IElementController)root).Descendants())
            {
                Unrender(element);
            }
        }

        private void OnDescendantAdded(object sender, ElementEventArgs e) => Render(e.Element);

        private void OnDescendantRemoved(object sender, ElementEventArgs e) => Unrender(e.Element);

        private void Render(Element element)
        {
            if (!(element is VisualElement visual) || Renderers.TryGetValue(visual, out _))
            {
                return;
            }
            visual.IsPlatformEnabled = true;
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(visual, _context);
            if (renderer == null)
            {
                return;
            }
            Renderers.Add(visual, renderer);
            renderer.SetElement(visual);
            Forms.SendViewInitialized(visual, renderer.View);
        }

        private static void Unrender(Element element)
        {
            if (element is VisualElement visual && Renderers.TryGetValue(visual, out var renderer))
            {
                Renderers.Remove(visual);
                renderer.Dispose();
            }
        }
    }
}
