// Stand-in for the Java classes of Mono.Android that 002 and 011 use (Java.Lang, Java.Util, Java.Text, Java.Net):
// Java.Lang.Object with its empty handle (no Java VM), Date, Locale, the date formats and URL as plain .NET values.
using System;
using System.Globalization;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        /// <summary>Always empty: there is no Java peer.</summary>
        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }

        /// <summary>Wraps a Java handle; an empty handle (the only kind here) gives null.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class Throwable : System.Exception
    {
        public Throwable()
        {
        }

        public Throwable(string message)
            : base(message)
        {
        }
    }

    public class IllegalStateException : Throwable
    {
        public IllegalStateException()
        {
        }

        public IllegalStateException(string message)
            : base(message)
        {
        }
    }
}

namespace Java.Util
{
    /// <summary>A point in time as milliseconds since 1970 (UTC).</summary>
    public class Date : Java.Lang.Object
    {
        public Date()
            : this(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
        {
        }

        public Date(long milliseconds)
        {
            Time = milliseconds;
        }

        public long Time { get; set; }

        public override string ToString() => DateTimeOffset.FromUnixTimeMilliseconds(Time).ToLocalTime().ToString("ddd MMM dd HH:mm:ss zzz yyyy", CultureInfo.InvariantCulture);
    }

    /// <summary>The device's locale, taken from the current culture ("en_US" form).</summary>
    public class Locale : Java.Lang.Object
    {
        private readonly string _name;

        private Locale(string name)
        {
            _name = name;
        }

        public static Locale Default => new Locale(CultureInfo.CurrentCulture.Name.Replace('-', '_'));

        public override string ToString() => _name;
    }

    public interface IObserver : IJavaObject
    {
        void Update(Observable observable, Java.Lang.Object data);
    }

    public class Observable : Java.Lang.Object
    {
        public Observable()
        {
        }

        protected Observable(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}

namespace Java.Text
{
    /// <summary>A date format of the device: a .NET format pattern in the current culture.</summary>
    public class DateFormat : Java.Lang.Object
    {
        private readonly string _pattern;

        internal DateFormat(string pattern)
        {
            _pattern = pattern;
        }

        public string Format(Java.Util.Date date) =>
            DateTimeOffset.FromUnixTimeMilliseconds(date.Time).ToLocalTime().ToString(_pattern, CultureInfo.CurrentCulture);
    }
}

namespace Java.Net
{
    public class URL : Java.Lang.Object
    {
        private readonly Uri _uri;

        public URL(string spec)
        {
            _uri = new Uri(spec);
        }

        public override string ToString() => _uri.ToString();
    }
}
