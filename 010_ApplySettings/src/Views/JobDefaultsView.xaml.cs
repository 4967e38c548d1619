/*
 * Code-behind for a Xamarin.Forms content page whose XAML markup is compiled at build time.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Settings.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [ExcludeFromCodeCoverage]
    public partial class JobDefaultsView : ContentPage
    {
        public JobDefaultsView()
        {
            // Loads the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
