/*
 * Collapses text cells that have neither text nor detail, so they take no room in a list, and
 * keeps such collapsed views from being reused for cells with content.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;

[assembly: ExportRenderer(typeof(TextCell), typeof(Apply.Droid.CustomRenderers.CustomTextCellRenderer))]

namespace Apply.Droid.CustomRenderers
{
    //This cell renderer will return empty cell if there is neither text or detail available
    public class CustomTextCellRenderer : TextCellRenderer
    {
        protected override View GetCellCore(Cell item, View convertView, ViewGroup parent, Context context)
        {
            // A recycled view left Gone has had its children removed below, so it is not handed
            // back as convertView; passing null makes the base renderer build a full cell view.
            var cell = base.GetCellCore(item, convertView != null && convertView.Visibility == ViewStates.Gone ? null : convertView, parent, context);

            if (item is TextCell textCell && string.IsNullOrEmpty(textCell.Text) && string.IsNullOrEmpty(textCell.Detail))
            {
                // Only a ViewGroup can be emptied and collapsed; any other view is returned as the
                // base renderer built it.
                if (!(cell is ViewGroup layout))
                    return cell;

                layout.Visibility = ViewStates.Gone;

                layout.RemoveAllViews();
                layout.SetMinimumHeight(0);
                layout.SetPadding(0, 0, 0, 0);
                return layout;
            }

            return cell;
        }
    }
}
