// Stand-in for Android.OS, Android.Net, Android.Webkit, Android.Text, Android.Util and the framework's R class
// (Android.Resource) of Mono.Android, written from the Android head's (002) calls: bundles, the build version of
// a phone, the main thread (a looper on its own thread), vibration and MIME types, plus the app's resource table.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace Android.OS
{
    /// <summary>
    /// Imitates Android.OS and the namespaces around it with plain .NET state: a Bundle backed by a
    /// dictionary, a fixed SDK level, a Vibrator that logs to the console, and a Looper whose one
    /// background thread drains queued actions under a SynchronizationContext that posts back onto
    /// it. ResourceTable finds the app's generated Resource class through its ResourceDesigner
    /// attribute, maps ids and names by reflection, and reads layout, value and drawable files from
    /// embedded resources for the view stubs' inflater.
    /// </summary>
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public ICollection<string> KeySet() => _values.Keys;

        public void PutString(string key, string value) => _values[key] = value;

        public string GetString(string key) => _values.TryGetValue(key, out var value) ? value as string : null;

        public void PutAll(Bundle bundle)
        {
            foreach (var pair in bundle._values)
            {
                _values[pair.Key] = pair.Value;
            }
        }

        public override string ToString() => "Bundle[{" + string.Join(", ", _values.Select(p => $"{p.Key}={p.Value}")) + "}]";
    }

    public enum BuildVersionCodes
    {
        M = 23,
        O = 26,
        Q = 29,
        R = 30,
        Tiramisu = 33,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The stand-in device runs Android 13.</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public interface IBinder : Android.Runtime.IJavaObject
    {
    }

    public class VibrationEffect : Java.Lang.Object
    {
        public const int DefaultAmplitude = -1;

        private VibrationEffect(long milliseconds, int amplitude)
        {
            Milliseconds = milliseconds;
            Amplitude = amplitude;
        }

        public long Milliseconds { get; }

        public int Amplitude { get; }

        public static VibrationEffect CreateOneShot(long milliseconds, int amplitude) => new VibrationEffect(milliseconds, amplitude);
    }

    /// <summary>The vibration motor: each vibration is written to the console.</summary>
    public class Vibrator : Java.Lang.Object
    {
        public void Vibrate(long milliseconds) => Console.WriteLine($"[Vibrator] {milliseconds} ms");

        /// <summary>
        /// Ignores the effect's amplitude, unlike Android, which drives the motor at it; only the
        /// duration reaches the console line.
        /// </summary>
        public void Vibrate(VibrationEffect vibe) => Vibrate(vibe.Milliseconds);
    }

    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
    }

    /// <summary>
    /// The main (UI) thread: one thread running the posted actions in order, with a SynchronizationContext that posts
    /// to it, so awaits on the main thread come back to it as on Android.
    /// </summary>
    public sealed class Looper
    {
        /// <summary>
        /// Created on first use of MainLooper and run on a new background thread, whereas Android's
        /// main looper belongs to the process's own main thread.
        /// </summary>
        private static readonly Lazy<Looper> Main = new Lazy<Looper>(() => new Looper());
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly Thread _thread;

        private Looper()
        {
            SynchronizationContext = new LooperSynchronizationContext(this);
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        public static Looper MainLooper => Main.Value;

        public bool IsCurrentThread => Thread.CurrentThread == _thread;

        internal SynchronizationContext SynchronizationContext { get; }

        public void Post(Action action) => _queue.Add(action);

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(SynchronizationContext);
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    // An exception from a posted action is logged and the loop goes on; on Android
                    // an uncaught exception on the main thread ends the app.
                    Console.Error.WriteLine($"[main] uncaught: {e}");
                }
            }
        }

        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper _looper;

            public LooperSynchronizationContext(Looper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_looper.IsCurrentThread)
                {
                    d(state);
                    return;
                }
                Exception error = null;
                using var done = new ManualResetEventSlim();
                _looper.Post(() =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
                if (error != null)
                {
                    throw new System.Reflection.TargetInvocationException(error);
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        private readonly string _value;

        private Uri(string value)
        {
            _value = value;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => _value;
    }
}

namespace Android.Webkit
{
    public interface IValueCallback : Android.Runtime.IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }

    /// <summary>
    /// A web view without a browser engine: it keeps the address loaded and the scripts run on it (in order); the
    /// host plays the page's side (its links go to the WebViewClient, answers to a script's callback).
    /// </summary>
    public class WebView : Android.Views.View
    {
        private readonly System.Collections.Generic.List<string> _scripts = new System.Collections.Generic.List<string>();

        public WebView(Android.Content.Context context)
            : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public WebViewClient WebViewClient { get; private set; }

        public System.Collections.Generic.IReadOnlyList<string> EvaluatedScripts => _scripts.ToArray();

        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;

        public void LoadUrl(string url) => Url = url;

        /// <summary>
        /// The result callback is never called here, whereas Android hands it the script's result;
        /// the script is only recorded.
        /// </summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback) => _scripts.Add(script);
    }

    public class MimeTypeMap : Java.Lang.Object
    {
        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>
        {
            ["pdf"] = "application/pdf", ["png"] = "image/png", ["jpg"] = "image/jpeg", ["jpeg"] = "image/jpeg",
            ["gif"] = "image/gif", ["txt"] = "text/plain", ["csv"] = "text/csv", ["html"] = "text/html",
            ["xml"] = "text/xml", ["json"] = "application/json", ["zip"] = "application/zip",
            ["doc"] = "application/msword", ["docx"] = "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
            ["xls"] = "application/vnd.ms-excel", ["xlsx"] = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
        };

        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        /// <summary>The extension of the address's last segment, without query or fragment; empty when there is none.</summary>
        public static string GetFileExtensionFromUrl(string url)
        {
            var path = (url ?? string.Empty).Split('#', '?')[0];
            var name = path.Substring(path.LastIndexOf('/') + 1);
            var dot = name.LastIndexOf('.');
            return dot >= 0 ? name.Substring(dot + 1) : string.Empty;
        }

        /// <summary>
        /// Only the 15 extensions in the table are known, matched after lower-casing; any other
        /// extension gives null, where Android's table knows many more.
        /// </summary>
        public string GetMimeTypeFromExtension(string extension) =>
            extension != null && Types.TryGetValue(extension.ToLowerInvariant(), out var type) ? type : null;
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 0x1,
        ClassNumber = 0x2,
        TextVariationEmailAddress = 0x20,
        TextVariationPassword = 0x80,
        NumberFlagDecimal = 0x2000,
    }
}

