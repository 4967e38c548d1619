// Stand-in for the Android-only members of Xamarin.Essentials (its MonoAndroid build) that the Android head (002)
// calls; the served Xamarin.Essentials 1.8.1 package gives the rest, and its netstandard build lacks these.
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;

        /// <summary>The served netstandard build asks no Android permissions, so no request waits on a result.</summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }

    public static class PlatformColorExtensions
    {
        public static Android.Graphics.Color ToPlatformColor(this System.Drawing.Color color) => new Android.Graphics.Color(color.ToArgb());
    }
}
