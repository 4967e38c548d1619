// Stand-in for Android.App, Android.Content (with .PM and .Res) of Mono.Android: contexts, the application, activities
// and services with the lifecycle calls the Android head (002) overrides and makes, notifications, dialogs and the
// download manager, written from 002's calls. A plain device: services run in this process, notifications and
// downloads are written to the console, dialogs keep their buttons for whoever clicks them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Content
{
    /// <summary>The device side of every context: system services, resources, the package and the services it runs.</summary>
    public class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string VibratorService = "vibrator";
        public const string DownloadService = "download";
        public const string NotificationService = "notification";

        private static readonly Dictionary<Type, Android.App.Service> RunningServices = new Dictionary<Type, Android.App.Service>();
        private static readonly Dictionary<string, Java.Lang.Object> SystemServices = new Dictionary<string, Java.Lang.Object>
        {
            [VibratorService] = new Android.OS.Vibrator(),
            [DownloadService] = new Android.App.DownloadManager(),
            [NotificationService] = new Android.App.NotificationManager(),
        };

        private static int _startId;

        public Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual Resources Resources => Resources.System;

        public virtual Resources.Theme Theme { get; } = new Resources.Theme();

        public virtual PackageManager PackageManager => new PackageManager(ResourceTable.AppAssembly ?? GetType().Assembly);

        /// <summary>
        /// This is the assembly name in lower case, so an assembly named Foo.Droid gives foo.droid;
        /// Android reads the package name from the manifest instead.
        /// </summary>
        public virtual string PackageName => (ResourceTable.AppAssembly ?? GetType().Assembly).GetName().Name.ToLowerInvariant();

        public int ThemeResId { get; private set; }

        public virtual void SetTheme(int resid) => ThemeResId = resid;

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            if (name == LayoutInflaterService)
            {
                return new LayoutInflater(this);
            }
            lock (SystemServices)
            {
                return SystemServices.TryGetValue(name, out var service) ? service : null;
            }
        }

        /// <summary>As Android does: creates the intent's service once (OnCreate), then delivers OnStartCommand, on the main thread.</summary>
        public virtual ComponentName StartService(Intent service)
        {
            var type = service.ComponentType ?? throw new ArgumentException("The intent names no service.", nameof(service));
            var startId = Interlocked.Increment(ref _startId);
            Looper.MainLooper.Post(() =>
            {
                Android.App.Service instance;
                var created = false;
                lock (RunningServices)
                {
                    if (!RunningServices.TryGetValue(type, out instance))
                    {
                        instance = (Android.App.Service)Activator.CreateInstance(type);
                        RunningServices[type] = instance;
                        created = true;
                    }
                }
                if (created)
                {
                    instance.OnCreate();
                }
                // The start id comes from one counter shared by all services, and flags are always
                // 0. Android numbers start requests per service and sets Redelivery or Retry on
                // redelivered intents.
                instance.OnStartCommand(service, 0, startId);
            });
            return new ComponentName(PackageName, type.FullName);
        }

        /// <summary>Stops the intent's service if it runs (OnDestroy on the main thread); tells whether it ran.</summary>
        public virtual bool StopService(Intent name)
        {
            var type = name.ComponentType;
            lock (RunningServices)
            {
                if (type == null || !RunningServices.ContainsKey(type))
                {
                    return false;
                }
            }
            Looper.MainLooper.Post(() => StopRunningService(type));
            return true;
        }

        internal static void StopRunningService(Type type)
        {
            Android.App.Service instance;
            lock (RunningServices)
            {
                if (!RunningServices.Remove(type, out instance))
                {
                    return;
                }
            }
            instance.OnDestroy();
        }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }

        public string ClassName { get; }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        NewTask = 0x10000000,
    }

    public class Intent : Java.Lang.Object
    {
        public Intent()
        {
        }

        /// <summary>
        /// The context is ignored and only the type is kept; Android also records the context's
        /// package in the intent's component.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        /// <summary>The component (activity or service class) the intent is addressed to.</summary>
        public Type ComponentType { get; }

        public string Action { get; set; }

        public ActivityFlags Flags { get; set; }

        public Bundle Extras { get; private set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtras(Bundle extras)
        {
            Extras ??= new Bundle();
            Extras.PutAll(extras);
            return this;
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public interface IDialogInterfaceOnDismissListener : IJavaObject
    {
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }

        public string VersionName { get; internal set; }
    }

    /// <summary>The installed package is the app's assembly: its name and version.</summary>
    public class PackageManager : Java.Lang.Object
    {
        private readonly System.Reflection.Assembly _app;

        internal PackageManager(System.Reflection.Assembly app)
        {
            _app = app;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // The package name and flags are ignored, and the app's own assembly is always
            // described. Android looks the name up and throws NameNotFoundException for a package
            // that is not installed.
            var version = _app.GetName().Version ?? new Version(1, 0);
            return new PackageInfo { PackageName = packageName, VersionName = version.ToString(3) };
        }
    }
}

namespace Android.Content.Res
{
    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    public class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// Stays portrait unless code sets it; nothing here changes it on rotation as Android does.
        /// </summary>
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    /// <summary>The app's resources as the generated Resource class and the resource files the app carries name them.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources System = new Resources();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public Configuration Configuration { get; } = new Configuration();

        /// <summary>The colour of a @color resource, from the app's values files; an unknown id throws as on Android.</summary>
        public Android.Graphics.Color GetColor(int id, Theme theme)
        {
            // The theme argument is ignored; Android uses it to resolve theme attributes inside a
            // color state list resource.
            var value = ResourceTable.GetValue("color", id) ?? throw new NotFoundException($"Resource ID #0x{id:x}");
            return Android.Graphics.Color.ParseColor(value);
        }

        public class Theme : Java.Lang.Object
        {
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message)
                : base(message)
            {
            }
        }
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors)
        {
            States = states;
            Colors = colors;
        }

        public int[][] States { get; }

        public int[] Colors { get; }

        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(new[] { Array.Empty<int>() }, new int[] { color });

        /// <summary>The colour for a state set: the first entry whose required states (negative: absent) all hold.</summary>
        public int GetColorForState(int[] stateSet, Android.Graphics.Color defaultColor)
        {
            for (var i = 0; i < States.Length; i++)
            {
                if (States[i].All(s => s > 0 ? stateSet.Contains(s) : !stateSet.Contains(-s)))
                {
                    return Colors[i];
                }
            }
            return defaultColor;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }

        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    /// <summary>The application: the first one created is the app context.</summary>
    public class Application : Context
    {
        private static Context _context;
        private readonly List<IActivityLifecycleCallbacks> _callbacks = new List<IActivityLifecycleCallbacks>();

        public Application()
        {
            _context ??= this;
        }

        public Application(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            _context ??= this;
        }

        public static Context Context => _context;

        public virtual void OnCreate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => _callbacks.Add(callback);

        internal void DispatchActivity(Action<IActivityLifecycleCallbacks> call) => _callbacks.ToList().ForEach(call);

        /// <summary>Told of each activity's lifecycle, from the activity's own base calls.</summary>
        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            /// <summary>
            /// Only these three callbacks exist and are dispatched; Android also reports started,
            /// stopped, save-state and destroyed.
            /// </summary>
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);

            void OnActivityResumed(Activity activity);

            void OnActivityPaused(Activity activity);
        }
    }

    /// <summary>An activity: its window, launch intent and the lifecycle calls (made on it through Instrumentation).</summary>
    public class Activity : Context
    {
        private FrameLayout _content;

        public Activity()
        {
        }

        public Window Window { get; } = new Window();

        public Intent Intent { get; set; } = new Intent();

        public bool IsFinishing { get; private set; }

        /// <summary>The activity's content: the views added to it.</summary>
        public FrameLayout Content => _content ??= new FrameLayout(this);

        public void AddContentView(View view, ViewGroup.LayoutParams @params)
        {
            Content.AddView(view);
            view.LayoutParameters = @params;
        }

        public override Resources Resources => Application.Context?.Resources ?? base.Resources;

        protected internal virtual void OnCreate(Bundle savedInstanceState) =>
            (Application.Context as Application)?.DispatchActivity(c => c.OnActivityCreated(this, savedInstanceState));

        protected internal virtual void OnNewIntent(Intent intent)
        {
        }

        protected internal virtual void OnStart()
        {
        }

        protected internal virtual void OnResume() => (Application.Context as Application)?.DispatchActivity(c => c.OnActivityResumed(this));

        protected internal virtual void OnPause() => (Application.Context as Application)?.DispatchActivity(c => c.OnActivityPaused(this));

        public virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        /// <summary>Back with nothing else to do finishes the activity.</summary>
        public virtual void OnBackPressed() => Finish();

        /// <summary>
        /// Only sets the flag; Android goes on to pause, stop and destroy the activity, but here no
        /// further lifecycle call follows.
        /// </summary>
        public void Finish() => IsFinishing = true;

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                action();
            }
            else
            {
                Looper.MainLooper.Post(action);
            }
        }
    }

    /// <summary>What the system does to activities and the application: the host (launcher) calls their lifecycle through it.</summary>
    public class Instrumentation : Java.Lang.Object
    {
        public void CallApplicationOnCreate(Application app) => app.OnCreate();

        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);

        public void CallActivityOnStart(Activity activity) => activity.OnStart();

        public void CallActivityOnNewIntent(Activity activity, Intent intent)
        {
            activity.Intent = intent;
            activity.OnNewIntent(intent);
        }

        public void CallActivityOnResume(Activity activity) => activity.OnResume();

        public void CallActivityOnPause(Activity activity) => activity.OnPause();
    }

    public enum StartCommandResult
    {
        Sticky = 1,
        NotSticky = 2,
        RedeliverIntent = 3,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    /// <summary>A service run in this process by Context.StartService; its foreground notification goes to the NotificationManager.</summary>
    public abstract class Service : Context
    {
        private int? _foregroundId;

        public override Resources Resources => Application.Context?.Resources ?? base.Resources;

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnDestroy()
        {
        }

        public void StartForeground(int id, Notification notification)
        {
            // Records the id and posts the notification and does nothing more, whereas Android
            // also marks the service as running in the foreground.
            _foregroundId = id;
            ((NotificationManager)GetSystemService(NotificationService)).Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && _foregroundId.HasValue)
            {
                ((NotificationManager)GetSystemService(NotificationService)).Cancel(_foregroundId.Value);
            }
            _foregroundId = null;
        }

        public void StopSelf() => Looper.MainLooper.Post(() => StopRunningService(GetType()));
    }

    public enum NotificationImportance
    {
        Low = 2,
        Default = 3,
    }

    public enum NotificationBadgeIconType
    {
        None = 0,
        Small = 1,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// Every argument is dropped; Android stores the channel's id, name and importance.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
        }
    }

    /// <summary>A built notification: the title and text the console shows; the rest of its builder's values it drops.</summary>
    public class Notification : Java.Lang.Object
    {
        public string ContentTitle { get; private set; }

        public string ContentText { get; private set; }

        public override string ToString() => $"{ContentTitle} | {ContentText}";

        public class Action : Java.Lang.Object
        {
            public class Builder : Java.Lang.Object
            {
                public Builder(int icon, string title, PendingIntent intent)
                {
                }

                public Action Build() => new Action();
            }
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _n = new Notification();

            public Builder(Context context)
            {
            }

            public Builder(Context context, string channelId)
            {
            }

            public Builder SetContentTitle(string title) => Set(() => _n.ContentTitle = title);

            public Builder SetContentText(string text) => Set(() => _n.ContentText = text);

            public Builder SetSubText(string text) => this;

            public Builder SetSmallIcon(int icon) => this;

            public Builder SetContentIntent(PendingIntent intent) => this;

            public Builder SetOngoing(bool ongoing) => this;

            public Builder SetBadgeIconType(NotificationBadgeIconType type) => this;

            public Builder SetColorized(bool colorized) => this;

            public Builder SetShowWhen(bool show) => this;

            public Builder SetWhen(long when) => this;

            public Builder AddAction(Action action) => this;

            public Notification Build() => _n;

            private Builder Set(System.Action set)
            {
                set();
                return this;
            }
        }
    }

    /// <summary>The status bar: the notifications shown, written to the console.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        private readonly Dictionary<int, Notification> _active = new Dictionary<int, Notification>();

        /// <summary>
        /// A no-op here; Android registers the channel so that notifications posted to its id can
        /// be shown.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel)
        {
        }

        public void Notify(int id, Notification notification)
        {
            lock (_active)
            {
                _active[id] = notification;
            }
            Console.WriteLine($"[Notification {id}] {notification}");
        }

        public void Cancel(int id)
        {
            bool removed;
            lock (_active)
            {
                removed = _active.Remove(id);
            }
            if (removed)
            {
                Console.WriteLine($"[Notification {id}] cancelled");
            }
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x08000000,
    }

    /// <summary>An intent handed to a notification; nothing taps notifications here, so none is sent.</summary>
    public class PendingIntent : Java.Lang.Object
    {
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent();

        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent();
    }

    /// <summary>A dialog; Show writes it to the console and keeps it open until dismissed.</summary>
    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        private static readonly List<Dialog> _showing = new List<Dialog>();

        /// <summary>The dialogs open on screen, oldest first (read on the main thread): the host answers one as a tap would.</summary>
        public static IReadOnlyList<Dialog> Showing => _showing;

        public Context Context { get; }

        public Window Window { get; } = new Window();

        public bool IsShowing { get; private set; }

        public event EventHandler DismissEvent;

        /// <summary>Raised when Back or a tap outside cancels the dialog; nothing here does that.</summary>
        public event EventHandler CancelEvent { add { } remove { } }

        public virtual void Show()
        {
            IsShowing = true;
            _showing.Add(this);
        }

        public void Dismiss()
        {
            if (IsShowing)
            {
                IsShowing = false;
                _showing.Remove(this);
                DismissEvent?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class AlertDialog : Dialog
    {
        private readonly Dictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> _buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

        public AlertDialog(Context context)
            : base(context)
        {
        }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public bool Cancelable { get; private set; } = true;

        public View View { get; private set; }

        public ListView ListView { get; private set; }

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => _buttons[(int)DialogButtonType.Positive] = (text, handler);

        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => _buttons[(int)DialogButtonType.Negative] = (text, handler);

        public void SetButton3(string text, EventHandler<DialogClickEventArgs> handler) => _buttons[(int)DialogButtonType.Neutral] = (text, handler);

        /// <summary>The dialog's button (positive -1, negative -2, neutral -3): clicking it runs its handler, as a tap would.</summary>
        public Button GetButton(int whichButton)
        {
            if (!_buttons.TryGetValue(whichButton, out var b))
            {
                return null;
            }
            var button = new Button(Context) { Text = b.Text };
            button.Click += (s, e) => b.Handler?.Invoke(this, new DialogClickEventArgs(whichButton));
            return button;
        }

        public override void Show()
        {
            base.Show();
            var rows = Texts(ListView).Concat(Texts(View)).Where(t => !string.IsNullOrEmpty(t)).ToList();
            Console.WriteLine($"[Dialog] {Title} - {Message} [{string.Join("|", _buttons.Values.Select(b => b.Text))}]" + (rows.Count > 0 ? $" {{{string.Join("|", rows)}}}" : string.Empty));
        }

        /// <summary>The texts a view shows (rows, labels, an entry's text or hint), in order.</summary>
        private static IEnumerable<string> Texts(View view) => view switch
        {
            EditText entry => new[] { string.IsNullOrEmpty(entry.Text) ? entry.Hint : entry.Text },
            TextView text => new[] { text.Text },
            ViewGroup group => Enumerable.Range(0, group.ChildCount).SelectMany(i => Texts(group.GetChildAt(i))),
            _ => Enumerable.Empty<string>(),
        };

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title) => Set(() => _dialog.Title = title);

            public Builder SetMessage(string message) => Set(() => _dialog.Message = message);

            public Builder SetCancelable(bool cancelable) => Set(() => _dialog.Cancelable = cancelable);

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Set(() => _dialog.SetButton(text, handler));

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Set(() => _dialog.SetButton2(text, handler));

            public Builder SetView(View view) => Set(() => _dialog.View = view);

            /// <summary>A list of single-choice rows; a row click runs the handler with the row's position.</summary>
            public Builder SetSingleChoiceItems(IListAdapter adapter, int checkedItem, EventHandler<DialogClickEventArgs> handler) => Set(() =>
            {
                _dialog.ListView = new ListView(_dialog.Context) { Adapter = adapter };
                _dialog.ListView.ItemClick += (s, e) => handler?.Invoke(_dialog, new DialogClickEventArgs(e.Position));
            });

            public AlertDialog Create() => _dialog;

            private Builder Set(Action set)
            {
                set();
                return this;
            }
        }
    }

    public enum DialogButtonType
    {
        Neutral = -3,
        Negative = -2,
        Positive = -1,
    }

    public class DatePickerDialog : AlertDialog
    {
        public DatePickerDialog(Context context, int year, int monthOfYear, int dayOfMonth)
            : base(context)
        {
            DatePicker = new DatePicker(context) { DateTime = new DateTime(year, monthOfYear + 1, dayOfMonth) };
        }

        public DatePicker DatePicker { get; }
    }

    public enum DownloadVisibility
    {
        Visible = 0,
        VisibleNotifyCompleted = 1,
    }

    /// <summary>Downloads each request's address into the Downloads folder (under the user's local data folder).</summary>
    public class DownloadManager : Java.Lang.Object
    {
        private static readonly HttpClient Http = new HttpClient();
        private long _lastId;

        public long Enqueue(Request request)
        {
            var id = Interlocked.Increment(ref _lastId);
            // Files go under the user's local application data folder rather than external
            // storage. A null directory type falls back to DirectoryDownloads, and with no
            // sub-path the file is named after its id, so request 3 is saved as a file named 3.
            var folder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), request.DirType ?? Android.OS.Environment.DirectoryDownloads);
            var target = Path.Combine(folder, request.SubPath ?? id.ToString());
            // The download runs on the thread pool, and this class offers no progress or status to
            // query. Notification visibility and MIME type are ignored, whereas Android shows a
            // system notification and tracks the download for queries.
            _ = System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    Directory.CreateDirectory(folder);
                    await File.WriteAllBytesAsync(target, await Http.GetByteArrayAsync(request.Uri.ToString()));
                    Console.WriteLine($"[Download {id}] {request.Title} -> {target}");
                }
                catch (Exception e) when (e is HttpRequestException || e is IOException || e is UriFormatException || e is InvalidOperationException)
                {
                    Console.WriteLine($"[Download {id}] {request.Title} failed: {e.Message}");
                }
            });
            return id;
        }

        public class Request : Java.Lang.Object
        {
            public Request(Android.Net.Uri uri)
            {
                Uri = uri;
            }

            public Android.Net.Uri Uri { get; }

            public string Title { get; private set; }

            public string DirType { get; private set; }

            public string SubPath { get; private set; }

            public DownloadVisibility NotificationVisibility { get; private set; }

            public string MimeType { get; private set; }

            public Request SetTitle(string title) => Set(() => Title = title);

            public Request SetDestinationInExternalPublicDir(string dirType, string subPath) => Set(() => (DirType, SubPath) = (dirType, subPath));

            public Request SetNotificationVisibility(DownloadVisibility visibility) => Set(() => NotificationVisibility = visibility);

            public Request SetMimeType(string mimeType) => Set(() => MimeType = mimeType);

            private Request Set(Action set)
            {
                set();
                return this;
            }
        }
    }
}
