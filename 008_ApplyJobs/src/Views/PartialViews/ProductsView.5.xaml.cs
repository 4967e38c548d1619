using System.Diagnostics.CodeAnalysis;
using Apply.Base.CustomRenderer;
using Apply.Base.Helpers;
using Apply.Base.Helpers.Controls;
using Apply.Base.Helpers.LocalizedResources;
using Apply.Base.ViewModels;
using Apply.Core.Constants;
using Apply.Jobs.DataTemplateSelectors;
using Apply.Jobs.Helper;
using Apply.Jobs.ViewModels.PartialViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductsView : Grid
    {
    }
}
