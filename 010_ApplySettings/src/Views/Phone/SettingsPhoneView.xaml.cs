/*
 * A Xamarin.Forms content page whose layout is compiled from XAML, excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;

namespace Apply.Settings.Views.Phone
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPhoneView : Xamarin.Forms.ContentPage
    {
        public SettingsPhoneView()
        {
            // Builds the page's elements from XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
