/*
 * Xamarin.Forms page with no code-behind logic, built from its XAML, which is compiled at build
 * time and excluded from coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Apply.Core.Resources;

namespace Apply.Authentication.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SecretDoorView : ContentPage
    {
        public SecretDoorView()
        {
            // Builds the page from its XAML markup; named elements from that markup are only
            // usable after this call.
            InitializeComponent();
        }
    }
}