namespace Android.Text.Format
{
    public static class DateFormat
    {
        public static Java.Text.DateFormat GetDateFormat(Android.Content.Context context) => new Java.Text.DateFormat("d");

        public static Java.Text.DateFormat GetTimeFormat(Android.Content.Context context) => new Java.Text.DateFormat("t");
    }
}

namespace Android.Util
{
    /// <summary>The screen of the stand-in phone: 1080 x 2160 pixels at 420 dpi.</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2.625f;

        public float ScaledDensity { get; set; } = 2.625f;

        public int WidthPixels { get; set; } = 1080;

        public int HeightPixels { get; set; } = 2160;
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            _ => value,
        };
    }
}

namespace Android
{
    /// <summary>The framework's resources (android.R) that 002 names.</summary>
    public sealed class Resource
    {
        public sealed class Attribute
        {
            public const int StateSelected = 16842913;
            public const int StatePressed = 16842919;
            public const int StateEnabled = 16842910;
        }

        public sealed class Id
        {
            public const int Tabs = 16908307;
            public const int Tabcontent = 16908305;
            public const int Text1 = 16908308;
        }

        public sealed class Layout
        {
            public const int SimpleListItemSingleChoice = 17367055;
        }

        public sealed class Drawable
        {
            public const int IcMediaPause = 17301539;
        }
    }

    /// <summary>
    /// The app's resources: ids from its generated Resource class (the type an [assembly: ResourceDesigner(...,
    /// IsApplication = true)] attribute names), files from the assembly's embedded resources whose names end in
    /// "layout/name.xml", "values/….xml", "drawable/name.png" (or with dots for the slashes).
    /// </summary>
    internal static class ResourceTable
    {
        private static Type _designer;

        internal static Assembly AppAssembly => Designer?.Assembly;

        internal static Type Designer => _designer ??= AppDomain.CurrentDomain.GetAssemblies()
            .Select(a => (a, attr: a.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>()))
            .Where(x => x.attr != null && x.attr.IsApplication)
            .Select(x => x.a.GetType(x.attr.FullName))
            .FirstOrDefault(t => t != null);

        /// <summary>The name of a resource id in a category (layout, id, drawable, color, style), or null.</summary>
        internal static string GetName(string category, int id) =>
            Fields(category).FirstOrDefault(f => f.GetValue(null) is int v && v == id)?.Name;

        /// <summary>The id of a named resource, or 0; framework names ("@android:id/tabs") come from Android.Resource.</summary>
        internal static int GetId(string category, string name, bool framework = false)
        {
            var fields = framework ? FrameworkFields(category) : Fields(category);
            var key = name.Replace("_", string.Empty);
            // An exact field name is tried first, then one that matches with underscores removed
            // and case ignored, so "main_page" finds a field MainPage; Android's getIdentifier
            // matches names exactly.
            return fields.FirstOrDefault(f => f.Name == name) is FieldInfo exact ? (int)exact.GetValue(null)
                : fields.FirstOrDefault(f => string.Equals(f.Name.Replace("_", string.Empty), key, StringComparison.OrdinalIgnoreCase)) is FieldInfo near ? (int)near.GetValue(null) : 0;
        }

        internal static Stream Open(string folder, string fileName)
        {
            var assembly = AppAssembly;
            var resource = assembly?.GetManifestResourceNames().FirstOrDefault(n =>
                n.Replace('\\', '/').EndsWith($"{folder}/{fileName}", StringComparison.OrdinalIgnoreCase) ||
                n.EndsWith($"{folder}.{fileName}", StringComparison.OrdinalIgnoreCase));
            return resource == null ? null : assembly.GetManifestResourceStream(resource);
        }

        /// <summary>A value resource (colour, string, dimension) by id, from the app's values files.</summary>
        internal static string GetValue(string category, int id)
        {
            var name = GetName(category, id);
            var assembly = AppAssembly;
            if (name == null || assembly == null)
            {
                return null;
            }
            foreach (var resource in assembly.GetManifestResourceNames().Where(n => ("/" + n.Replace('\\', '/').Replace('.', '/')).Contains("/values/")))
            {
                using var stream = assembly.GetManifestResourceStream(resource);
                var element = XDocument.Load(stream).Root?.Elements(category).FirstOrDefault(e => (string)e.Attribute("name") == name);
                if (element != null)
                {
                    return element.Value.Trim();
                }
            }
            return null;
        }

        private static FieldInfo[] Fields(string category) =>
            Designer?.GetNestedTypes().FirstOrDefault(t => string.Equals(t.Name, category, StringComparison.OrdinalIgnoreCase))
                ?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? Array.Empty<FieldInfo>();

        private static FieldInfo[] FrameworkFields(string category) =>
            typeof(Resource).GetNestedTypes().FirstOrDefault(t => string.Equals(t.Name, category, StringComparison.OrdinalIgnoreCase))
                ?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? Array.Empty<FieldInfo>();
    }
}
