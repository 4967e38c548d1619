/*
 * Code-behind for a compiled XAML page built on CustomMasterDetailPage, excluded from code
 * coverage.
 */
using Apply.Base.CustomRenderer;
using Apply.Core.Resources;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductSearchView : CustomMasterDetailPage
    {
        public ProductSearchView()
        {
            // Builds the controls declared in the paired XAML; named elements stay null until this
            // runs.
            InitializeComponent();

        }
    }
}
