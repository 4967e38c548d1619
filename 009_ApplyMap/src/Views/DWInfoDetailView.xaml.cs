/*
 * Code-behind for a popup page whose layout comes from XAML compiled at build time; it adds no
 * behavior of its own.
 */
using System.Diagnostics.CodeAnalysis;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Apply.Map.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DriftWatchInfoView : PopupPage
    {
        public DriftWatchInfoView()
        {
            // Builds the controls declared in the paired XAML, so it must run before any of them
            // are touched.
            InitializeComponent();
        }
    }
}
