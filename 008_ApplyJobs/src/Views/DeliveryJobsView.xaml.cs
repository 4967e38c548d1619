/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryJobsView : Xamarin.Forms.ContentPage
    {
        public DeliveryJobsView()
        {
            // Builds the XAML-defined controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
