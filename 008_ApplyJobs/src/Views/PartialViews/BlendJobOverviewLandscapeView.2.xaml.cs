using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlendJobOverviewLandscapeView : Grid
    {
        public BlendJobOverviewLandscapeView()
        {
            // Builds the child views from the markup; without it the grid stays empty.
            InitializeComponent();
        }
    }
}
