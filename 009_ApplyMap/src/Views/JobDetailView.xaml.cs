/*
 * Code-behind for a Rg.Plugins popup page whose layout is compiled from Views/JobDetailView.xaml.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;

namespace Apply.Map.Views
{
    [ExcludeFromCodeCoverage]
    [XamlFilePath("Views/JobDetailView.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JobDetailView : Rg.Plugins.Popup.Pages.PopupPage
    {
        public JobDetailView()
        {
            // Builds the XAML-declared controls; named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}
