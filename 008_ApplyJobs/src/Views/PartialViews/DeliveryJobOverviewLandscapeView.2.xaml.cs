using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryJobOverviewLandscapeView : Grid
    {
        /// <summary>
        /// Without InitializeComponent the grid stays empty, since its children come from the XAML.
        /// </summary>
        public DeliveryJobOverviewLandscapeView() => InitializeComponent();
    }
}
