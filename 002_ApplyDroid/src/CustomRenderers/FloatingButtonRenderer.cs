/*
 * Renders the floating button as a Material FloatingActionButton inflated from a layout. Clicks on
 * the native button are forwarded to the element's OnClick. Background tint, ripple color, size
 * and image are all applied on attach, and each is applied again when its own property changes.
 * Width is kept equal to height.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Apply.Base.CustomRenderer;
using Apply.Droid.CustomRenderers;
using Google.Android.Material.FloatingActionButton;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(FloatingButton), typeof(FloatingButtonRenderer))]
namespace Apply.Droid.CustomRenderers
{
    public class FloatingButtonRenderer : ViewRenderer<FloatingButton, FloatingActionButton>
    {
        readonly Context _context;
        public FloatingButtonRenderer(Context context) : base(context)
        {
            _context = context;
        }

        /// <summary>
        /// The method is async void because the image may load asynchronously; the color, ripple
        /// and size settings are applied before the image load begins.
        /// </summary>
        protected override async void OnElementChanged(ElementChangedEventArgs<FloatingButton> e)
        {
            base.OnElementChanged(e);

            // The native button is created only once; a later element change reuses it.
            if (Control == null)
                SetNativeControl((_context?.GetSystemService(Context.LayoutInflaterService) as Android.Views.LayoutInflater)
                    ?.Inflate(Resource.Layout.approw_cutom_floatingbutton, null) as FloatingActionButton);

            // A new element hooks the click handler; only a change with no new element unhooks it.
            if (e?.NewElement != null)
                Control.Click += FloatingActionButton_OnClick;
            else if (e?.OldElement != null)
                Control.Click -= FloatingActionButton_OnClick;

            if (e?.NewElement == null)
                return;

            SetBackgroundColor();

            SetRippleColor();

            SetRadius();

            await SetImageAsync();
        }

        protected override async void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (string.IsNullOrWhiteSpace(e?.PropertyName))
                return;

            if (e.PropertyName == FloatingButton.ColorProperty.PropertyName)
            {
                SetBackgroundColor();
            }

            else if (e.PropertyName == Xamarin.Forms.Button.ImageSourceProperty.PropertyName)
            {
                await SetImageAsync();
            }

            else if (e.PropertyName == FloatingButton.RippleColorProperty.PropertyName)
            {
                SetRippleColor();
            }

            else if (e.PropertyName == VisualElement.HeightRequestProperty.PropertyName || e.PropertyName == VisualElement.WidthRequestProperty.PropertyName)
            {
                SetRadius();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the click forwarding before the native button is released.
                Control.Click -= FloatingActionButton_OnClick;
            }

            base.Dispose(disposing);
        }


        void SetRippleColor()
        {
            Control.RippleColor = Element.RippleColor.ToAndroid();
        }

        async Task SetImageAsync()
        {

            // A null source leaves the button's current image.
            if (Element?.Source == null)
                return;

            if (Control != null)
            {
                // A file image source is read as a drawable resource by its file name; any other
                // source is converted to a bitmap through BitmapHelper.
                if (Element.Source is FileImageSource fileSource)
                    Control.SetImageResource(ResourceManager.GetDrawableByName(fileSource.File));
                else
                    Control.SetImageBitmap(await Common.BitmapHelper.ToBitmapAsync(Element.Source, _context));

                Control.SetScaleType(Android.Widget.ImageView.ScaleType.CenterInside);
            }
        }

        void SetBackgroundColor()
        {
            if (Control != null)
                Control.BackgroundTintList = global::Android.Content.Res.ColorStateList.ValueOf(Element.Color.ToAndroid());
        }

        void SetRadius()
        {
            // Keeps the requested width equal to the height. For example, HeightRequest 56 with
            // WidthRequest 40 sets WidthRequest to 56. That raises a width change that calls this
            // again, and it then returns because the two agree.
            if (Base.Helpers.NumericHelper.AreEqual(Element.HeightRequest, Element.WidthRequest))
                return;

            Element.WidthRequest = Element.HeightRequest;
        }

        void FloatingActionButton_OnClick(object sender, EventArgs eventArgs)
        {
            // Nothing happens once no element is attached.
            Element?.OnClick();
        }

    }
}
