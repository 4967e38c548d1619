/*
 * Copies the layout's AutomationId into the Android ContentDescription when a new element
 * attaches.
 */
using Android.Content;
using Android.Runtime;
using Apply.Base.CustomRenderer;
using Xamarin.Forms.Platform.Android;

namespace Apply.Droid.CustomRenderers
{
    public class TappableStackLayoutRenderer : VisualElementRenderer<TappableStackLayout>
    {
        public TappableStackLayoutRenderer(Context context) : base(context)
        {
        }
        
        protected override void OnElementChanged(ElementChangedEventArgs<TappableStackLayout> e)
        {
            // Once a description is set, later element changes return before calling the base, so
            // the first element's id is kept.
            if (e.NewElement == null || ContentDescription != null)
                return;
            base.OnElementChanged(e);
            ContentDescription = e.NewElement.AutomationId;
        }
    }
}
