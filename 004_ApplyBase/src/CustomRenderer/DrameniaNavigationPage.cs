using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Base.CustomRenderer
{
    /// <summary>
    /// Navigation page whose back icon the platform renderer tints with the accent colour.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DrameniaNavigationPage : NavigationPage
    {
    }
}
