/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time and excluded from
 * coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReviewConditionsView : ContentPage
    {
        /// <summary>
        /// InitializeComponent builds the page from its XAML and must run before named elements are
        /// used.
        /// </summary>
        public ReviewConditionsView() => InitializeComponent();
    }
}
