/*
 * Code-behind for a Xamarin.Forms page whose content is declared entirely in its XAML.
 */
using Apply.Core.AutomationIdList;
using Apply.Core.Resources;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlendJobsView : ContentPage
    {
        public BlendJobsView()
        {
            // Builds the controls declared in XAML; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
