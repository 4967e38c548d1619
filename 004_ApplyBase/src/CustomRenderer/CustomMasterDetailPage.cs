using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Master-detail page the app's flyout, settings and product search pages derive from.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CustomMasterDetailPage : MasterDetailPage
    {
    }
}
