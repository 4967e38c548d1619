/*
 * Code-behind for a ScrollView whose layout is compiled from XAML; it only loads that markup.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class ConditionsiOSView : ScrollView
    {
        public ConditionsiOSView()
        {
            // Builds the view's content from the paired XAML markup.
            InitializeComponent();
        }
    }
}
