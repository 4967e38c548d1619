/*
 * Code-behind for a Grid whose contents are defined in XAML, compiled at build time, with no logic
 * of its own.
 */
using System.Diagnostics.CodeAnalysis;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryJobOverviewPortraitView : Grid
    {
        public DeliveryJobOverviewPortraitView()
        {
            // Builds the XAML-defined children; without this call the grid renders empty.
            InitializeComponent();
        }
    }
}
