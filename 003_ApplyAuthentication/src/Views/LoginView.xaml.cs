/*
 * Code-behind for a XAML content page that adds no behavior beyond building its markup.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Authentication.Views
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginView : ContentPage
    {
        public LoginView()
        {
            // Builds the page's controls from its XAML, which is compiled at build time.
            InitializeComponent();
        }
    }
}
