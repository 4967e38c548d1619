namespace Apply.Map.Views
{
    using Prism.Navigation;
    using System.Diagnostics.CodeAnalysis;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// This class defines the map view class.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapView : MasterDetailPage
    {
    }
}
