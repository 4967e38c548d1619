/*
 * Renders the shared custom table view on Android. On first attach to a table it turns off long
 * clicks on the native list and sets the divider height. It sets the divider height again whenever
 * the separator visibility property changes.
 */
using Android.Content;
using Android.Graphics;
using Android.Views.InputMethods;
using AndroidX.AppCompat.Widget;
using Apply.Base.CustomRenderer;
using Apply.Base.CustomRenderer.Models;
using Apply.Droid.CustomRenderers;
using Alnoza.Droid;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ActionMode = Android.Views.ActionMode;
using Color = Xamarin.Forms.Color;
using CustomChoice = Apply.Base.CustomRenderer.Placeholders.Common.CustomChoice;


[assembly: ExportRenderer(typeof(CustomTableView), typeof(CustomTableViewRenderer))]
namespace Apply.Droid.CustomRenderers
{
    public partial class CustomTableViewRenderer : TableViewRenderer
    {
        public CustomTableViewRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<TableView> e)
        {
            base.OnElementChanged(e);

            // Only the first attach to a new table is set up; a renderer that is re-targeted or
            // detached is left as it is.
            if (e?.OldElement != null || e?.NewElement == null) return;

            if (Control == null) return;

            Control.LongClickable = false;

            SetDividerHeight();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Keeps the dividers in step with SeparatorVisibility after the table is shown, since
            // OnElementChanged sets them only once.
            if (e.PropertyName == CustomTableView.SeparatorVisibilityProperty.PropertyName)
            {
                SetDividerHeight();
            }

        }
    }
}
