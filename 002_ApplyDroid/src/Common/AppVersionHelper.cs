/*
 * Returns the installed package's version name from the package manager, or null when the context
 * or manager is null.
 */
using Android.App;
using Android.Content.PM;

namespace Apply.Droid.Common
{
    public static class AppVersionHelper
    {
        public static string GetVersionName()
        {
            var versionName = Application.Context?.PackageManager?.GetPackageInfo(
                Application.Context.PackageName, 0)?.VersionName;
            return versionName;
        }
    }
}
