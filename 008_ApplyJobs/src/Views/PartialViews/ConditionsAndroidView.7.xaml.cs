using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("Minor Code Smell", "S4487:Unread \"private\" fields should be removed", Justification = "Parameters used when return is null")]
    public partial class ConditionsAndroidView : ScrollView
    {
    }
}
