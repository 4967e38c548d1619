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
    }
}
