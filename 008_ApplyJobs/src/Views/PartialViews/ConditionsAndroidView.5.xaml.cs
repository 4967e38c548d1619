using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    [XamlFilePath("Views/PartialViews/ConditionsAndroidView.xaml")]
    public partial class ConditionsAndroidView : ScrollView
    {
        /// <summary>
        /// InitializeComponent builds the child views from the compiled XAML; without it the scroll
        /// view stays empty.
        /// </summary>
        public ConditionsAndroidView() => InitializeComponent();
    }
}
