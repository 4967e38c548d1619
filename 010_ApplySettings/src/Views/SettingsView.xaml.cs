/*
 * Code-behind for a page built on the CustomMasterDetailPage base type, with its XAML markup
 * compiled at build time.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Base.CustomRenderer;
using Xamarin.Forms.Xaml;


namespace Apply.Settings.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [ExcludeFromCodeCoverage]
    public partial class SettingsView : CustomMasterDetailPage
    {
        public SettingsView()
        {
            // Loads the content declared in the page's XAML.
            InitializeComponent();
        }
    }
}
