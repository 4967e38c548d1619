using Apply.Base.CustomRenderer;
using Xamarin.Forms;

namespace Apply.Droid.CustomRenderers
{
    public partial class CustomTableViewRenderer
    {
        /// <summary>
        /// Rows get no divider when the table's SeparatorVisibility is None, otherwise a one-pixel one.
        /// </summary>
        private void SetDividerHeight()
        {
            Control.DividerHeight = ((CustomTableView)Element).SeparatorVisibility == SeparatorVisibility.None ? 0 : 1;
        }
    }
}
