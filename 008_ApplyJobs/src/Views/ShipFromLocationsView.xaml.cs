/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML that is compiled at build
 * time.
 */
namespace Apply.Jobs.Views {
    using System.Diagnostics.CodeAnalysis;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;


    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShipFromLocationsView : ContentPage {
        public ShipFromLocationsView() {
            // Builds the XAML-declared elements, so it must run before any code that uses them.
            this.InitializeComponent();
        }
    }
}
