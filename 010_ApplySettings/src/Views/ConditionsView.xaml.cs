/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled ahead of time; it adds no logic of
 * its own.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Settings.Views
{
    [ExcludeFromCodeCoverageAttribute]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConditionsView : ContentPage
    {
        public ConditionsView()
        {
            // Builds the controls declared in the matching XAML; without this call the page shows
            // nothing.
            InitializeComponent();
        }
    }
}
