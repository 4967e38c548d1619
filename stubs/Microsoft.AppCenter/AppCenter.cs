// Stand-in for Microsoft.AppCenter, Microsoft.AppCenter.Analytics and Microsoft.AppCenter.Crashes (not served here):
// Start, TrackEvent, TrackError and AppCenterLog.Error, written from the app's callers. A plain stand-in: no report
// leaves the machine; each is written to the console.
namespace Microsoft.AppCenter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class AppCenter
    {
        /// <summary>
        /// The appSecret is ignored and no service starts; only the service type names are printed,
        /// whereas the real AppCenter.Start uses the secret to register the app and start those
        /// services.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            Console.WriteLine($"[AppCenter] started: {string.Join(", ", services.Select(s => s.Name))}");
        }

        internal static string Format(IDictionary<string, string> properties)
        {
            return properties == null ? string.Empty : " {" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "}";
        }
    }

    public static class AppCenterLog
    {
        public static void Error(string tag, string message, Exception exception = null)
        {
            Console.WriteLine($"[AppCenter] error {tag}: {message} {exception?.GetType().Name}: {exception?.Message}");
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    using System;
    using System.Collections.Generic;

    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            Console.WriteLine($"[AppCenter] event {name}{AppCenter.Format(properties)}");
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    using System;
    using System.Collections.Generic;

    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Console.WriteLine($"[AppCenter] tracked {exception}{AppCenter.Format(properties)}");
        }
    }
}
