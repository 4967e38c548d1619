/*
 * A Grid-based partial view whose layout comes entirely from its XAML, compiled ahead of time.
 */
using System.Diagnostics.CodeAnalysis;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryJobOverviewLandscapeView : Grid
    {
        public DeliveryJobOverviewLandscapeView()
        {
            // Builds the XAML-declared children; without this call the grid would stay empty.
            InitializeComponent();
        }
    }
}
