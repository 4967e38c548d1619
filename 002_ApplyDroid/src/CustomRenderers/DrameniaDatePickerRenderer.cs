/*
 * Customizes the Android date picker for the shared DrameniaDatePicker element. On first attach,
 * and whenever a matching bindable property changes, it maps the element's text alignment to the
 * native control's gravity. For a None border style it also strips the native background, margins
 * and padding. OnElementChanged does the initial pass, and OnElementPropertyChanged repeats only
 * the piece whose property changed.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using Apply.Base.CustomRenderer;
using Apply.Base.CustomRenderer.Enumerations;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using DatePicker = Xamarin.Forms.DatePicker;
using Color = Xamarin.Forms.Color;
using TextAlignment = Xamarin.Forms.TextAlignment;

[assembly: ExportRenderer(typeof(DrameniaDatePicker), typeof(Apply.Droid.CustomRenderers.DrameniaDatePickerRenderer))]

namespace Apply.Droid.CustomRenderers
{
    public class DrameniaDatePickerRenderer : DatePickerRenderer
    {
        public DrameniaDatePickerRenderer(Context context) : base(context)
        {
        }


        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            // Only the first attach, a new element with no previous one, is styled; a swap between
            // elements or a detach leaves the control as it is.
            if (e?.NewElement == null || e.OldElement != null)
            {
                // do not need to do re-initialization.
                return;
            }

            if (Control == null)
            {
                return;
            }

            // A plain DatePicker fails this cast and keeps its default styling.
            var element = e.NewElement as DrameniaDatePicker;

            if (element == null)
            {
                return;
            }

            SetTextAlignment(element);
            SetBorder(element.BorderStyle);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            var element = Element as DrameniaDatePicker;

            if (element == null)
            {
                return;
            }

            if (e.PropertyName == DrameniaDatePicker.BorderStyleProperty.PropertyName)
            {
                SetBorder(element.BorderStyle);
                return;
            }

            if (e.PropertyName == DrameniaDatePicker.TextAlignmentProperty.PropertyName)
            {
                SetTextAlignment(element);
            }
        }

        private void SetBorder(BorderStyle? borderStyle)
        {
            // Only None has an effect; any other style leaves the control untouched, so switching
            // back from None does not restore the removed background or spacing.
            if (borderStyle == BorderStyle.None && Control != null)
            {
                Control.Background = null;
                var marginLayoutParams = new MarginLayoutParams(Control.LayoutParameters);
                marginLayoutParams.SetMargins(0, 0, 0, 0);
                // Margins are zeroed on both the renderer view and the native control so that
                // neither adds space around the text.
                LayoutParameters = marginLayoutParams;
                Control.LayoutParameters = marginLayoutParams;
                Control.SetPadding(0, 0, 0, 0);
                SetPadding(0, 0, 0, 0);
            }
        }

        private void SetTextAlignment(DrameniaDatePicker element)
        {
            var control = Control;

            // Start and End map to the matching gravity; Center and any other value give centered
            // text.
            control.Gravity = element.TextAlignment switch
            {
                TextAlignment.Center => GravityFlags.Center,
                TextAlignment.Start => GravityFlags.Start,
                TextAlignment.End => GravityFlags.End,
                _ => GravityFlags.Center
            };
        }
    }
}
