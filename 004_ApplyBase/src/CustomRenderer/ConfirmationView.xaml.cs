/*
 * A content page whose only member is an empty constructor.
 */
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ConfirmationView : ContentPage
    {
        public ConfirmationView()
        {
        }
    }
}
