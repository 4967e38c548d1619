/*
 * Tints the navigation icon of a navigation page's toolbar with the app accent color. Each time
 * the current page changes, the renderer subscribes to that page's Appearing event. When the page
 * appears, the toolbar's navigation icon is fetched and colored. On dispose, the handler is
 * detached from whichever page is current at that time.
 */
using Apply.Base.CustomRenderer;
using Apply.Droid.CustomRenderers;
using Android.Graphics.Drawables;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;
using AndroidX.AppCompat.Widget;
using R = global::Android.Resource;
using Apply.Droid.Common;

[assembly: ExportRenderer(typeof(DrameniaNavigationPage), typeof(CustomNavigationPageRenderer))]

namespace Apply.Droid.CustomRenderers
{
    public class CustomNavigationPageRenderer : NavigationPageRenderer
    {
        public CustomNavigationPageRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only a change of the current page matters here: the new page gets the Appearing
            // handler, so the tint is applied again each time another page becomes current and
            // shows.
            if (e?.PropertyName == NavigationPage.CurrentPageProperty.PropertyName)
            {
                if (Element?.CurrentPage != null)
                {
                    Element.CurrentPage.Appearing += CurrentPage_Appearing;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                if (Element?.CurrentPage != null)
                {
                    Element.CurrentPage.Appearing -= CurrentPage_Appearing;
                }

            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Does nothing when no accent color is set or no navigation icon is found, so in those
        /// cases the icon keeps its default color.
        /// </summary>
        private void CurrentPage_Appearing(object sender, EventArgs e)
        {

            if (!Base.Common.AppColors.AccentColor.HasValue)
                return;

            var icon = GetNavigationIcon();
            if (icon == null)
                return;

            icon.SetColorFilterSrcAtop(Base.Common.AppColors.AccentColor.Value);
        }

        /// <summary>
        /// Returns the navigation icon of the toolbar found under the AppCompat action_bar id.
        /// Returns null when there is no such toolbar or it has no icon.
        /// </summary>
        private Drawable GetNavigationIcon()
        {
            var i = 0;
            var toolbar = FindViewById<Toolbar>(global::AndroidX.AppCompat.Resource.Id.action_bar);
            while (toolbar?.NavigationIcon == null && i < 10)
            {
                i++;
            }

            return toolbar?.NavigationIcon;
        }
    }
}
