/*
 * Code-behind for a job card view whose XAML is compiled ahead of time and excluded from coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;

namespace Apply.Jobs.Views.PartialViews
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlendJobCardView : JobCardViewBase
    {
        /// <summary>
        /// InitializeComponent builds the controls from the paired XAML; without it the card shows
        /// nothing.
        /// </summary>
        public BlendJobCardView() => InitializeComponent();
    }
}
