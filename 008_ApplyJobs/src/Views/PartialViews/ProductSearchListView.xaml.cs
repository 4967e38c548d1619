/*
 * Code-behind for a XAML-defined list view extending DrameniaListView, whose markup is compiled at
 * build time.
 */
using Apply.Base.CustomRenderer;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductSearchListView : DrameniaListView
    {
        public ProductSearchListView()
        {
            // Builds the elements declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
