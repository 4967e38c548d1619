using Xamarin.Forms;

namespace Apply.Base.Common
{
    /// <summary>
    /// Colours used from code rather than from the app's XAML resources.
    /// </summary>
    public static class AppColors
    {
        /// <summary>
        /// Translucent fill of the field and drift-watch polygons on maps.
        /// </summary>
        public static readonly System.Drawing.Color PolygonFillColor = System.Drawing.Color.FromArgb(77, 255, 232, 59);

        /// <summary>
        /// The app's "AccentColor" resource; null before the app's resources are loaded.
        /// </summary>
        public static Color? AccentColor =>
            Application.Current?.Resources != null && Application.Current.Resources.TryGetValue("AccentColor", out var color) && color is Color accent
                ? accent
                : (Color?)null;
    }
}
