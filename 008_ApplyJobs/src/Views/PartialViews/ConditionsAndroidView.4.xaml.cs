using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConditionsAndroidView : ScrollView
    {
        /// <summary>
        /// Code-behind for the XAML layout; the XAML is compiled at build time because of the
        /// XamlCompilation attribute.
        /// </summary>
        public ConditionsAndroidView()
        {
            // Must run first so that the elements defined in the markup exist before they are
            // used.
            InitializeComponent();                                                                                          
        }
    }
}
