/*
 * Tints a drawable with a Forms color using SrcIn or SrcAtop blending. On Android Q and later it
 * uses BlendModeColorFilter, and on older versions the PorterDuff overload. A null drawable is
 * ignored.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using ImageView = Android.Widget.ImageView;
using Xamarin.Forms.Platform.Android;

namespace Apply.Droid.Common
{
    public static class ColorFilterHelper
    {
        public static void SetColorFilterSrcIn(this Drawable drawable, Xamarin.Forms.Color color)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
            {
                drawable?.SetColorFilter(new BlendModeColorFilter(color.ToAndroid(), BlendMode.SrcIn));
            }
            else
            {
                drawable?.SetColorFilter(color.ToAndroid(), PorterDuff.Mode.SrcIn);
            }
        }
        
        /// <summary>
        /// Unlike SrcIn, SrcAtop keeps the drawable's own pixels visible beneath a translucent
        /// color.
        /// </summary>
        public static void SetColorFilterSrcAtop(this Drawable drawable, Xamarin.Forms.Color color)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
            {
                drawable?.SetColorFilter(new BlendModeColorFilter(color.ToAndroid(), BlendMode.SrcAtop));
            }
            else
            {
                drawable?.SetColorFilter(color.ToAndroid(), PorterDuff.Mode.SrcAtop);
            }
        }
    }
}
