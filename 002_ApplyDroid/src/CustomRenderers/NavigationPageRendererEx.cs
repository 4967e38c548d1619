/*
 * Replaces the default Forms navigation page renderer to take over the toolbar's navigation
 * button. It reads the base renderer's private toolbar and flyout-page fields through reflection,
 * and it rewires its click handler whenever the current page changes. A click on the root page
 * inside a flyout toggles the flyout; otherwise it raises a back-button press.
 */
using System.ComponentModel;
using System.Reflection;
using Android.Content;
using Android.Runtime;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;
using NavigationPage = Xamarin.Forms.NavigationPage;

[assembly: ExportRenderer(typeof(NavigationPage), typeof(Apply.Droid.CustomRenderers.NavigationPageRendererEx))]

namespace Apply.Droid.CustomRenderers
{
    public class NavigationPageRendererEx : NavigationPageRenderer
    {
        private AndroidX.AppCompat.Widget.Toolbar _toolbar;
        private FlyoutPage _flyoutPage;
        
        public NavigationPageRendererEx(Context context) : base(context)
        {

        }

        /// <summary>
        /// Looks only at non-public instance fields declared on the immediate base type. If that
        /// field is missing, the result is null rather than an exception.
        /// </summary>
        static T GetPrivateFieldValueFromBase<T>(object instance, string fieldName)
        {
            return (T)instance.GetType().BaseType?.GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(instance);
        }
        
        private AndroidX.AppCompat.Widget.Toolbar GetToolbar()
        {
            var result = GetPrivateFieldValueFromBase<AndroidX.AppCompat.Widget.Toolbar>(this, "_toolbar");
            return result;
        }
        
        private FlyoutPage GetFlyoutPage()
        {
            var result = GetPrivateFieldValueFromBase<FlyoutPage>(this, "_flyoutPage");
            return result;
        }
        
        private void RemoveHandler()
        {
            if (_toolbar == null)
                return;
            _toolbar.NavigationClick -= Toolbar_NavigationClick;
        }

        private void AddHandler()
        {
            if(_toolbar == null)
                return;
            _toolbar.NavigationClick += Toolbar_NavigationClick;
        }

        private void Toolbar_NavigationClick(object sender, AndroidX.AppCompat.Widget.Toolbar.NavigationClickEventArgs e)
        {
            // StackDepth 1 means the root page is showing. There the button opens or closes the
            // flyout instead of going back.
            if (_flyoutPage != null && Element.StackDepth == 1)
                _flyoutPage.IsPresented = !_flyoutPage.IsPresented;
            else
                ((Page) Element)?.SendBackButtonPressed();
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);
            // When an old element is present, the renderer only detaches the handler and returns,
            // so the toolbar is not fetched again even if a new element is also given.
            if (e?.OldElement != null)
            {
                RemoveHandler();
                return;
            }
            if (e?.NewElement == null)
                return;
            _toolbar = GetToolbar();
        }
        
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e?.PropertyName == NavigationPage.CurrentPageProperty.PropertyName)
            {
                if (Element?.CurrentPage != null)
                {
                    // This runs on every page change, so removing before adding keeps the handler
                    // from being attached twice.
                    RemoveHandler();
                    AddHandler();
                    _flyoutPage = GetFlyoutPage();
                }
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                RemoveHandler();
            base.Dispose(disposing);
        }
    }
}
