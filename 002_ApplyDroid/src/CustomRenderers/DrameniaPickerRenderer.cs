/*
 * Styles the custom picker on Android. On first attach it copies AutomationId to the native
 * ContentDescription and applies text alignment, hint color and border style. Later, a change of
 * the title or placeholder color reapplies the hint color, and an alignment change reapplies the
 * gravity. The border style is applied only at attach time.
 */
using Android.Content;
using Apply.Droid.CustomRenderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Apply.Base.CustomRenderer.DrameniaPicker), typeof(DrameniaPickerRenderer))]

namespace Apply.Droid.CustomRenderers
{
    public class DrameniaPickerRenderer : PickerRenderer
    {
        public DrameniaPickerRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            // Setup runs once, for the first element given to this renderer; re-targeting or
            // detaching does nothing here.
            if (e?.NewElement == null || e.OldElement != null) return;

            if (Control == null) return;

            SetControlProperties();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (!(Element is Apply.Base.CustomRenderer.DrameniaPicker drameniaPicker) || string.IsNullOrWhiteSpace(e?.PropertyName)) return;

            // A title change reapplies the hint color too, since the picker's title is what the
            // native control shows as its hint.
            if (e.PropertyName == Picker.TitleProperty.PropertyName || e.PropertyName == Apply.Base.CustomRenderer.DrameniaPicker.PlaceHolderColorProperty.PropertyName)
            {
                SetPlaceHolderColor(drameniaPicker);
            }

            if (e.PropertyName == Apply.Base.CustomRenderer.DrameniaPicker.TextAlignmentProperty.PropertyName)
            {
                SetTextAlignment(drameniaPicker);
            }
        }

        private void SetPlaceHolderColor(Apply.Base.CustomRenderer.DrameniaPicker drameniaPicker)
        {
            // The hint color list is rebuilt from PlaceHolderColor while the disabled-state color
            // of the current list is kept.
            Control?.SetHintTextColor(drameniaPicker?.PlaceHolderColor.ToAndroidPreserveDisabled(Control.HintTextColors));
        }

        private void SetControlProperties()
        {
            // The cast assumes the element is the custom picker, the type this renderer is
            // exported for.
            var drameniaPicker = (Apply.Base.CustomRenderer.DrameniaPicker)Element;
            if (drameniaPicker == null || Control == null) return;

            Control.ContentDescription = drameniaPicker.AutomationId;

            SetTextAlignment(drameniaPicker);
            SetPlaceHolderColor(drameniaPicker);
            SetBorder(drameniaPicker.BorderStyle);
        }

        private void SetTextAlignment(Apply.Base.CustomRenderer.DrameniaPicker element)
        {
            var editText = Control;
            // Maps the Forms alignment to horizontal gravity: Start and any unlisted value give
            // Start, Center gives CenterHorizontal, and End gives End.
            switch (element.TextAlignment)
            {
                case TextAlignment.Start:
                    editText.Gravity = Android.Views.GravityFlags.Start;
                    break;
                case TextAlignment.Center:
                    editText.Gravity = Android.Views.GravityFlags.CenterHorizontal;
                    break;
                case TextAlignment.End:
                    editText.Gravity = Android.Views.GravityFlags.End;
                    break;
                default:
                    editText.Gravity = Android.Views.GravityFlags.Start;
                    break;
            }
        }

        private void SetBorder(Base.CustomRenderer.Enumerations.BorderStyle? borderStyle)
        {

            // Only BorderStyle.None changes anything; a null or any other style keeps the
            // control's default background and spacing.
            if (borderStyle != Base.CustomRenderer.Enumerations.BorderStyle.None || Control == null ) return;

            // Removing the background drops the native underline. Margins and padding of both the
            // control and the renderer are then zeroed, so the text sits flush with the picker's
            // bounds.
            Control.Background = null;

            var lay = new Android.Views.ViewGroup.MarginLayoutParams(Control.LayoutParameters);
            lay.SetMargins(0, 0, 0, 0);
            LayoutParameters = lay;
            Control.LayoutParameters = lay;
            Control.SetPadding(0, 0, 0, 0);
            SetPadding(0, 0, 0, 0);
        }
    }
}
