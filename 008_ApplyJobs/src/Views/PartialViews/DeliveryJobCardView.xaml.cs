/*
 * Partial view deriving from JobCardViewBase whose XAML markup is compiled at build time and
 * loaded on construction.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews;

[ExcludeFromCodeCoverage]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DeliveryJobCardView : JobCardViewBase
{
    public DeliveryJobCardView()
    {
        // Builds the elements declared in the paired XAML; named elements are unset until this
        // runs.
        InitializeComponent();
    }
}
