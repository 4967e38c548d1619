using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    /// <summary>
    /// Delivery job overview portrait view.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryJobOverviewPortraitView : Grid
    {
    }
}
