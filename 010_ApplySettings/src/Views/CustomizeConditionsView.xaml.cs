/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML that is compiled at build
 * time.
 */
using System.Diagnostics.CodeAnalysis;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Settings.Views {
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public partial class CustomizeConditionsView : ContentPage {

        public CustomizeConditionsView() {
            // Builds the page from its XAML; named elements are null until this runs.
            InitializeComponent();
        }

    }

}
