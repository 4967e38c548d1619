/*
 * Adds keyboard-action handling and an underline tint to the custom text entry. On first attach it
 * subscribes to the native editor action: Next moves focus to NextControlToFocus, and Done runs
 * ReturnCommand with its parameter. The underline is tinted with BorderColor at attach and
 * whenever BorderColor changes, unless the color is the entry's default.
 */
using System.ComponentModel;
using Android.Content;
using Android.Views.InputMethods;
using Apply.Base.CustomRenderer;
using Apply.Droid.Common;
using Apply.Droid.CustomRenderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;

[assembly: ExportRenderer(typeof(DrameniaTextEntry), typeof(DrameniaTextEntryRenderer))]
namespace Apply.Droid.CustomRenderers
{
    public class DrameniaTextEntryRenderer : EntryRenderer
    {
        public DrameniaTextEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            // Setup runs only for the first element given to this renderer, and only when that
            // element is the custom entry.
            if (e?.OldElement != null || e?.NewElement == null) return;


            if (Control == null)
                return;

            if (!(e.NewElement is DrameniaTextEntry drameniaEntry))
                return;

            SetCompletedEvent(drameniaEntry);

            SetUnderLineColor(drameniaEntry.BorderColor);
        }

        void SetCompletedEvent(DrameniaTextEntry drameniaEntry)
        {
            if (drameniaEntry == null) return;
            // Focus moves before the command runs. The event is left unhandled, so Android still
            // applies its default handling of the action.
            Control.EditorAction += (sender, args) =>
            {
                FocusNextControl(drameniaEntry, args.ActionId);

                ExecuteDoneCommand(drameniaEntry, args.ActionId);

                args.Handled = false;
            };
        }

        private static void ExecuteDoneCommand(Entry drameniaEntry, ImeAction action)
        {
            if (action == ImeAction.Done)
                drameniaEntry.ReturnCommand?.Execute(drameniaEntry.ReturnCommandParameter);
        }

        private static void FocusNextControl(DrameniaTextEntry drameniaEntry, ImeAction action)
        {
            // Only the Next action with a target set moves focus: the entry is unfocused first,
            // and then the target is focused.
            if (drameniaEntry.NextControlToFocus == null || action != ImeAction.Next) return;
            drameniaEntry.Unfocus();
            drameniaEntry.NextControlToFocus.Focus();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == DrameniaTextEntry.BorderColorProperty.PropertyName)
            {
                SetUnderLineColor((Element as DrameniaTextEntry)?.BorderColor);
            }
        }

        private void SetUnderLineColor(Color? borderColor)
        {
            // A null color or the default border color leaves the underline drawable as it is.
            if (borderColor == null || borderColor == DrameniaTextEntry.DefaultBorderColor) return;

            // The underline of the native text field is its background drawable, which is tinted
            // through SetColorFilterSrcIn.
            var underlineView = (global::Android.Views.View)Control;
            var underlineDrawable = underlineView?.Background;
            underlineDrawable?.SetColorFilterSrcIn(borderColor.Value);
        }
    }

}
