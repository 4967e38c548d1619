/*
 * Code-behind for a Xamarin.Forms page whose layout is compiled from its XAML markup at build
 * time.
 */
using Apply.Core.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Settings.Views
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplicatorVehicleSelectionView : ContentPage
    {
        public ApplicatorVehicleSelectionView()
        {
            // Builds the XAML-defined controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
