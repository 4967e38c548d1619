using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductsView : Grid
    {

        /// <summary>
        /// Builds the view from its compiled XAML; named elements are null until
        /// InitializeComponent runs.
        /// </summary>
        public ProductsView()
        {
            this.InitializeComponent();
        }
    }
}
