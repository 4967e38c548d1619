/*
 * Xamarin.Forms page whose layout is defined in XAML compiled at build time; coverage tools skip
 * it.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.Phone
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductSearchPhoneView : ContentPage
    {
        public ProductSearchPhoneView()
        {
            // Named XAML elements are null until this runs.
            InitializeComponent();
        }
    }
}
