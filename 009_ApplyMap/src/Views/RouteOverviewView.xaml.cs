namespace Apply.Map.Views
{
    using Prism.Navigation;
    using System.Diagnostics.CodeAnalysis;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// This class defines the route Overview view class.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteOverviewView : ContentPage
    {
        /// <summary>
        /// This methods defines the <see cref="RouteOverviewView"/> class constructor.
        /// </summary>
        public RouteOverviewView()
        {
            // Builds the map declared in XAML with its Polygons and Pins bindings; without this
            // call the page stays empty.
            this.InitializeComponent();
        }
    }
}
