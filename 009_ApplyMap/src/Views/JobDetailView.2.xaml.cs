using System.Diagnostics.CodeAnalysis;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Apply.Map.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JobDetailView : PopupPage
    {
        public JobDetailView()
        {
            // Builds the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
