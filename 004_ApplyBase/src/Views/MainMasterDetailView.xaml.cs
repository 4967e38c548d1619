/*
 * Code-behind for a master-detail page whose XAML is compiled at build time and which is excluded
 * from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;
using Apply.Base.CustomRenderer;

namespace Apply.Base.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMasterDetailView : CustomMasterDetailPage
    {
        public MainMasterDetailView()
        {
            // Builds the page's elements from its XAML, so it must run before they are used.
            InitializeComponent();
        }
    }
}
